/*
 * Builds theme resources on construction: one common theme shared by all themes, and a dictionary
 * mapping each theme type to its own resources, filled with light and dark entries.
 */
using System.Collections.Generic;

namespace SolbeTix.Wpf.Styles;

internal class AvailableThemeResources
{
    #region PROPERTIES

    #region Themes

    /// <summary>
    /// Common theme.
    /// </summary>
    public IThemeResources CommonResources { get; set; }

    /// <summary>
    /// Collection of all available themes.
    /// </summary>
    public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = [];

    #endregion Themes

    #endregion PROPERTIES


    #region CONSTRUCTOR

    /// <summary>
    /// Constructor.
    /// </summary>
    public AvailableThemeResources()
    {
        CommonResources = new CommonTheme();
        // Add throws on a repeated key, so each ThemeType can appear only once; indexing the
        // dictionary with a type not added here throws.
        ThemesResources.Add(ThemeType.Light, new LightTheme());
        ThemesResources.Add(ThemeType.Dark, new DarkTheme());
    }

    #endregion CONSTRUCTOR
}
