using UnityEngine;

[System.Serializable]
public class Move_Target : MonoBehaviour {
	// Move Target
	// Scripts for one moving target
	public int course;
	public float speed;
	public float taim_rev_mission;
	private float taim_rev;
	public float taim_pause_mission;
	private bool pause = false;
	private float taim_pause = 0;
	private bool left;
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
		// Counts during pauses too, which is why leaving a pause resets it to 0.
		taim_rev += Time.deltaTime;
		if(pause) {// Pause
			taim_pause += Time.deltaTime;
			if(!(taim_pause <= taim_pause_mission)) {
				pause = false;
				taim_pause = 0;
				taim_rev = 0;
			}
		} else {// Move
			// When a pass exceeds taim_rev_mission the direction flips and a pause starts, but
			// this frame still moves in the new direction.
			if(!(taim_rev <= taim_rev_mission)) {
				if(left) {
					left = false;
				} else {
					left = true;
				}
				pause = true;
			}
			// Course 1 moves horizontally, course 2 vertically; any other value leaves the target
			// still.
			if(course == 1) {
				if(left) {
					this.transform.Translate(Vector3.left * Time.deltaTime * speed);
				} else {
    				this.transform.Translate(Vector3.right * Time.deltaTime * speed);
				}
			}
			if(course == 2) {
				if(left) {
					this.transform.Translate(Vector3.up * Time.deltaTime * speed);
				} else {
					this.transform.Translate(Vector3.down * Time.deltaTime * speed);
				}
			}
		}
	}
	
	// Create var and set initial values in Unity editor
	// Use this for main cycle code game
	public virtual void Main () {
	}
}
