/*
 * Lists ten kinds of dimensionable item; DimensionPrioritiesVM builds one priority entry per
 * value, in this order.
 */
namespace TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;

public enum DimensionableItemType
{
    HostedElement,
    HostedElementCenter,
    Opening,
    HostHorizontalEdge,
    NonStandartCut,
    CoverCorner,
    Lap,
    RefBlock,
    WallSweep,
    PerimeterCut
}
