/*
 * Checks that LineComparer treats two lines as equal only when they share start and end points in
 * the same order; a reversed line does not match. Equal lines give equal hash codes, so Distinct
 * and HashSet collapse duplicates. The Line helper builds a line from (x1, 0, 0) to (x2, 1, 0).
 */
using Autodesk.Revit.DB;
using TalviRen.Geometry;
using Xunit;

namespace Tests.Parts;

public class LineComparerTests
{
    private static Line Line(double x1, double x2) => Autodesk.Revit.DB.Line.CreateBound(new XYZ(x1, 0, 0), new XYZ(x2, 1, 0));

    [Fact]
    public void LinesWithTheSameEndPointsAreOne()
    {
        var comparer = new LineComparer();

        Assert.True(comparer.Equals(Line(0, 2), Line(0, 2)));
        Assert.Equal(comparer.GetHashCode(Line(0, 2)), comparer.GetHashCode(Line(0, 2)));
        Assert.False(comparer.Equals(Line(0, 2), Line(0, 3)));
        Assert.False(comparer.Equals(Line(0, 2), Autodesk.Revit.DB.Line.CreateBound(new XYZ(2, 1, 0), new XYZ(0, 0, 0))));

        // Of three lines, the two built from (0, 2) collapse into one, leaving 2.
        Assert.Equal(2, new[] { Line(0, 2), Line(0, 2), Line(1, 2) }.Distinct(comparer).Count());
        Assert.Single(new HashSet<Line>(new[] { Line(5, 6), Line(5, 6) }, comparer));
    }
}
