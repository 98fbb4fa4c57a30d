using System;
using System.Collections.Generic;
using System.Drawing;

namespace Triangulation
{
    /// <summary>
    /// Ear clipping of a simple polygon into n-2 triangles, after repeated and collinear points are
    /// skipped. A polygon that cannot be cut throws.
    /// </summary>
    public static class Triangulation2D
    {
        public static List<PointF[]> Triangulate(Polygon polygon)
        {
            List<PointF> points = Clean(polygon.Points);
            if (points.Count < 3)
                throw new ArgumentException("A polygon needs three points that are not in line.");
            for (int i = 0; i < points.Count; i++)
                for (int j = i + 2; j < points.Count; j++)
                    if ((j + 1) % points.Count != i && Cross(points[i], points[i + 1], points[j], points[(j + 1) % points.Count]))
                        throw new ArgumentException("The polygon crosses itself.");

            // The sign of the area gives the winding; an ear turns the same way.
            float winding = 0;
            for (int i = 0; i < points.Count; i++)
                winding += Turn(new PointF(0, 0), points[i], points[(i + 1) % points.Count]);

            List<PointF[]> triangles = new List<PointF[]>();
            while (points.Count > 3)
            {
                int ear = -1;
                for (int i = 0; i < points.Count && ear < 0; i++)
                {
                    PointF a = points[(i + points.Count - 1) % points.Count], b = points[i], c = points[(i + 1) % points.Count];
                    if (Turn(a, b, c) * winding <= 0)
                        continue;
                    ear = i;
                    for (int k = 0; k < points.Count; k++)
                        if (points[k] != a && points[k] != b && points[k] != c && PointInTriangle(points[k], a, b, c))
                            ear = -1;
                }
                if (ear < 0)
                    throw new ArgumentException("No ear left to cut.");
                triangles.Add(new[] { points[(ear + points.Count - 1) % points.Count], points[ear], points[(ear + 1) % points.Count] });
                points.RemoveAt(ear);
            }
            triangles.Add(points.ToArray());
            return triangles;
        }

        /// <summary>
        /// True inside the triangle or on an edge, either winding.
        /// </summary>
        public static bool PointInTriangle(PointF p, PointF a, PointF b, PointF c)
        {
            float d1 = Turn(a, b, p), d2 = Turn(b, c, p), d3 = Turn(c, a, p);
            bool negative = d1 < 0 || d2 < 0 || d3 < 0;
            bool positive = d1 > 0 || d2 > 0 || d3 > 0;
            return !(negative && positive);
        }

        // Twice the signed area of a, b, c: positive when they turn counterclockwise.
        private static float Turn(PointF a, PointF b, PointF c)
        {
            return (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
        }

        // Drops each point equal to the one before it or in line with its neighbours.
        private static List<PointF> Clean(List<PointF> input)
        {
            List<PointF> points = new List<PointF>(input);
            bool dropped = true;
            while (dropped && points.Count >= 3)
            {
                dropped = false;
                for (int i = 0; i < points.Count && points.Count >= 3; i++)
                {
                    PointF before = points[(i + points.Count - 1) % points.Count], after = points[(i + 1) % points.Count];
                    if (points[i] == before || Turn(before, points[i], after) == 0)
                    {
                        points.RemoveAt(i);
                        dropped = true;
                        i--;
                    }
                }
            }
            return points;
        }

        // Whether segments pq and rs touch or cross.
        private static bool Cross(PointF p, PointF q, PointF r, PointF s)
        {
            float d1 = Turn(r, s, p), d2 = Turn(r, s, q), d3 = Turn(p, q, r), d4 = Turn(p, q, s);
            if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0)))
                return true;
            return (d1 == 0 && OnSegment(r, s, p)) || (d2 == 0 && OnSegment(r, s, q)) || (d3 == 0 && OnSegment(p, q, r)) || (d4 == 0 && OnSegment(p, q, s));
        }

        private static bool OnSegment(PointF a, PointF b, PointF p)
        {
            return Math.Min(a.X, b.X) <= p.X && p.X <= Math.Max(a.X, b.X) && Math.Min(a.Y, b.Y) <= p.Y && p.Y <= Math.Max(a.Y, b.Y);
        }
    }
}
