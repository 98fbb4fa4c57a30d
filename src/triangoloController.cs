/*
 * Keeps a triangle mesh stretched between three vertex objects listed by its parent's
 * serpenteController and reacts to what touches it. settaVertici matches each mesh vertex to the
 * vertex object whose collider bounds contain it; after that, Update writes those objects'
 * positions into the mesh each frame. Contacts with the character set the game-over flag and
 * obstacles are destroyed. controllaIlPersonaggioIntrappolato destroys the parent when the
 * character lies inside the triangle.
 */
using UnityEngine;
using System.Collections;
using System.Drawing;
using Triangulation;

public class triangoloController : MonoBehaviour
{
	public GameObject padre;
	private GameObject verticeA;
	private GameObject verticeB;
	private GameObject verticeC;
	private int indiceA;
	private int indiceB;
	private int indiceC;
	
	// Use this for initialization
	void Start()
	{
		
	}

	// Update is called once per frame
	void Update()
	{
		adattaVertici();
	}
	
	void OnTriggerStay(Collider other)
	{
		
		// Only once the parent is fully hardened does an overlapping piece of a different parent
		// make that other parent destroy itself; names are compared in lower case.
		if(padre != null && padre.GetComponent<serpenteController>().induritoTutto && other.name.ToLower().Contains("pezzo") && other.gameObject.transform.parent != null && other.gameObject.transform.parent.gameObject.name !=(padre.name ))
		{
			
			print("cazzooooo altra bolla >>>>>>  " + other.gameObject.transform.parent.gameObject.name + "   questa bolla >>>>>>" +padre.name) ; 
			other.gameObject.transform.parent.GetComponent<serpenteController>().distruggitiTutto();
		}
		
		
		if(other.name.ToLower().Contains("ostacolo"	))
		{
			
			print("cazzooooo trigger >>>>>>  " + other.name);
			Destroy( other.gameObject);
		}

	}
	
	void OnCollisionStay(Collision collision) 
	{

        foreach (ContactPoint contact in collision.contacts)
        {
			
			 // The loop stops at the character, so obstacles in later contacts of this collision
			 // are left alone.
			 if(contact.otherCollider.transform.gameObject.name.ToLower().Contains("main sphere"))
			 {
				 gameLogicController.gameOver =true;
				 break;

			 } 
			
			if(contact.otherCollider.transform.gameObject.name.ToLower().Contains("ostacolo"	))
			{
				Destroy( contact.otherCollider.gameObject);
				
			}
        }
             
             
             
             
             
    }
	
	
	
	public void settaVertici()
	{
		
		if(padre != null)
		{
		ArrayList lista =  padre.GetComponent<serpenteController>().oggettiVertici;
		
		// Local mesh coordinates are tested against world-space bounds, and adattaVertici writes
		// world positions back as local ones, so both assume the triangle's transform is the
		// identity.
		Vector3[] vertici = GetComponent<MeshFilter>().mesh.vertices;
		
		for(int i = 0; i < lista.Count; i++)
		{
			
			
			
			// If several vertex objects contain the same point, the last in the list wins; a point
			// matched by none leaves its field as it was (null at first), and adattaVertici then
			// skips updating.
			if(((GameObject)lista[i]).collider.bounds.Contains(vertici[0]))
			{
				
				this.verticeA = ((GameObject)lista[i]);
				this.indiceA = i;
			}
			
			if(((GameObject)lista[i]).collider.bounds.Contains(vertici[1]))
			{
				
				this.verticeB = ((GameObject)lista[i]);
				this.indiceB = i;
			}
			
			if(((GameObject)lista[i]).collider.bounds.Contains(vertici[2]))
			{
				
				this.verticeC = ((GameObject)lista[i]);
				this.indiceC = i;
			}
			
			
			
		}
		
		}
		else
		{
			print("cazzo padre nullo!!!!");
		}
		
	}
	
	public void adattaVertici()
	{
		
		if(padre != null && verticeA != null && verticeB != null && verticeC != null)
		{
		
		Vector3[] vertici = new Vector3[3];
		vertici[0] = verticeA.transform.position;
		vertici[1] = verticeB.transform.position;
		vertici[2] = verticeC.transform.position;
		
		
		
		
		
		GetComponent<MeshFilter>().mesh.vertices = vertici;
		
		GetComponent<MeshFilter>().mesh.RecalculateNormals();
		GetComponent<MeshFilter>().mesh.RecalculateBounds();	
		
		
		}
	}
	
	public void controllaIlPersonaggioIntrappolato()
	{
		GameObject personaggio = GameObject.Find("Main Sphere");
		
		if(personaggio != null)
		{
		
		// The test runs in the ground plane, using x and z and ignoring height.
		PointF personaggioPos = new PointF(personaggio.transform.position.x,personaggio.transform.position.z );
		PointF[] vertici = new PointF[3];
		
		for(int i = 0; i < 3; i++)
		{
			
			vertici[i].X = GetComponent<MeshFilter>().mesh.vertices[i].x;
			
			vertici[i].Y = GetComponent<MeshFilter>().mesh.vertices[i].z;
			
			
			
		}
		
		if(Triangulation2D.PointInTriangle(personaggioPos , vertici[0] ,  vertici[1] , vertici[2]) && padre != null)
		{
			
			this.padre.GetComponent<serpenteController>().distruggitiTutto();
			
			
		}
		
		}//fine null control
		
	}
	
	public void settaIlPadre(GameObject babbo)
	{
		if(babbo != null)
		{
			
			this.padre = babbo;
		}
	}
	
}
