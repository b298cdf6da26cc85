using System.Diagnostics;

namespace SolbeTix.Utilities.WebUtils;

public static class HttpLinkLauncher
{
    /// <summary>
    /// Opens the link with the handler the system has for it, such as the default browser.
    /// </summary>
    public static void OpenLink(string url)
    {
        Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
    }
}
