/*
 * Builds the list of family types offered for a chosen category. A XAML multi-binding passes in
 * the category, and Convert runs one of two filters over the elements that the cache controller
 * returns for the current document, depending on the tool type. Every list starts with a "none"
 * entry. GetDetailPlacementType separately maps a type to line-based or point-based placement.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TalviRen.ElementUtils;
using TalviRen.Revit.FramingExtensions4D.Classes.WorkShop.VM;
using TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;
using Autodesk.Revit.DB;
using Ac.Mui;


namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class StaticSmartDetailsCacheConverter : System.Windows.Markup.MarkupExtension, System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Only values[0] is read; its text must parse as a SelectCategory, and text that
                // doesn't match gives null.
                if(Enum.TryParse(values[0].ToString(), out SelectCategory selectedCategory))
                {
                    if(SmartDetailsGlobalSettings.SmartDetailsToolType.IsSmartDetails())
                        return GetValidTypes(selectedCategory);   
                    else 
                        return GetPointBasedTypes(selectedCategory); 
                }

                return null;
            }
            catch {  
                return null;
            }
        }

        private List<ElementAndIdAndName> GetValidTypes(SelectCategory selectedCategory)
        {            
            var validTypes = SmartDetailsCacheController.GetNonFilteredElementsByCategory(DetailSettings.doc, selectedCategory.ToBuiltinCategories(), true);
            // Puts a null-element entry with InvalidElementId and the localized none label first,
            // then keeps only family symbols whose family is work-plane based or curve based. A
            // symbol whose Family is null drops out.
            validTypes = new List<ElementAndIdAndName>()  { new ElementAndIdAndName(null, ElementId.InvalidElementId, Localization.GetString("cNone")) }
                                                          .Concat(validTypes.Where(f => (f.Elem is FamilySymbol && (f.Elem as FamilySymbol).Family?.FamilyPlacementType == FamilyPlacementType.WorkPlaneBased) || 
                                                                                         (f.Elem is FamilySymbol && (f.Elem as FamilySymbol).Family?.FamilyPlacementType == FamilyPlacementType.CurveBased)))
                                                          .ToList();

            return validTypes;             
        }

        private List<ElementAndIdAndName> GetPointBasedTypes(SelectCategory selectedCategory)
        {
            var validTypes = SmartDetailsCacheController.GetNonFilteredElementsByCategory(DetailSettings.doc, selectedCategory.ToBuiltinCategories(), true); 
            // This default keeps work-plane based symbols. The checks below replace it instead of
            // adding to it, so a category that passes both checks gets the fitting filter.
            var filter     = new Func<ElementAndIdAndName, bool>(fs => fs.Elem is FamilySymbol && (fs.Elem as FamilySymbol).Family.FamilyPlacementType == FamilyPlacementType.WorkPlaneBased);
         
            if(selectedCategory == SelectCategory.FabricationDuctwork)
                filter = new Func<ElementAndIdAndName, bool>(fs => true);

            if(selectedCategory.IsFitting())
                filter = new Func<ElementAndIdAndName, bool>(fs => fs.Elem is FamilySymbol && (fs.Elem as FamilySymbol).Family.FamilyPlacementType == FamilyPlacementType.OneLevelBased &&
                                                                   SmartDetailSupportedCategories.IsValidFittingPartType(PartTypeUtils.GetPartType(fs.Elem as FamilySymbol)));
            
            validTypes = new List<ElementAndIdAndName>() { new ElementAndIdAndName(null, ElementId.InvalidElementId, Localization.GetString("cNone")) }
                                                         .Concat(validTypes.Where(filter))
                                                         .ToList();

            return validTypes; 
        }

        /// <summary>
        /// Curve-based families give LineBased and work-plane based families give PointBased;
        /// anything else, including a null input or one that is not a FamilySymbol, gives
        /// Undefined.
        /// </summary>
        public static DetailPlacementType GetDetailPlacementType(ElementType fs)
        {
            var family = (fs as FamilySymbol)?.Family;
            
            if(family?.FamilyPlacementType is FamilyPlacementType.CurveBased)
                return DetailPlacementType.LineBased;
            
            if(family?.FamilyPlacementType is FamilyPlacementType.WorkPlaneBased)
                return DetailPlacementType.PointBased;
            
            return DetailPlacementType.Undefined;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Conversion only goes one way.
            return null;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Returning this instance lets XAML use the converter directly as a markup extension.
            return this;
        }
    }
}
