using Autodesk.Revit.DB;
using TalviRen.Revit.FramingExtensions4D.Classes.WorkShop.VM;

namespace TalviRen.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;

public static class SmartDetailsCacheController
{
    /// <summary>
    /// Every element of the categories in the document, element types or placed elements, with no
    /// further filter.
    /// </summary>
    public static List<ElementAndIdAndName> GetNonFilteredElementsByCategory(Document doc, List<BuiltInCategory> categories, bool elementTypes)
    {
        var elements = new List<ElementAndIdAndName>();
        foreach (var category in categories)
        {
            var collector = new FilteredElementCollector(doc).OfCategory(category);
            var found = elementTypes ? collector.WhereElementIsElementType() : collector.WhereElementIsNotElementType();
            elements.AddRange(found.Select(e => new ElementAndIdAndName(e, e.Id, e.Name)));
        }
        return elements;
    }
}
