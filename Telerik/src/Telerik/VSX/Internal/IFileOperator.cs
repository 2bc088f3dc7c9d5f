/*
 * Puts file system, path and version-info operations behind an interface. AssemblyWrap checks file
 * existence through its FileOperator member, and the internal setter of that member lets the check
 * be replaced.
 */
using System.IO;

using Telerik.VSX.Internal.Helpers;
using System.Reflection;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.Internal
{
    public interface IFileOperator
    {
        bool CheckExists(string fileName);

        string GetFileName(string filePath);

        void Copy(string sourceFileName, string destinationFileName);
        
        void Copy(string sourceFileName, string destinationFileName, bool overwrite);

        bool CheckDirectoryExists(string directoryName);

        DirectoryInfo CreateDirectory(string directoryName);

        StreamWriter CreateTextFile(string fileName);

        void DeleteFile(string filePath);

        void SetFileAttributes(string filePath, FileAttributes attributes);

        string[] GetDirectoryFiles(string directoryPath);

        string[] GetDirectoryFiles(string directoryPath, string pattern);

        string[] GetDirectories(string directoryPath);
        
        string GetDirectoryName(string path);

        string CombinePath(string path1, string path2);

        string ReadAllText(string filePath);

        void WriteAllText(string filePath, string content);

        bool CheckIsLocked(string path);

        AssemblyName GetAssemblyNameFromPath(string path);

        IFileVersionInfoWrap GetVersionInfo(string filePath);
    }

    /// <summary>
    /// Exposes only the file version string of a file's version information, as returned by
    /// GetVersionInfo.
    /// </summary>
    public interface IFileVersionInfoWrap
    {
        string FileVersion { get; }
    }
}
