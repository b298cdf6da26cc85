/*
 * LineComparer treats two lines as equal only when their start and end points match in the same
 * order, and Distinct and HashSet can use it to drop duplicates.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using SolbeTix.Geometry;
using Xunit;

namespace SolbeTix.Tests
{
    public class GeometryTests
    {
        /// <summary>
        /// Builds a bounded line in the z = 0 plane from its two end points.
        /// </summary>
        private static Line Line(double x1, double y1, double x2, double y2)
        {
            return Autodesk.Revit.DB.Line.CreateBound(new XYZ(x1, y1, 0), new XYZ(x2, y2, 0));
        }

        [Fact]
        public void LineComparerKeepsOneOfTwoLinesWithTheSameEnds()
        {
            var lines = new[] { Line(0, 0, 1, 1), Line(0, 0, 1, 1), Line(0, 0, 2, 2) };

            Assert.Equal(2, lines.Distinct(new LineComparer()).Count());
            Assert.Equal(2, new HashSet<Line>(lines, new LineComparer()).Count);
        }

        [Fact]
        public void LineComparerTellsAReversedLineApart()
        {
            // The same end points in reverse order count as different lines.
            Assert.False(new LineComparer().Equals(Line(0, 0, 1, 1), Line(1, 1, 0, 0)));
        }
    }
}
