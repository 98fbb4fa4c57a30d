/*
 * Two-way classification of a polygon's shape: convex or concave.
 */
using UnityEngine;

namespace Triangulation
{
    public enum PolygonType
    {
        Convex,
        Concave,
    }
}	
