/*
 * Forwards localized-string lookups and control-text setting to Ac.Mui.Localization, supplying the
 * assembly whose resources are searched.
 */
using System.Runtime.CompilerServices;

namespace SolbeTix.SmartBrowser.Mui;


public static class SmartBrowserMui
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(
        string mlCode,  string defaultValue = "")
    {
        // NoInlining keeps this resolving to this library's assembly rather than any method it
        // could be inlined into.
        var executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
        return Ac.Mui.Localization.GetString(executingAssembly, mlCode, defaultValue, null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(
        string name, object?[] arguments)
    {
        // Unlike the other overload, lookups resolve against the caller's assembly; NoInlining
        // keeps that caller correct.
        var callingAssembly = System.Reflection.Assembly.GetCallingAssembly();
        return Ac.Mui.Localization.GetString(callingAssembly, name, arguments);
    }


    public static void SetControlsText(System.Windows.Forms.Control container)
    {
        Ac.Mui.Localization.SetControlsText(container);
    }
}

public class SmartBrowserMuiHack { }
