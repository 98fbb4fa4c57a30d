// Stand-in for the Unity engine: renderers, materials, meshes, lights and cameras. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Vector2 mainTextureScale = new Vector2(1, 1);
		Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Material(string name) { this.name = name; }
		public Material(Material source) : this(source.name)
		{
			mainTextureScale = source.mainTextureScale;
			colors = new Dictionary<string, Color>(source.colors);
		}

		public void SetColor(string property, Color color) { colors[property] = color; }
		public Color GetColor(string property) { Color c; colors.TryGetValue(property, out c); return c; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		bool own;

		// Like the engine, the first read gives this renderer its own copy of a shared material.
		public Material material
		{
			get
			{
				if (!own) sharedMaterial = sharedMaterial == null ? new Material("Default") : new Material(sharedMaterial);
				own = true;
				return sharedMaterial;
			}
			set { sharedMaterial = value; own = true; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[2];

		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		/// <summary>
		/// Both widths are ignored here, while Unity's SetWidth sets the line's start and end
		/// widths.
		/// </summary>
		public void SetWidth(float start, float end) { }
	}

	public class Mesh : Object
	{
		Vector3[] points = new Vector3[0];
		public Vector2[] uv;
		public int[] triangles;

		public Vector3[] vertices { get { return (Vector3[])points.Clone(); } set { points = (Vector3[])value.Clone(); } }

		public Bounds bounds
		{
			get
			{
				if (points.Length == 0) return new Bounds();
				Vector3 lo = points[0], hi = points[0];
				foreach (Vector3 p in points)
				{
					lo = new Vector3(Math.Min(lo.x, p.x), Math.Min(lo.y, p.y), Math.Min(lo.z, p.z));
					hi = new Vector3(Math.Max(hi.x, p.x), Math.Max(hi.y, p.y), Math.Max(hi.z, p.z));
				}
				return new Bounds((lo + hi) * 0.5f, hi - lo);
			}
		}

		public void RecalculateNormals() { }
		public void RecalculateBounds() { }
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Light : Behaviour
	{
		public Color color = new Color(1, 1, 1);
		public float intensity = 1;
	}

	public class Camera : Behaviour
	{
		// A top view around the camera, ten pixels a world unit.
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			// The camera's rotation and field of view are ignored here, unlike Unity, which
			// projects through the camera's own view.
			return new Vector3(Screen.width / 2 + (p.x - c.x) * 10, Screen.height / 2 + (p.z - c.z) * 10, c.y - p.y);
		}
	}
}
