using Autodesk.Revit.DB;

namespace TalviRen.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Same start point and same end point, in that order, within Revit's tolerance.
        /// </summary>
        public static bool AreLinesEqual(Line first, Line second)
        {
            return CurveUtils.GetEndPoint(first, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(second, 0))
                   && CurveUtils.GetEndPoint(first, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(second, 1));
        }
    }
}
