using Autodesk.Revit.DB;

namespace SolbeTix.Geometry;

public static class LineUtils
{
    /// <summary>
    /// Equal when both starts and both ends are almost equal; a reversed line is another line.
    /// </summary>
    public static bool AreLinesEqual(Line line1, Line line2)
    {
        return CurveUtils.GetEndPoint(line1, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 0))
               && CurveUtils.GetEndPoint(line1, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 1));
    }
}
