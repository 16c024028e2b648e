/*
 * Holds plain property bags with no logic: one object groups two TypeSettingsVM instances, one for
 * vertical and one for horizontal elements, and each of those carries five RuleParameterExtended
 * values.
 */
namespace TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// Neither property is initialized here, so callers must assign both settings objects before
    /// reading their members.
    /// </summary>
    public class VerticalAndHorizontalTypesVM
    {    
        public TypeSettingsVM VerticalElementsSettings { get; set; }
        public TypeSettingsVM HorizontalElementsSettings { get; set; }
    }

    public class TypeSettingsVM
    {
        public FramingExtensions4D.Forms.RP.RuleParameterExtended 
            SelectedType { get; set; }

        public FramingExtensions4D.Forms.RP.RuleParameterExtended
            Width { get; set; }

        public FramingExtensions4D.Forms.RP.RuleParameterExtended 
            Depth { get; set; }

        public FramingExtensions4D.Forms.RP.RuleParameterExtended
            DepthByLayer { get; set; }

        public FramingExtensions4D.Forms.RP.RuleParameterExtended 
            UseForAll { get; set; }
    }
}
