using System.IO;

namespace SolbeTix.Utilities.FileUtils;

public static class InputOutputUtilities
{
    public static bool DirectoryExists(string path)
    {
        return Directory.Exists(path);
    }

    /// <summary>
    /// Also creates missing parent folders, and does nothing when the folder exists.
    /// </summary>
    public static void CreateDirectory(string path)
    {
        Directory.CreateDirectory(path);
    }

    public static void DeleteFile(string path)
    {
        File.Delete(path);
    }

    /// <summary>
    /// Overwrites the target when it exists.
    /// </summary>
    public static void CopyFile(string sourcePath, string targetPath)
    {
        File.Copy(sourcePath, targetPath, true);
    }
}
