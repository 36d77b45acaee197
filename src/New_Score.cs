/*
 * Shows a score texture chosen by Score's type code and hides it when the countdown that Score
 * sets runs out.
 */
using UnityEngine;

[System.Serializable]
public class New_Score : MonoBehaviour {
	public float taim_new_score = 500;
	public Texture TextureScore1;
	public Texture TextureScore7;
	public Texture TextureScore8;
	public Texture TextureScore10;
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
		// Counting stops once the time drops below zero, so the renderer is switched off once and
		// stays off until Score resets the time.
		if(!(taim_new_score < 0)) {
			taim_new_score -= Time.deltaTime;
				if(!(taim_new_score >= 0)) {
					this.renderer.enabled = false;
				}
		}
	}
	
	/// <summary>
	/// Types other than 1, 7, 8 or 10 keep the current texture but still restart the timer and show
	/// the renderer.
	/// </summary>
	public virtual void Score(int type, float taim) {
		if(type == 1) {
				this.renderer.material.mainTexture = TextureScore1;
		} else if(type == 7) {
				this.renderer.material.mainTexture = TextureScore7;
		} else if(type == 8) {
				this.renderer.material.mainTexture = TextureScore8;
		} else if(type == 10) {
				this.renderer.material.mainTexture = TextureScore10;				
		}
		taim_new_score = taim;
		this.renderer.enabled = true;
	}
	
	// Create var and set initial values in Unity editor
	// Use this for main cycle code game
	public virtual void Main () {
	}
}
