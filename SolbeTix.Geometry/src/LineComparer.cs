/*
 * Lets hash-based collections such as HashSet<Line> compare Revit lines through
 * LineUtils.AreLinesEqual, hashing each line by the text of its two endpoints.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace SolbeTix.Geometry;

public class LineComparer : IEqualityComparer<Line>
{
    public bool Equals(Line x, Line y)
    {
        return LineUtils.AreLinesEqual(x, y);
    }

    public int GetHashCode(Line obj)
    {
        try
        {
            return (CurveUtils.GetEndPoint(obj, 0).ToString()
                    + CurveUtils.GetEndPoint(obj, 1)).GetHashCode();
        }
        catch
        { }

        // Reached only when reading or formatting an endpoint throws; falls back to the line
        // object's own hash.
        return obj.GetHashCode();
    }
}
