/*
 * Stores named settings as child elements of a Config root in config.xml under the data folder,
 * using one static XmlDocument that is loaded, or created and saved, on first use. LeNode holds
 * one setting: its element name, inner text, and parallel lists of attribute names and values.
 * ReadNode also writes the node straight back, so reading an absent setting adds an empty element
 * and saves. Edits are made on a LeNode and pushed with UpdateNode, which rebuilds the element and
 * saves.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace MyDuneVideo
{
    public class Configs
    {
        /// <summary>
        /// NameAttribute and ValueAttribute are matched by index, and either may be null when the
        /// element had no attributes.
        /// </summary>
        public struct LeNode
        {
            public string Name;
            public string Value;
            public List<string> NameAttribute;
            public List<string> ValueAttribute;

            public LeNode(string Nom)
            {
                this.Name = Nom;
                this.Value = null;
                this.NameAttribute = new List<string>();
                this.ValueAttribute = new List<string>();
                // Replaces the empty lists set above with what the file holds, so the lists end up
                // null if the element had no attributes, and an absent element is created.
                this = ReadNode(this);
            }

            public string GetAttributeValue(string TheName)
            {
                if (this.NameAttribute == null) return null;
                if (this.NameAttribute.Count <= 0) return null;
                for (int i = 0; i < NameAttribute.Count; i++)
                    if (this.NameAttribute[i] == TheName)
                        return this.ValueAttribute[i];
                return null;
            }

            public void SetAttributeValue(string Name , string Value)
            {
                // A node read without attributes has null lists, so both are created here holding
                // the single pair.
                if (this.NameAttribute == null){this.NameAttribute = new List<string>() { Name };this.ValueAttribute=new List<string>(){Value}; return;}
                bool IsAlready = false;
                // An existing name has its value replaced in place; otherwise the pair is appended
                // to both lists, which keeps them the same length.
                for (int i = 0; i < this.NameAttribute.Count; i++)
                    if (this.NameAttribute[i] == Name) { this.ValueAttribute[i] = Value; IsAlready = true;break; }
                if (!IsAlready) { this.NameAttribute.Add(Name); this.ValueAttribute.Add(Value); }
            }

            public void UpdateNode()
            {
                // The struct is copied, but the lists are shared, so null values turned into empty
                // strings while creating the element also change this node's lists.
                UpDateTheNode(this);
                SaveConfig();
            }

            public void ResetAttibutes()
            {
                this.NameAttribute = new List<string>();
                this.ValueAttribute = new List<string>();
            }
        }

        static XmlNode UnNode;
        static XmlAttribute UnAttibute;
        static XmlNode root;
        static XmlDocument Config = new XmlDocument() { XmlResolver = null };
        /// <summary>
        /// Set after the first ReadConfig even if creating the file failed, so loading is tried
        /// only once.
        /// </summary>
        static bool ConfigReaded=false;

        static void ReadConfig()
        {
            if (File.Exists(Init.FolderDatas + @"\config.xml")) { Config.Load(Init.FolderDatas + @"\config.xml"); root = Config.SelectSingleNode("//Config"); }
            else { try { root = Config.CreateNode(XmlNodeType.Element, "Config", ""); Config.AppendChild(root); SaveConfig(); } catch (Exception e) { MessageBox.Show(e.Message, "ReadConfig"); } }
            ConfigReaded = true;
        }

        static void SaveConfig()
        {
                // Write failures are swallowed, which leaves the in-memory document ahead of the
                // file.
                try
                {
                    Config.Save(Init.FolderDatas + @"\config.xml");
                }
                catch (Exception){}
        }

        static void UpDateTheNode(LeNode Node)
        {
            if (!ConfigReaded) { ReadConfig(); }
            // The name is joined straight into the XPath, so it must be a single valid element
            // name.
            XmlNode CreatedNode = Config.SelectSingleNode("//Config/" + Node.Name);
            if (CreatedNode != null)
            {
                try
                {
                    CreatedNode.InnerText = Node.Value;
                    // Attributes are rebuilt from scratch, so any attribute that is not in the
                    // node's lists is dropped, and pairs with a null name or value are skipped.
                    if (CreatedNode.Attributes.Count != 0) { CreatedNode.Attributes.RemoveAll(); }
                    if (Node.NameAttribute != null)
                        for (int i = 0; i < Node.NameAttribute.Count; i++)
                        {
                            if (Node.NameAttribute[i] != null & Node.ValueAttribute[i] != null)
                            {
                                UnAttibute = Config.CreateAttribute(Node.NameAttribute[i]);
                                UnAttibute.Value = Node.ValueAttribute[i];
                                CreatedNode.Attributes.Append(UnAttibute);
                            }
                        }
                }
                catch { }
            }
            else
            {
                try
                {
                    UnNode = Config.CreateNode(XmlNodeType.Element, Node.Name, "");
                    UnNode.InnerText = Node.Value;
                    if (Node.NameAttribute != null)
                        for (int i = 0; i < Node.NameAttribute.Count; i++)
                        {
                            if (Node.NameAttribute[i] != null)
                            {
                                // Unlike the update path, a null value is written here as an empty
                                // attribute.
                                if (Node.ValueAttribute[i] == null) { Node.ValueAttribute[i] = ""; }
                                UnAttibute = Config.CreateAttribute(Node.NameAttribute[i]);
                                UnAttibute.Value = Node.ValueAttribute[i];
                                UnNode.Attributes.Append(UnAttibute);
                            }
                        }
                    root.AppendChild(UnNode);
                }catch{}
            }
            SaveConfig();
        }

        public static LeNode ReadNode(LeNode Node)
        {
            return ReadNode(Node.Name);
        }

        public static LeNode ReadNode(string NameNode)
        {
            if (!ConfigReaded) { ReadConfig(); }
            XmlNode node;
            LeNode ReadedNode = new LeNode();
            node = Config.SelectSingleNode("//Config/" + NameNode);
            ReadedNode.Name = NameNode;
            if (node != null)
            {
                ReadedNode.Value = node.InnerText;
                if (node.Attributes.Count > 0)
                {
                    ReadedNode.NameAttribute = new List<string>();
                    ReadedNode.ValueAttribute = new List<string>();
                    for (int i = 0; i < node.Attributes.Count; i++)
                    {
                        ReadedNode.NameAttribute.Add(node.Attributes[i].Name);
                        ReadedNode.ValueAttribute.Add(node.Attributes[i].Value);
                    }
                }
            }
            
            // Writing back creates the element when it was absent; an existing element is
            // rewritten with the same text and attributes and then saved.
            UpDateTheNode(ReadedNode);
            return ReadedNode;
        }
    }
}
