/*
 * Keeps string settings as key/value data on the current AppDomain and reads them back. SetValue
 * writes through AppDomain.SetData, and GetValue reads through GetData, turning the stored object
 * into a string or falling back to the caller's default. Most other members are thin wrappers that
 * fix a key and a default. InitAppDomain seeds the language, help URL, product and subproduct keys
 * that ApplicationData later reads for its folders. The product-family checks compare those stored
 * subproduct values with fixed strings. Errors from the AppDomain calls are swallowed, so setters
 * fail silently and getters fall back to their default.
 */
using System;
using System.Web;

namespace SolbeTix.Utilities.AppDomainUtils;

/// <summary>
/// Settings are stored as AppDomain data, so every add-in in the same process shares them and they
/// last only for the running session.
/// </summary>
public class ConfigAppDomain
{

    #region C O M P O N E N T L I B R A R I E S

    /// <summary>
    /// This reads the LibraryPathFull key, which is separate from the LibraryPath key that
    /// SetComponentLibaryPath writes. It gives an empty string when that key is unset.
    /// </summary>
    public static string GetComponentLibaryPathToMetricOrImperial()
    {
        return GetValue("PelreLiaRevitBidExtentionsH49.LibraryPathFull", "");
    }

    public static void SetComponentLibaryPath(string path)
    {
        try
        {
            SetValue("PelreLiaRevitBidExtentionsH49.LibraryPath", path);
        }
        catch
        {
        }
    }

    public static string GetComponentLibaryPath()
    {
        return GetValue("PelreLiaRevitBidExtentionsH49.LibraryPath", "");
    }

    /// <summary>
    /// This uses its own key, so this value and the one from SetComponentLibaryPath are stored
    /// independently.
    /// </summary>
    public static void SetComponentLibaryPathDomain(string path)
    {
        try
        {
            SetValue("SolbeTix.Domain.LibraryPath", path);
        }
        catch
        {
        }
    }

    public static string GetComponentLibaryPathDomain()
    {
        try
        {
            return GetValue("SolbeTix.Domain.LibraryPath", "");
        }
        catch
        {
        }
        return "";
    }

    public static string GetComponentDataFolderPathDomain()
    {
        try
        {
            // When the key is unset, this returns an empty string rather than null.
            return GetValue("Ac.Domain.DataFolderPath", "");
        }
        catch
        {
        }
        return "";
    }
    #endregion

    #region G E N E R A L
    public static void SetValue(string code, string value)
    {
        try
        {
            // If value is null, null is stored. GetValue then treats the key as absent and returns
            // its default.
            System.AppDomain.CurrentDomain.SetData(code, value);
        }
        catch
        {
        }
    }

    /// <summary>
    /// The default is used only when the key is absent. A stored empty string is returned as it is.
    /// </summary>
    public static string GetValue(string code, string defaulValue)
    {
        try
        {
            object val = System.AppDomain.CurrentDomain.GetData(code);
            if (val != null)
            {
                // Data stored by other code need not be a string. For example, an int 5 stored
                // under a key is read back as "5".
                return val.ToString();
            }
            else
            {
                return defaulValue;
            }
        }
        catch
        {
        }
        return defaulValue;
    }

    /// <summary>
    /// Documentation counts whether it is set under the main subproduct key or the CLT key.
    /// </summary>
    public static bool IsSmartDocumentation()
    {
        if (GetValue("ApplicationData_SubProductH49", "") == "DOCUMENTATION")
            return true;
        if (GetValue("ApplicationData_SubProductH49CLT", "") == "DOCUMENTATION")
            return true;
        return false;
    }

    public static bool IsWoodFramingClt()
    {
        // Only the main subproduct key is checked, not the CLT key that IsSmartDocumentation also
        // reads. The match is exact and case-sensitive, so "clt" gives false.
        if (GetValue("ApplicationData_SubProductH49", "") == "CLT" || GetValue("ApplicationData_SubProductH49", "") == "OAK")
            return true;
        else
            return false;
    }

    public static bool IsWoodFramingCltOrSmartDocumentation()
    {
        // The framing check runs first. A subproduct of "CLT" returns true without reading either
        // documentation key.
        if (IsWoodFramingClt())
        {
            return true;
        }
        return IsSmartDocumentation();
    }

    /// <summary>
    /// This sets the folder keys that ApplicationData reads, so it must run before any path is
    /// built. Otherwise the resource defaults are used.
    /// </summary>
    public static void InitAppDomain(
        string LocalizationLanguage,
        string ApplicationData_ProductH49,
        string ApplicationData_SubProductH49,
        string HelpURL)
    {
        // If HideCancelButton throws, the four values already set stay in place, but
        // ActiveFunction is not cleared.
        try
        {
            SetValue("PelreLiaRevitBidExtentionsH49.LocalizationLanguage", LocalizationLanguage);
            SetValue("PelreLiaRevitBidExtentionsH49.HelpURL", HelpURL);
            // Passing null here stores null. GetValue then treats it as unset, so ApplicationData
            // falls back to the resource default.
            SetValue("ApplicationData_ProductH49", ApplicationData_ProductH49);
            SetValue("ApplicationData_SubProductH49", ApplicationData_SubProductH49);
            // This also hides the progress bar's cancel button and clears the active function.
            ProgressBar.Progress.HideCancelButton();
            SetValue("PelreLiaRevitBidExtentionsH49.ActiveFunction", "");
        }
        catch (System.Exception)
        {
        }
    }

