using UnityEngine;

[System.Serializable]
public class GUI_wind_offset : MonoBehaviour {
	// Wind direction GUI script
	 
	// Game_control script: Assets/Scripts/Game_control.js
	public Game_control script_control;
	
	public Vector2 offset;
	
	public virtual void Start () {
		script_control = ((Game_control)(GameObject.Find("ScriptControl").GetComponent("Game_control")));
		// Vertical texture offset stays fixed at 1; only x scrolls with the wind.
		offset.y = 1;
	}
	
	public virtual void Update () {
		// Offset scales linearly, e.g. Offset 2 gives 0.274 + 0.04955 = 0.32355.
		offset.x = 0.274f + script_control.Offset * 0.024775f;
		this.renderer.material.SetTextureOffset	("_MainTex", offset);
	}
	
	// Create var and set initial values in Unity editor
	// Use this for main cycle code game
	public virtual void Main () {
	}
}
