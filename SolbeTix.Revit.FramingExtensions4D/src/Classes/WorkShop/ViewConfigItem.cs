/*
 * Renames a Revit view to a prefix plus a requested name, then checks the name the view reports to
 * decide the result. If asked, it tries up to 50 numbered variants of the name, stopping at the
 * first one the view keeps. When the final name is not the requested one, it can write a localized
 * error about the view to the assembly error log.
 */
using SolbeTix.ElementExtentions;
using SolbeTix.ElementUtils;
using SolbeTix.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using SolbeTix.WorkshopDrawings.Assembly.Log;
using Autodesk.Revit.DB;
using System.Resources;
using System.Windows;

namespace SolbeTix.Revit.FramingExtensions4D.Classes.WorkShop;

public class ViewConfigItem
{
    /// <summary>
    /// Returns false only when a non-null view with a non-blank name ends up with a name other than
    /// prefix plus name, including when the host refuses the name; a null view, a blank name, or
    /// any other exception returns true.
    /// </summary>
    public bool SetViewName(Autodesk.Revit.DB.View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
    {
        try
        {
            if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
            {
                if (tryToSetOtherNameIfFailedToSetPassedOne)
                {
                    string newName = name;
                    string newNameWithoutDigitsInEnd = newName;
                    // Strips trailing digits but keeps at least one character, so "Section 12"
                    // becomes "Section " and "7" stays "7".
                    while (newNameWithoutDigitsInEnd.Length > 1 && char.IsDigit(newNameWithoutDigitsInEnd[newNameWithoutDigitsInEnd.Length - 1]))
                        newNameWithoutDigitsInEnd = newNameWithoutDigitsInEnd.Substring(0, newNameWithoutDigitsInEnd.Length - 1);

                    // Attempt i both tries the current candidate and, if that fails, builds the
                    // candidate for attempt i+1.
                    for (int i = 1; i <= 50; i++)
                    {
                        try
                        {
                            view.SetViewName(viewNamePrefix + newName);
                            if (view.GetViewName() == viewNamePrefix + newName)
                            {
                                break;
                            }
                            else
                            {
                                // Adds a separating space before the counter, so "A12" leads to "A
                                // 1" and "Section 12" to "Section 1".
                                if (newNameWithoutDigitsInEnd[newNameWithoutDigitsInEnd.Length - 1] != ' ')
                                    newNameWithoutDigitsInEnd += " ";
                                newName = newNameWithoutDigitsInEnd + i;
                            }
                        }
                        catch
                        {
                            // A rename that throws falls back to the raw name plus the counter
                            // with no space, such as "Plan" becoming "Plan1". This also covers an
                            // empty name, where the index above throws.
                            newName = name + i;
                        }
                    }
                }
                else
                {
                    try
                    {
                        view.SetViewName(viewNamePrefix + name);
                    }
                    catch
                    {
                        // A refused name is reported by the name check below.
                    }
                }

                // This check runs after either branch and compares against the requested name, not
                // the last candidate tried.
                if (view.GetViewName() != viewNamePrefix + name)
                {
                    if (addErrorsToLog)
                        AssemblyErrorLoger.Log(ReportItemType.Error, view, string.Format(Resources.ML.SmartAssembliesML.GetString(Resources.ML.SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                    return false;
                }
            }
        }
        catch { }

        // Reached on success, when there is no view or no usable name, and after any exception
        // swallowed by the outer catch.
        return true;
    }
}