    public static void InitAppDomain(
        string LocalizationLanguage,
        string ApplicationData_ProductH49,
        string ApplicationData_SubProductH49,
        string HelpURL,
        string ComponentDisplayName)
    {
        InitAppDomain(
            LocalizationLanguage,
            ApplicationData_ProductH49,
            ApplicationData_SubProductH49,
            HelpURL);
        // This runs after the base overload returns. SetValue swallows its own errors, so a
        // failure here does not undo the earlier values.
        SetComponentDisplayName(ComponentDisplayName);
    }

    #endregion

    #region D I S P L A Y  N A M E
    public static void SetComponentDisplayName(string ComponentDisplayName)
    {
        SetValue("PelreLiaRevitBidExtentionsH49.ComponentDisplayName", ComponentDisplayName);
    }

    public static void SetComponentName(string componentName)
    {
        SetValue("PelreLiaRevitBidExtentionsH49.ComponentName", componentName);
    }

    public static string GetComponentDisplayName()
    {
        return GetValue("PelreLiaRevitBidExtentionsH49.ComponentDisplayName", "");
    }
    public static void SetActiveFunction(string value)
    {
        SetValue("PelreLiaRevitBidExtentionsH49.ActiveFunction", value);
    }

    public static string GetActiveFunction()
    {
        return GetValue("PelreLiaRevitBidExtentionsH49.ActiveFunction", "");
    }
    public static string GetComponentName()
    {
        // When no component name is stored, this falls back to "tools4revit", unlike the display
        // name, which falls back to "".
        return GetValue("PelreLiaRevitBidExtentionsH49.ComponentName", "tools4revit");
    }

    #endregion

    #region D I S P L A Y  V E R S I O N

    public static void SetDisplayVersion(string displayVersion)
    {
        SetValue("PelreLiaRevitBidExtentionsH49.DisplayVersion", displayVersion);
    }

    public static string GetDisplayVersion()
    {
        return GetValue("PelreLiaRevitBidExtentionsH49.DisplayVersion", "");

    }

    #endregion

    #region P R O G R A M   D A T A   F O L D E R

    public static void SetComponentProgramDataForlder(string programDataForlder)
    {
        SetValue("PelreLiaRevitBidExtentionsH49.ProgramDataForlder", programDataForlder);
    }

    public static string GetComponentProgramDataForlder()
    {
        return GetValue("PelreLiaRevitBidExtentionsH49.ProgramDataForlder", "");
    }

    #endregion

    #region HELP

    public static void ShowHelp()
    {
        try
        {
            // With the empty default, an unset help URL opens nothing. Any exception from
            // launching the link is swallowed.
            string helpUrlValue = GetHelpUrl("");
            if (!string.IsNullOrEmpty(helpUrlValue))
            {
                WebUtils.HttpLinkLauncher.OpenLink(helpUrlValue);
            }
        }
        catch (System.Exception) { }
    }

    public static string GetHelpUrl(string defaultValue = "")
    {
        return GetValue("PelreLiaRevitBidExtentionsH49.HelpURL", defaultValue);
    }

    #endregion

    #region U N I T  T Y P E

    public static void SetComponentLibraryUnitType(string unitType)
    {
        try
        {
            SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
        }
        catch
        {
        }
    }

    public static string GetComponentLibraryUnitType()
    {
        try
        {
            return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
        }
        catch
        {
        }
        return "";
    }

    #endregion

    #region H E L P  A D R E S S

    /// <summary>
    /// The help link is looked up under the key made of the component's AppGuid value plus
    /// "HelpUrl". A missing or blank GUID or URL gives an empty string.
    /// </summary>
    public static string GetHelpAdress(Ac.Products.Component component)
    {
        try
        {
            // This takes the first parameter whose key is exactly "AppGuid". A null component or
            // parameter list throws here and ends in the catch, which returns empty.
            var appGuidParameter = component.Parameters.Find(x => x.Key == "AppGuid");

            if (appGuidParameter is null || string.IsNullOrWhiteSpace(appGuidParameter.Value))
            {
                return string.Empty;
            }

            // The key is the GUID text with "HelpUrl" appended. For example, a GUID value of "abc"
            // is looked up as "abcHelpUrl".
            var helpUrl = GetValue(appGuidParameter.Value + "HelpUrl", "");

            if (!string.IsNullOrWhiteSpace(helpUrl))
            {
                return helpUrl;
            }
        }
        catch
        {
        }


        return string.Empty;
    }

    #endregion

    #region Culture

    /// <summary>
    /// These are public, non-readonly fields. Reassigning one at runtime redirects every later read
    /// and write made through the culture accessors.
    /// </summary>
    public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
    public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
    public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

    /// <summary>
    /// A blank or whitespace language is stored as "en", so readers always get a language code.
    /// </summary>
    public static void SetDesiredLanguage(string twoLetterIsoLanguage)
    {
        if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
        {
            twoLetterIsoLanguage = "en";
        }

        SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
    }

    public static string GetDesiredLanguage(string defaultValue = "en")
    {
        // A stored value is returned unchanged. The "en" default applies only when
        // SetDesiredLanguage was never called in this AppDomain.
        return GetValue(DesiredLanguageDomainKey, defaultValue);
    }

    public static string GetDockVendorDomainValue(string defaultValue)

    {
        // The caller's default is returned when no vendor value has been stored.
        return GetValue(SmartDockVendorDomainKey, defaultValue);
    }

    /// <summary>
    /// When no vendor panel name is stored, "TOOLS 4 BIM" is returned.
    /// </summary>
    public static string GetPanelNameBySmartDock()
    {
        return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
    }

    #endregion
}
