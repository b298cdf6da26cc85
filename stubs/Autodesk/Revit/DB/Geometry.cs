// Stand-in for the CAD host's API (Autodesk.Revit.DB): points and lines with only the members this
// project calls. Not the host's implementation.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        /// <summary>
        /// Equal when no coordinate differs by more than 1e-9.
        /// </summary>
        public bool IsAlmostEqualTo(XYZ source)
        {
            return Math.Abs(X - source.X) <= 1e-9 && Math.Abs(Y - source.Y) <= 1e-9 && Math.Abs(Z - source.Z) <= 1e-9;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
        }
    }

    public abstract class Curve
    {
        /// <summary>
        /// 0 is the start and 1 the end; any other index throws.
        /// </summary>
        public abstract XYZ GetEndPoint(int index);
    }

    public class Line : Curve
    {
        private readonly XYZ[] _ends;

        private Line(XYZ start, XYZ end)
        {
            _ends = new[] { start, end };
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            return new Line(endpoint1, endpoint2);
        }

        public override XYZ GetEndPoint(int index)
        {
            if (index != 0 && index != 1)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            return _ends[index];
        }
    }
}
