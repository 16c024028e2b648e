/*
 * Holds a Revit Element together with a KeyValue; both public fields stay writable after
 * construction.
 */
using TalviRen.ElementExtentions.StorageClasses;
using Autodesk.Revit.DB;

namespace TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;

public class ElementAndKeyValue(Element element, KeyValue keyValue)
{
    public Element Element = element;
    public KeyValue KeyValue = keyValue;
}
