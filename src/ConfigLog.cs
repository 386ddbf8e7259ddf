/*
 * Copies log4net.config from beside the running assembly into the export cache folder, points its
 * wildcard file value at MyDuneVideo.log there, and returns the copy's path.
 */
using System;
using System.IO;
using System.Reflection;

namespace MyDuneVideo
{
	public class ConfigLog
	{
		public static string GenerateLog4NetConfig()
        {
            Fichiers.WriteFile(Fichiers.readFile(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\log4net.config").Replace("<file value=\"*\" />", "<file value=\"" + Init.FolderCacheExport + "\\MyDuneVideo.log\" />"), Init.FolderCacheExport + "\\log4net.config");
            return Init.FolderCacheExport + "\\log4net.config";
        }
	}
}
