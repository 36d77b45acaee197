using UnityEngine;

[System.Serializable]
public class GUI_rangefinder : MonoBehaviour {
	// Determine distance from the weapon to the target
	 
	// Game_control script: Assets/Scripts/Game_control.js
	public Game_control script_control;
	
	/// <summary>
	/// Maximum ray length in world units; beyond this the ray misses and range is reported as 0.
	/// </summary>
	private float Distance = 5000;
	
	// Range shooting on the earth
	private Ray ray;
	private RaycastHit hit;
	
	public virtual void Start () {
		script_control = ((Game_control)(GameObject.Find("ScriptControl").GetComponent("Game_control")));
	}
	
	public virtual void Update () {
		ray = new UnityEngine.Ray(Camera.mainCamera.transform.position, Camera.mainCamera.transform.forward);
		// A hit on anything not tagged Mountain or Target leaves the previous range unchanged
		// rather than zeroing it.
		if(Physics.Raycast(ray, out hit, Distance)) {
			if(hit.collider.tag == "Mountain" || hit.collider.tag == "Target") {
				script_control.range = hit.distance;
			}
		} else {
			script_control.range = 0;
		}
	}
	
	public virtual void OnGUI () {
		
	}
	
	// Create var and set initial values in Unity editor
	// Use this for main cycle code game
	public virtual void Main () {
	}
}
