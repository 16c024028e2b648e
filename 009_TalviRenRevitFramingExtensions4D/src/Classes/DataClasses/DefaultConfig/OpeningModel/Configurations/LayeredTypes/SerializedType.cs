namespace TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

/// <summary>
/// A framing type as the configuration files store it.
/// </summary>
public class SerializedType : CommonTypeInfoBase
{
}
