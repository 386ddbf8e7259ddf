using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MyDuneVideo.Tests
{
    /// <summary>
    /// The selected item of the main window's tree, the database read back as after a restart,
    /// and the dialogs a user fills while a test's call waits.
    /// </summary>
    static class Selection
    {
        /// <summary>
        /// Selects the node whose name starts so, its information tab shown.
        /// </summary>
        public static TreeNode Select(FrmMain Main, string NameStart)
        {
            TreeView Tree = Ui.Field<TreeView>(Main, "treeViewInfo");
            TreeNode Node = Find(Main, NameStart);
            Ui.Field<TabControl>(Main, "tabControlFilms").SelectedIndex = 0;
            Ui.Field<TabControl>(Main, "tabControlSeries").SelectedIndex = 0;
            Tree.SelectedNode = null;
            Tree.SelectedNode = Node;
            Ui.Pump();
            return Node;
        }

        public static TreeNode Find(FrmMain Main, string NameStart)
        {
            return Nodes(Ui.Field<TreeView>(Main, "treeViewInfo").Nodes).First(N => N.Name.StartsWith(NameStart));
        }

        static IEnumerable<TreeNode> Nodes(TreeNodeCollection List)
        {
            return List.Cast<TreeNode>().SelectMany(N => new[] { N }.Concat(Nodes(N.Nodes)));
        }

        /// <summary>
        /// Saves the database and reads it again from its files, as a restart does.
        /// </summary>
        public static void Reload()
        {
            BaseDeDonnees.Sauve_DB();
            Read();
        }

        static void Read()
        {
            foreach (FieldInfo F in typeof(BaseDeDonnees).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(F => F.FieldType == typeof(System.Data.DataSet)))
                F.SetValue(null, new System.Data.DataSet(((System.Data.DataSet)F.GetValue(null)).DataSetName));
            BaseDeDonnees.Charge_DB();
        }

        /// <summary>
        /// The database as it is now, put back when disposed, for a test that changes the shared library.
        /// </summary>
        public sealed class Kept : IDisposable
        {
            readonly string[] Files = { "Videos", "MovieCredits", "Person", "TvShows", "FilmsPerso" };

            public Kept()
            {
                BaseDeDonnees.Sauve_DB();
                foreach (string F in Files) File.Copy(Path.Combine(Init.FolderDatas, F + ".xml"), Path.Combine(Init.FolderDatas, F + ".kept"), true);
            }

            public void Dispose()
            {
                foreach (string F in Files) File.Copy(Path.Combine(Init.FolderDatas, F + ".kept"), Path.Combine(Init.FolderDatas, F + ".xml"), true);
                Read();
            }
        }

        /// <summary>
        /// Runs Act on the first shown form that Which picks, on that form's thread.
        /// </summary>
        public static void WhenShown(Func<Form, bool> Which, Action<Form> Act)
        {
            int Done = 0;
            System.Threading.Timer T = null;
            T = new System.Threading.Timer(delegate
            {
                Form F = null;
                try { F = Application.OpenForms.Cast<Form>().FirstOrDefault(f => Which(f) && f.IsHandleCreated && f.Visible); } catch (InvalidOperationException) { }
                if (F == null || Interlocked.Exchange(ref Done, 1) == 1) return;
                T.Dispose();
                F.BeginInvoke(Act, F);
            }, null, 200, 200);
        }

        /// <summary>
        /// Picks Image in the main window's file dialog, then crops it with the cropper's own
        /// selection (OK), as a user does.
        /// </summary>
        public static void ImportImage(FrmMain Main, string Image)
        {
            OpenFileDialog Dialog = Ui.Field<OpenFileDialog>(Main, "openFileDialog1");
            WhenShown(F => F == typeof(CommonDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Dialog), F =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Dialog)).Text = Image;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Dialog)).PerformClick();
                WhenShown(C => C is FrmImportImage, C => Ui.Field<Button>(C, "buttonOk").PerformClick());
            });
        }
    }
}
