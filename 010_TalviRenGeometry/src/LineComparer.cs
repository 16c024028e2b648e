using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace TalviRen.Geometry
{
    // Clase LineComparer para comparar líneas basándose en sus puntos finales.
    public class LineComparer : IEqualityComparer<Line>
    {
        // Método Equals para comparar dos líneas.
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        // Método GetHashCode para obtener el código hash de una línea.
        public int GetHashCode(Line obj)
        {
            try
            {
                // Hash is built from the text of the start point followed by the end point, so the
                // two end points feed the hash in that order.
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch
            {
            }

            // If reading an end point throws, this falls back to the line object's own hash.
            return obj.GetHashCode();
        }
    }
}
