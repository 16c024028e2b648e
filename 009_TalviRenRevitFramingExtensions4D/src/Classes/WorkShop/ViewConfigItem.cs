/*
 * Renames a Revit view to prefix plus name, optionally trying numbered variants, and reports
 * through a bool whether the view ended up with exactly the requested name; on a mismatch it can
 * log a localized error against the view.
 */
using TalviRen.ElementUtils;
using TalviRen.WorkshopDrawings.Assembly.Log;
using TalviRen.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using TalviRen.Revit.FramingExtensions4D.Resources.ML;
using Autodesk.Revit.DB;

namespace TalviRen.Revit.FramingExtensions4D.Classes.WorkShop;

public class ViewConfigItem
{
    /// <summary>
    /// Returns true when the view is null or the combined name is blank; false when the view's
    /// final name differs from prefix + name, or when an exception escapes.
    /// </summary>
    public bool SetViewName(View view, string name, string viewNamePrefix = "",
        bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
    {
        try
        {
            if (view is not null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
            {
                if (tryToSetOtherNameIfFailedToSetPassedOne)
                {
                    var candidateName = name;
                    var rootName = candidateName;

                    // Trailing digits are stripped so numbering restarts from the base, e.g.
                    // "Plan12" gives root "Plan"; at least one character is kept.
                    while (rootName.Length > 1 && char.IsDigit(rootName[rootName.Length - 1]))
                        rootName = rootName.Substring(0, rootName.Length - 1);

                    // Up to 50 attempts; the first uses the name unchanged, and the loop stops
                    // once the read-back name matches.
                    for (var k = 1; k <= 50; k++)
                    {
                        try
                        {
                            view.SetViewName(viewNamePrefix + candidateName);
                            if (view.GetViewName() == viewNamePrefix + candidateName)
                                break;

                            // A single separating space is added once, so "Plan" yields "Plan 1",
                            // then "Plan 2".
                            if (rootName[rootName.Length - 1] != ' ')
                                rootName = rootName + " ";
                            candidateName = rootName + k;
                        }
                        catch
                        {
                            // After a thrown rename the suffix goes on the full name without a
                            // space, e.g. "Plan12" gives "Plan121".
                            candidateName = name + k;
                        }
                    }
                }
                else
                    view.SetViewName(viewNamePrefix + name);

                // The check uses the requested name, so a successful numbered variant still
                // returns false and is logged.
                if (view.GetViewName() != viewNamePrefix + name)
                {
                    if (addErrorsToLog)
                        AssemblyErrorLoger.Log(ReportItemType.Error, view,
                            string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                    return false;
                }
            }
        }
        catch { return false; }
        return true;
    }
}
