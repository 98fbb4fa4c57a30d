/*
 * Checks Triangulation2D.Triangulate by counting the triangles it returns and summing their areas.
 * It also checks that self-crossing or flat paths throw ArgumentException, and that
 * PointInTriangle counts points on an edge as inside.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Triangulation;
using Xunit;

public class TriangulationTests
{
	static float Area(List<PointF[]> triangles)
	{
		float area = 0;
		foreach (PointF[] t in triangles)
			area += Math.Abs((t[1].X - t[0].X) * (t[2].Y - t[0].Y) - (t[1].Y - t[0].Y) * (t[2].X - t[0].X)) / 2;
		return area;
	}

	static List<PointF> L()
	{
		// An L shape: the 4x4 square minus its 2x2 corner, area 16 - 4 = 12, with 6 vertices, so 6
		// - 2 = 4 triangles.
		return new List<PointF> { new PointF(4, 0), new PointF(4, 2), new PointF(2, 2), new PointF(2, 4), new PointF(0, 4), new PointF(0, 0) };
	}

	[Fact]
	public void ConcavePolygonIsCutIntoNMinusTwoTrianglesInEitherWinding()
	{
		List<PointF> counterclockwise = L();
		List<PointF> clockwise = L();
		clockwise.Reverse();
		foreach (List<PointF> points in new[] { counterclockwise, clockwise })
		{
			List<PointF[]> triangles = Triangulation2D.Triangulate(new Polygon(points));
			Assert.Equal(4, triangles.Count);
			Assert.Equal(12f, Area(triangles));
		}
	}

	[Fact]
	public void RepeatedAndCollinearPointsAreSkipped()
	{
		List<PointF> points = L();
		// A duplicate of the first vertex.
		points.Insert(1, new PointF(4, 0));
		// (2,0) lies on the closing edge from (0,0) to (4,0), so it is collinear.
		points.Add(new PointF(2, 0));
		points.Add(new PointF(4, 0));
		List<PointF[]> triangles = Triangulation2D.Triangulate(new Polygon(points));
		Assert.Equal(4, triangles.Count);
		Assert.Equal(12f, Area(triangles));
	}

	[Fact]
	public void PathsThatCannotBeCutThrow()
	{
		// The edges (0,0)-(6,6) and (6,0)-(0,6) cross, forming a bow tie.
		List<PointF> crossing = new List<PointF> { new PointF(0, 0), new PointF(6, 6), new PointF(6, 0), new PointF(0, 6) };
		Assert.Throws<ArgumentException>(() => Triangulation2D.Triangulate(new Polygon(crossing)));
		List<PointF> line = new List<PointF> { new PointF(0, 0), new PointF(1, 1), new PointF(2, 2) };
		Assert.Throws<ArgumentException>(() => Triangulation2D.Triangulate(new Polygon(line)));
	}

	[Fact]
	public void PointInTriangleCountsTheEdgesInEitherWinding()
	{
		PointF a = new PointF(0, 0), b = new PointF(4, 0), c = new PointF(0, 4);
		Assert.True(Triangulation2D.PointInTriangle(new PointF(1, 1), a, b, c));
		Assert.True(Triangulation2D.PointInTriangle(new PointF(1, 1), a, c, b));
		// (2,2) lies on edge b-c, where x + y = 4.
		Assert.True(Triangulation2D.PointInTriangle(new PointF(2, 2), a, b, c));
		Assert.False(Triangulation2D.PointInTriangle(new PointF(3, 3), a, b, c));
	}
}
