/*
 * Gives the terrain the material matching WorldGenerator.WORLD, 1 to 3; other values keep the
 * current material. Every frame it also makes the texture scale drift in a slow loop.
 */
using UnityEngine;

public class terrenoController : MonoBehaviour
{
	private Vector2 scala_immagine;
	private Material materiale;

	// Use this for initialization
	void Start()
	{
		if(WorldGenerator.WORLD == 1)
		{
			this.materiale = (Material)Resources.Load("materials/terreno_mondo1");
		}
		
		if(WorldGenerator.WORLD == 2)
		{
			this.materiale = (Material)Resources.Load("materials/terreno_mondo2");
		}
		
		if(WorldGenerator.WORLD == 3)
		{
			this.materiale = (Material)Resources.Load("materials/terreno_mondo3");
		}
		
		if(materiale != null)
		{
			this.renderer.material = this.materiale;
		}
	}

	// Update is called once per frame
	void Update()
	{
		ondeggiaTexture();
	}
	
	private void ondeggiaTexture()
	{
		if(this.renderer != null)
		{
			float x,y;
			x = this.renderer.material.mainTextureScale.x;
			y = this.renderer.material.mainTextureScale.y;
			
			// Adding sin and cos of time times deltaTime/2 integrates to a circular drift of
			// radius 0.5 around the starting scale, independent of frame rate.
			this.scala_immagine = new Vector2(x + Mathf.Sin(Time.time) * Time.deltaTime / 2.0f, y + Mathf.Cos(Time.time) * Time.deltaTime / 2.0f);
		
			this.renderer.material.mainTextureScale = this.scala_immagine;
		}
	}

}
