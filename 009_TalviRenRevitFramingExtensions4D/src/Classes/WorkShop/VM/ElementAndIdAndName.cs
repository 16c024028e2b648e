using Autodesk.Revit.DB;

namespace TalviRen.Revit.FramingExtensions4D.Classes.WorkShop.VM;

/// <summary>
/// An element as a list shows it: the element, its id and its name.
/// </summary>
public class ElementAndIdAndName(Element elem, ElementId id, string name)
{
    public Element Elem { get; } = elem;
    public ElementId Id { get; } = id;
    public string Name { get; } = name;
}
