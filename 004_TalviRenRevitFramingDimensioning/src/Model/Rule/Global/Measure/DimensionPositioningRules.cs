/*
 * Three dimension positioning choices; Standard is first and so is the default.
 */
namespace TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;

public enum DimensionPositioningRules
{
    Standard,
    TL,
    NS
}
