/*
 * Each frame scrolls the material's texture diagonally, sets its alpha to the configured value and
 * sets its tiling to waveScale on both axes.
 */
using UnityEngine;

public class WaterMovement : MonoBehaviour 
{
	public float speed = 0.7f;
	public float alpha = 0.5f;
	public float waveScale = 3;
	
	void Update()
	{
		// PingPong bounces between 0 and 100, so the offset sweeps from 0 to 15 and back at a rate
		// set by speed.
		var offset = Mathf.PingPong(Time.time * speed, 100) * 0.15f;
		
		gameObject.renderer.material.mainTextureOffset = new Vector2(offset, offset);

		var color = gameObject.renderer.material.color;
		color.a = alpha;
		gameObject.renderer.material.color = color;
		gameObject.renderer.material.mainTextureScale = new Vector2(waveScale, waveScale);
	}
}
