/*
 * Stores and reads named string settings in the current AppDomain's data slots, so every assembly
 * loaded into the same domain sees the same values. Each setting is a thin get/set pair over
 * SetValue and GetValue, which swallow exceptions; getters return the supplied default when a key
 * is unset or the read fails. InitAppDomain seeds the product, sub-product, language and help keys
 * that ApplicationData reads to build folder paths, and the mode checks compare the sub-product
 * values against fixed names.
 */
using System;
using System.Windows.Forms;
using TalviRen.ProgressBar;

using Ac.Products;
using Ac.Mui;
using TalviRen.Utilities.WebUtils;

namespace TalviRen.Utilities.AppDomainUtils
{
    /// <summary>
    /// It is a class that allow to share data between different DLLs
    /// </summary>
    public class ConfigAppDomain
    {
        /// <summary>
        /// Reads the "LibraryPathFull" key, which is a different key from the one
        /// SetComponentLibaryPath writes.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsF47.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsF47.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsF47.LibraryPath", "");
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("TalviRen.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("TalviRen.Domain.LibraryPath", "");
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
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Failures are swallowed, so a caller cannot tell whether the value was stored.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            } catch { }
        }
        
        /// <summary>
        /// A stored null counts as unset and yields the default; any non-string object is returned
        /// through ToString.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                var result = AppDomain.CurrentDomain.GetData(code );
                if (result != null)
                {
                    return result.ToString();
                }
                else
                {
                    return defaulValue;
                }
            } catch { }
            return defaulValue;
        }
        
        /// <summary>
        /// Exact, case-sensitive match on "DOCUMENTATION" in either the general or the CLT
        /// sub-product key.
        /// </summary>
        public static bool IsSmartDocumentation()
        {
              
            if (GetValue("ApplicationData_SubProductF47", "") == "DOCUMENTATION")
            {
                return true;
            }
            if (GetValue("ApplicationData_SubProductF47CLT", "") == "DOCUMENTATION")
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// True when the sub-product key is exactly "CLT" or "OAK"; ApplicationData uses this to
        /// switch to the static sub-product folder.
        /// </summary>
        public static bool IsWoodFramingClt()
        {

            if (GetValue("ApplicationData_SubProductF47", "") == "CLT" 
                || GetValue("ApplicationData_SubProductF47", "") == "OAK")
            {
                return true;
            }

            return false;
        }

        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
            {
                return true;
            }
            if (IsSmartDocumentation())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the keys ApplicationData depends on; SetValue swallows its own errors, so the catch
        /// mainly guards Progress.HideCancelButton, and if that throws the active function is not
        /// reset.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage,string ApplicationData_ProductF47,string ApplicationData_SubProductF47, string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsF47.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsF47.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductF47", ApplicationData_ProductF47);
                SetValue("ApplicationData_SubProductF47", ApplicationData_SubProductF47);
                Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsF47.ActiveFunction", "");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Runs the base initialization first, then stores the display name, which is set even if
        /// that initialization failed.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductF47, string ApplicationData_SubProductF47, string HelpURL, string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductF47, ApplicationData_SubProductF47, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }
        
        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsF47.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsF47.ComponentName", componentName);
        }
        public static string GetComponentDisplayName()
        {
           return GetValue("PelreLiaRevitBidExtentionsF47.ComponentDisplayName", "");
        }

        public static void SetActiveFunction( string value )
        {
            SetValue("PelreLiaRevitBidExtentionsF47.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsF47.ActiveFunction", "");
        }
 
        #region static values get/set

        /// <summary>
        /// Falls back to "tools4revit" when no component name has been set.
        /// </summary>
        public static string GetComponentName()
        {
            return GetValue("PelreLiaRevitBidExtentionsF47.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsF47.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsF47.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsF47.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsF47.ProgramDataForlder", "");
        }


        public static void ShowHelp()
        {
            // Launcher errors are ignored, so a missing help link never reaches the caller.
            try
            {
                string helpUrl = GetHelpUrl();
                // GetHelpUrl returns "" rather than null when the key is missing, and no link is
                // opened then.
                if (!string.IsNullOrEmpty(helpUrl))
                {
                    HttpLinkLauncher.OpenLink(helpUrl);
                }
            }
            catch (Exception)
            {
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsF47.HelpURL", defaultValue);
        }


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

        /// <summary>
        /// The lookup key is the component's "AppGuid" parameter value followed by "HelpUrl"; a
        /// missing parameter, a blank value or a blank URL all give an empty string.
        /// </summary>
        public static string GetHelpAdress(Ac.Products.Component component)
        {

            try
            {
                var parameter = component.Parameters.Find(x => x.Key == "AppGuid");
                if (parameter != null)
                {
                    if (!String.IsNullOrWhiteSpace(parameter.Value))
                    {
                        var helpUrl = GetValue(parameter.Value + "HelpUrl", "");
                        if (!String.IsNullOrWhiteSpace(helpUrl))
                        {
                            return helpUrl;
                        }
                    }
                }

            }
            catch
            {
            }

            return String.Empty;
        }

        /// <summary>
        /// These key names are shared with the domain values read and written below.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// A null or blank language is stored as "en", so readers never see an empty value set
        /// through here.
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if(String.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }
            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }



        /// <summary>
        /// Defaults to "TOOLS 4 BIM" when no panel name has been set.
        /// </summary>
        public static string GetPanelNameBySmartDock()
        {
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }


        #endregion
    }
}
