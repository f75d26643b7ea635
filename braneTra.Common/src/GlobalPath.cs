/*
 * Finds the application's install root as the folder two levels above the directory that holds the
 * calling assembly, and builds the i21Files folder path under it.
 */
using System;
using System.IO;
using System.Reflection;


namespace braneTra.Common
{
    public class GlobalPath
    {
        public static string GetCommonFileLocation()
        {
            return GetMainAppDirectory() + "\\i21Files";
        }

        public static string GetMainAppDirectory()
        {
            // Example: an assembly at C:\app\web\bin\x.dll gives C:\app\web\bin, then C:\app\web,
            // then C:\app.
            string codeBase = Assembly.GetCallingAssembly().EscapedCodeBase;
            string HomeDirectory = Path.GetDirectoryName(new Uri(codeBase).LocalPath);
            HomeDirectory = HomeDirectory.Substring(0, (HomeDirectory.LastIndexOf(Path.DirectorySeparatorChar)));
            HomeDirectory = HomeDirectory.Substring(0, (HomeDirectory.LastIndexOf(Path.DirectorySeparatorChar)));

            return HomeDirectory;
        }
    }
}
