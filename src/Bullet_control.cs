using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Bullet_control : MonoBehaviour
{
	public Transform Hit;

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(((Component)this).gameObject, 5);
	}

	public virtual void Update()
	{
		((Component)this).transform.Translate(0, 0, ((float)Time.deltaTime) * 10000);
	}

	/// <summary>
	/// Any trigger contact spawns the hit effect and removes the bullet; only Target-tagged objects
	/// also toggle colour between green and red.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (((Component)other).gameObject.tag == "Target")
		{
			if (((Component)other).renderer.material.color == Color.green)
			{
				((Component)other).renderer.material.SetColor("_Color", Color.red);
			}
			else
			{
				((Component)other).renderer.material.SetColor("_Color", Color.green);
			}
		}
		UnityEngine.Object.Instantiate(Hit, ((Component)this).transform.position, ((Component)this).transform.rotation);
		UnityEngine.Object.Destroy(((Component)this).gameObject);
	}
}
