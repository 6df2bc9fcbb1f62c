/*
 * Each key press advances to the next object in waters, wrapping to the first after the last, and
 * leaves only that one active.
 */
using UnityEngine;

public class ChangeWater : MonoBehaviour 
{
	public GameObject[] waters;
	private int currentIndex;

	void Update()
	{
		if(Input.anyKeyDown)
		{
			if(currentIndex < waters.Length - 1)
				currentIndex++;
			else
				currentIndex = 0;
			
			for (int i = 0; i < waters.Length; i++) 
				waters[i].SetActiveRecursively(false);
			
			waters[currentIndex].SetActiveRecursively(true);
		}
	}
}
