namespace SolbeTix.Utilities;

public static class StringUtils
{
    private const string NotAllowedInFileName = "<>:\"/|?*";

    /// <summary>
    /// Replaces each character that a file name may not hold with "_". The backslash stays, since
    /// the name may hold subfolders.
    /// </summary>
    public static string PrepareFileName(string fileName)
    {
        var chars = fileName.ToCharArray();
        for (int i = 0; i < chars.Length; i++)
        {
            if (chars[i] < ' ' || NotAllowedInFileName.IndexOf(chars[i]) >= 0)
            {
                chars[i] = '_';
            }
        }

        return new string(chars);
    }
}
