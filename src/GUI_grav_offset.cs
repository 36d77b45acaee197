/*
 * Scrolls this object's main texture horizontally each frame to follow the shared Offset_grav
 * value, holding the vertical offset at 0.5.
 */
using UnityEngine;

public class GUI_grav_offset : MonoBehaviour {

	public Game_control script_control;
	public Vector2 offset;
	// Use this for initialization
	void Start () {
		script_control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");
		offset.y = 0.5f;
	}
	
	void Update () {
		// Offset_grav 2 gives 0.274 - 0.04955 = 0.22445.
		offset.x = 0.274f - script_control.Offset_grav * 0.024775f;
		gameObject.renderer.material.SetTextureOffset("_MainTex", offset);
	}
}
