/*
 * Implements IFileOperator by handing each call straight to System.IO's File, Directory and Path,
 * or to AssemblyName and FileVersionInfo, so code written against the interface works on the disk.
 * The methods share no state. Exceptions of the underlying calls reach the caller unchanged,
 * except in CheckIsLocked, which turns failures to open into a result.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Telerik.VSX.Internal
{
    /// <summary>
    /// IFileOperator over the real file system.
    /// </summary>
    public class FileOperator : IFileOperator
    {
        public bool CheckExists(string fileName)
        {
            return File.Exists(fileName);
        }

        public string GetFileName(string filePath)
        {
            return Path.GetFileName(filePath);
        }

        /// <summary>
        /// Without the overwrite flag, File.Copy throws IOException when the destination already
        /// exists.
        /// </summary>
        public void Copy(string sourceFileName, string destinationFileName)
        {
            File.Copy(sourceFileName, destinationFileName);
        }

        public void Copy(string sourceFileName, string destinationFileName, bool overwrite)
        {
            File.Copy(sourceFileName, destinationFileName, overwrite);
        }

        public bool CheckDirectoryExists(string directoryName)
        {
            return Directory.Exists(directoryName);
        }

        /// <summary>
        /// Creates any missing parent directories as well, and returns an existing directory
        /// without error.
        /// </summary>
        public DirectoryInfo CreateDirectory(string directoryName)
        {
            return Directory.CreateDirectory(directoryName);
        }

        /// <summary>
        /// An existing file is overwritten; the caller owns the returned writer and must dispose it
        /// to flush and release the file.
        /// </summary>
        public StreamWriter CreateTextFile(string fileName)
        {
            return File.CreateText(fileName);
        }

        public void DeleteFile(string filePath)
        {
            File.Delete(filePath);
        }

        public void SetFileAttributes(string filePath, FileAttributes attributes)
        {
            File.SetAttributes(filePath, attributes);
        }

        public string[] GetDirectoryFiles(string directoryPath)
        {
            return Directory.GetFiles(directoryPath);
        }

        public string[] GetDirectoryFiles(string directoryPath, string pattern)
        {
            return Directory.GetFiles(directoryPath, pattern);
        }

        public string[] GetDirectories(string directoryPath)
        {
            return Directory.GetDirectories(directoryPath);
        }

        public string GetDirectoryName(string path)
        {
            return Path.GetDirectoryName(path);
        }

        public string CombinePath(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }

        public string ReadAllText(string filePath)
        {
            return File.ReadAllText(filePath);
        }

        public void WriteAllText(string filePath, string content)
        {
            File.WriteAllText(filePath, content);
        }

        /// <summary>
        /// A file counts as locked when it cannot be opened for exclusive writing.
        /// </summary>
        public bool CheckIsLocked(string path)
        {
            // The stream is closed at once, so the test leaves no lock behind, but its answer can
            // be stale as soon as it returns. A missing file raises FileNotFoundException, which
            // is an IOException, so it is reported as locked; a read-only file or denied access is
            // reported the same way.
            try
            {
                using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    return false;
                }
            }
            catch (IOException)
            {
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return true;
            }
        }

        public AssemblyName GetAssemblyNameFromPath(string path)
        {
            // Reads the name from the file's metadata without loading the assembly; a file that is
            // not an assembly throws BadImageFormatException.
            return AssemblyName.GetAssemblyName(path);
        }

        public IFileVersionInfoWrap GetVersionInfo(string filePath)
        {
            return new FileVersionInfoWrap(FileVersionInfo.GetVersionInfo(filePath));
        }

        /// <summary>
        /// Exposes only FileVersion of the wrapped info, which is null when the file has no version
        /// resource.
        /// </summary>
        private class FileVersionInfoWrap : IFileVersionInfoWrap
        {
            private readonly FileVersionInfo versionInfo;

            public FileVersionInfoWrap(FileVersionInfo versionInfo)
            {
                this.versionInfo = versionInfo;
            }

            public string FileVersion
            {
                get { return this.versionInfo.FileVersion; }
            }
        }
    }
}
