/*
 * Loads the scene named Load when a collider tagged Player enters this trigger.
 */
using UnityEngine;

public class LevelTrigger : MonoBehaviour 
{
	void OnTriggerEnter(Collider other)
	{		
		if(other.tag == "Player")
			Application.LoadLevel("Load");
	}
}
