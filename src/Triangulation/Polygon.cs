using System.Collections.Generic;
using System.Drawing;

namespace Triangulation
{
    /// <summary>
    /// Simple polygon given by its points in order, either winding.
    /// </summary>
    public class Polygon
    {
        public List<PointF> Points;

        public Polygon(List<PointF> points)
        {
            Points = points;
        }
    }
}
