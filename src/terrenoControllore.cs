using UnityEngine;

/// <summary>
/// Empty behaviour; attaching it changes nothing.
/// </summary>
public class terrenoControllore : MonoBehaviour
{
	

	// Use this for initialization
	void Start()
	{
		
		
	}

	// Update is called once per frame
	void Update()
	{
	
	}
	
}
