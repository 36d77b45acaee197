/*
 * Plays a sprite-sheet animation once by stepping the material's texture offset across a
 * uvAnimationTileX by uvAnimationTileY grid, and schedules the object's destruction one second
 * after Start.
 */
using System;
using UnityEngine;

[Serializable]
public class CicleTextureUV_SingleShot : MonoBehaviour
{
	public int uvAnimationTileX = 5;

	public int uvAnimationTileY = 5;

	public float framesPerSecond = 10f;

	public int index = 0;

	private Vector2 size;

	private int random_index = 0;

	private float time = 0.0f;

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, 1);
		size = new Vector2(1f / uvAnimationTileX, 1f / uvAnimationTileY);
		time = 0;
	}

	public virtual void Update()
	{
		time += Time.deltaTime;
		// After one second Update stops moving the frame.
		if (!(time < 1))
		{
			return;
		}
		index = (int)(time * framesPerSecond);
		index = index % (uvAnimationTileX * uvAnimationTileY);
		int uIndex = index % uvAnimationTileX;
		int vIndex = index / uvAnimationTileX;
		// Rows count down from the top: with the 5 by 5 defaults, 0.35 s at 10 fps gives index 3
		// and offset (0.6, 0.8).
		Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
		renderer.material.SetTextureOffset("_MainTex", offset);
		renderer.material.SetTextureScale("_MainTex", size);
		// A higher framesPerSecond can pass 10 sooner, for example 20 fps at 0.55 s gives 11, and
		// that ends the object early.
		if (index > 10)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
