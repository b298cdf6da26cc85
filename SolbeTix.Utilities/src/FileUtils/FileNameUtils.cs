using System;
using System.IO;

namespace SolbeTix.Utilities.FileUtils;

public static class FileNameUtils
{
    /// <summary>
    /// A name in the file's own folder that no file uses yet, for writing before replacing it.
    /// </summary>
    public static string GetFileTempName(string path)
    {
        string tempPath;
        do
        {
            tempPath = Path.Combine(Path.GetDirectoryName(path) ?? string.Empty,
                Path.GetFileName(path) + "." + Guid.NewGuid().ToString("N") + ".tmp");
        }
        while (File.Exists(tempPath));

        return tempPath;
    }
}
