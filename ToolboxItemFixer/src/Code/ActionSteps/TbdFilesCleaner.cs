/*
 * Deletes every .tbd file directly inside the per-user local application data folder of one Visual
 * Studio version, for example %LOCALAPPDATA%\Microsoft\VisualStudio\10.0 for "10.0". Subfolders
 * are not searched. If that folder does not exist, Directory.GetFiles throws
 * DirectoryNotFoundException to the caller.
 */
using System;
using System.IO;

namespace ToolboxItemFixer.Code.ActionSteps
{
    class TbdFilesCleaner
    {
        private const string LocalAppDataVSPath = @"Microsoft\VisualStudio\";
        
        public static void CleanTbdFiles(string VSVersion)
        {
            string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string filesPath = Path.Combine(localAppData, LocalAppDataVSPath, VSVersion);

            CleanAllTbdFiles(filesPath);
        }

        private static void CleanAllTbdFiles(string filesPath)
        {
            var tbdFilesSpecified = Directory.GetFiles(filesPath, "*.tbd", SearchOption.TopDirectoryOnly);

            foreach (var filePath in tbdFilesSpecified)
            {
                DeleteFile(filePath);
            }
        }

        private static void DeleteFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                // Attributes are reset to Normal first because File.Delete throws on a read-only
                // file.
                UnsecureFile(filePath);
                File.Delete(filePath);
            }
        }

        private static void UnsecureFile(string filePath)
        {
            File.SetAttributes(filePath, FileAttributes.Normal);
        }
    }
}
