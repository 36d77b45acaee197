/*
 * Moves a projectile 10000 units per second along its local z axis and removes it after five
 * seconds. On any trigger contact it toggles a Target's colour (green becomes red, any other
 * colour becomes green), spawns the Hit prefab at its own pose and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class Bullet_control : MonoBehaviour
{
	public Transform Hit;

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, 5);
	}

	public virtual void Update()
	{
		transform.Translate(0, 0, Time.deltaTime * 10000);
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Target")
		{
			if (other.renderer.material.color == Color.green)
			{
				other.renderer.material.SetColor("_Color", Color.red);
			}
			else
			{
				other.renderer.material.SetColor("_Color", Color.green);
			}
		}
		UnityEngine.Object.Instantiate(Hit, transform.position, transform.rotation);
		UnityEngine.Object.Destroy(gameObject);
	}
}
