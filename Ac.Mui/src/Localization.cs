using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Ac.Mui;

/// <summary>
/// Localized strings by code. Each assembly with captions embeds its own table, "ML.resources",
/// built from its ML.resx; an assembly without one, or a code its table lacks, gives the default.
/// </summary>
public static class Localization
{
    private const string TableName = "ML.resources";

    private static readonly ConcurrentDictionary<Assembly, Dictionary<string, string>> Tables =
        new ConcurrentDictionary<Assembly, Dictionary<string, string>>();

    /// <summary>
    /// Looks the code up in the calling assembly's table; a missing code gives the code itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode)
    {
        return GetString(Assembly.GetCallingAssembly(), mlCode, mlCode, null);
    }

    /// <summary>
    /// A missing code gives defaultValue, with defaultSuffix appended when one is given.
    /// </summary>
    public static string GetString(Assembly assembly, string mlCode, string defaultValue, string defaultSuffix)
    {
        if (mlCode != null && GetTable(assembly).TryGetValue(mlCode, out var value))
        {
            return value;
        }

        return defaultSuffix == null ? defaultValue : defaultValue + defaultSuffix;
    }

    /// <summary>
    /// The string of the code, formatted with the arguments.
    /// </summary>
    public static string GetString(Assembly assembly, string name, object[] arguments)
    {
        return string.Format(GetString(assembly, name, name, null), arguments);
    }

    /// <summary>
    /// Replaces, in the container and all its child controls, each Text that is a code of the
    /// table of the assembly that defines the container's type.
    /// </summary>
    public static void SetControlsText(System.Windows.Forms.Control container)
    {
        SetControlsText(container, GetTable(container.GetType().Assembly));
    }

    private static void SetControlsText(System.Windows.Forms.Control control, Dictionary<string, string> table)
    {
        if (control.Text != null && table.TryGetValue(control.Text, out var value))
        {
            control.Text = value;
        }

        foreach (System.Windows.Forms.Control child in control.Controls)
        {
            SetControlsText(child, table);
        }
    }

    private static Dictionary<string, string> GetTable(Assembly assembly)
    {
        return Tables.GetOrAdd(assembly, ReadTable);
    }

    private static Dictionary<string, string> ReadTable(Assembly assembly)
    {
        var table = new Dictionary<string, string>();
        using (Stream stream = assembly.GetManifestResourceStream(TableName))
        {
            if (stream != null)
            {
                using (var reader = new ResourceReader(stream))
                {
                    var entries = reader.GetEnumerator();
                    while (entries.MoveNext())
                    {
                        table[(string)entries.Key] = entries.Value as string;
                    }
                }
            }
        }

        return table;
    }
}
