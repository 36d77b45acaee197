/*
 * Draws the in-game HUD and the end-of-game results screen, and animates a pulse needle, reading
 * and partly writing the shared Game_control that Start finds on the ScriptControl object.
 * FixedUpdate runs a repeating pulse cycle whose length is script_control.Pulse: it kicks the
 * needle back while two rings flash, then lets the needle drift upward. It also counts down the
 * wait after the game ends. OnGUI shows a loading splash until the first mouse click, then a
 * button that toggles the optic type and moves target. Once fl_end_game is set, it draws the
 * results screen: digits cut from a font strip, star rewards and a Menu button.
 */
using UnityEngine;

public class GUI_game : MonoBehaviour {

	public Game_control script_control;
	public bool fl_download_window = true;
	public Texture TextureDownloadArc;
	public Texture TextureDownloadSim;
	public Texture TextureDownloadComplete;
	public Transform target;
	public Texture TextureEndGame;
	public Texture TextureFont;
	public Texture TextureStars;
	public Texture TextureFail;

	/// <summary>
	/// Position that target returns to when switching to type_optic 1; it is refreshed each time
	/// switching away from 1 moves target to the origin.
	/// </summary>
	public Vector3 start_optic_position; //original position

	/// <summary>
	/// Seconds into the current pulse cycle; reset to 0 once it passes script_control.Pulse.
	/// </summary>
	public float taim_pulse; // for fixed
	public Transform pulse_ring_1;
	public Transform pulse_ring_2;
	public Transform pulse_ind;
	
	public Transform green_zone;
	public Transform green_ring;
	/// <summary>
	/// Countdown that hides green_ring once it drops below 0; it only runs while the ring is
	/// visible, and this class never sets it.
	/// </summary>
	public float taim_green_ring;
	
	/// <summary>
	/// Needle angle in degrees about z, truncated to int each step and capped at 58.
	/// </summary>
	public int pulse_target;
	public Quaternion rotation;
	/// <summary>
	/// Lerp rate for the needle during the first half second of a cycle.
	/// </summary>
	public float speed_lerp;
	
	//AfterEnd
	public float taim_after_end = 7f;
	
	/// <summary>
	/// Texture coordinates of the current digit within TextureFont: one tenth of its width, full
	/// height.
	/// </summary>
	public Rect rect_offset;
	public Rect OffsetRect;
	public float temp;
	/// <summary>
	/// Loop counter shared by every number drawn in OnGUI.
	/// </summary>
	public int j;
	// Use this for initialization
	void Start () {
		script_control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");
		start_optic_position = target.transform.position;
		// Any nonzero bonus pref skips the 7-second wait before the Menu button appears.
		if(PlayerPrefs.GetInt("Bonus_donate_score")==0) taim_after_end = 7f;
		else taim_after_end = 0f;
	}
	
	void FixedUpdate () {


		
		// The wait only counts down after the game has ended, so the results screen starts with
		// the full wait.
		if(taim_after_end > 0 && script_control.fl_end_game == true) taim_after_end -= Time.fixedDeltaTime;

		taim_pulse += Time.fixedDeltaTime;		
		// Adds the elapsed cycle time times 4 and truncates toward zero, so the needle climbs
		// faster later in the cycle; e.g. at taim_pulse 0.6 it adds 2.4, so -59 becomes -56.
		pulse_target = (int)(pulse_target + (taim_pulse*4));

		if(pulse_target > 58)
			pulse_target = 58;

		// Points the green zone at Green_zone_number, using the same (0,180,z) frame as the
		// needle.
		green_zone.transform.rotation = Quaternion.Euler(0,180,script_control.Green_zone_number);
	
		// Phase 1 (0 to 0.2 s): the target is pinned at -50 every step, overriding the climb
		// above, and ring 1 is shown.
		if(taim_pulse > 0 && taim_pulse < 0.2f){
			speed_lerp = 6f;
			pulse_target = -50;
			pulse_ring_1.renderer.enabled = true;}
		else pulse_ring_1.renderer.enabled = false;

		// Phase 2 (0.25 to 0.5 s): a deeper kick to -59 at a faster lerp, with ring 2 shown.
		// Between 0.2 and 0.25 s neither ring shows, speed_lerp stays 6, and the target climbs
		// from -50.
		if(taim_pulse > 0.25f && taim_pulse < 0.5f){
			speed_lerp = 10f;
			pulse_target = -59;
			pulse_ring_2.renderer.enabled = true;}
		else {pulse_ring_2.renderer.enabled = false;
			if(taim_pulse >0.5f)speed_lerp = 2.5f;}



		if(green_ring.renderer.enabled == true){
			taim_green_ring -= Time.fixedDeltaTime;
			if(taim_green_ring < 0)
				green_ring.renderer.enabled = false;
		}
		

		// The reset comes after the phase checks, so the step that overruns Pulse still uses the
		// old phase. If Pulse is under 0.5, the later phases are cut short or never reached.
		if(taim_pulse > script_control.Pulse)
			taim_pulse = 0;
	
		rotation = Quaternion.Euler(0,180,pulse_target);

		// During the kick phases the needle eases toward the target; after 0.5 s it follows the
		// climbing target exactly.
		if(taim_pulse > 0.5f) pulse_ind.transform.rotation = rotation;
		else pulse_ind.transform.rotation = Quaternion.Lerp(pulse_ind.transform.rotation, rotation, Time.fixedDeltaTime * speed_lerp);
	
	}
	
	void OnGUI(){
		
		// Escape returns to the Menu scene from any screen.
		if(Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("Menu");

		// The first left click dismisses the splash; this check runs before drawing, so the splash
		// is not drawn in that pass.
		if(Input.GetMouseButtonDown(0) && fl_download_window == true) fl_download_window = false;
		
		if(fl_download_window == true){
		
			// The splash image is fitted to screen height at a 1.66 aspect and centred
			// horizontally; ArcadeMod 1 selects the arcade image.
			if(PlayerPrefs.GetInt("ArcadeMod")==1)
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.height*1.66f/2f,0,Screen.height*1.66f,Screen.height), TextureDownloadArc);
			else GUI.DrawTexture(new Rect(Screen.width/2 - Screen.height*1.66f/2f,0,Screen.height*1.66f,Screen.height), TextureDownloadSim);
			// Completion bar: 0.2 of screen height tall, four times as wide, centred horizontally
			// at 80% of the height.
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.height*0.2f*4/2f,Screen.height*0.8f,Screen.height*0.2f*4,Screen.height*0.2f), TextureDownloadComplete);
		}
		else {
		
			Rect optic_rect = new Rect();
			optic_rect.width = Screen.height * 0.2f;
			optic_rect.height = Screen.height  * 0.07f;    
			// The optic button is 0.2h by 0.07h, centred horizontally, with its centre at 5% of
			// screen height.
			optic_rect.x = Screen.width/2 - optic_rect.width * 0.5f;
			optic_rect.y = Screen.height  * 0.05f  - optic_rect.height  * 0.5f;
		
			string optic_name;
			// type_optic 1 labels the button Bino and any other value Scope; a click switches to
			// the other type.
			if(script_control.type_optic == 1) optic_name = "Bino";
			else optic_name = "Scope";
		
			// Clicks are ignored after the game ends, though the button is still drawn.
			if(GUI.Button(optic_rect, optic_name+"") && script_control.fl_end_game == false){
				if(script_control.type_optic == 1){
					// Saves the current target position so that switching back restores it, then
					// moves target to x=0, y=0 while keeping z.
					start_optic_position = target.transform.position;
					target.transform.position = new Vector3(0, 0, target.transform.position.z);
					script_control.type_optic = 0;
				}
				else{
					target.transform.position = start_optic_position;
					script_control.type_optic = 1;
				}
			}
		
			if(script_control.fl_end_game == true){			

				Rect rect = new Rect();
				// Results background, fitted to screen height at 16:9 and centred.
				rect.width = Screen.height * 1.7777f;
				rect.height = Screen.height * 1.0f;
				rect.x = Screen.width/2 - rect.width/2;
				rect.y = 0;
				GUI.DrawTexture(rect, TextureEndGame);
				
				Rect rect_num = new Rect();
				rect_num.width = Screen.height * 0.04f;
				// Each digit cell is 0.04h wide and 1.3 times as tall. The loops step x by 0.04h
				// before drawing, so the first digit lands 0.04h right of the starting x.
				rect_num.height = rect_num.width*1.3f;
				rect_num.x = Screen.width/2 - Screen.height * 0.02f;
				rect_num.y = Screen.height * 0.164f;
				
				int i;
				float shown_number = script_control.all_start_target - (script_control.count_simple_target + script_control.RPG_target);
				float font_offset_x;
				// Two-digit loop: i runs 1 then 0, drawing tens then units, so only the last two
				// digits of a number can appear.
				for (j = 1; j < 3; j++) {
					rect_num.x += Screen.height * 0.04f;
					i = 2 - j;
					font_offset_x = Mathf.Pow (10, i);
								
					{
						// (n - n % p)/p is the whole count of p in n; multiplying by 0.1 and
						// taking mod 1 leaves the digit at place p as a UV offset into the
						// ten-glyph strip. For example, 37 at p=1 gives 3.695, mod 1 = 0.695,
						// glyph 7; at p=10 it gives 0.295, glyph 3.
						font_offset_x = (shown_number - shown_number % font_offset_x) / font_offset_x;
						font_offset_x *= 0.1f;
						font_offset_x -= 0.005f;
						
						font_offset_x %= 1;
						// A zero digit that has higher digits wraps to 0.995 after the 0.005 shift
						// (30 at p=1 gives 2.995, then 0.995), so it is snapped to glyph 0.
						if (font_offset_x > 0.9f)
							font_offset_x = 0;
					}
							
							
							rect_offset = new Rect (font_offset_x, 0, 0.1f, 1);
							GUI.DrawTextureWithTexCoords (rect_num, TextureFont, rect_offset, true);
				}
				rect_num.x = Screen.width / 2 + Screen.height * 0.11f;
				rect_num.y = Screen.height * 0.164f;
				shown_number = script_control.all_start_target;
				for (j = 1; j < 3; j++) {
				rect_num.x += Screen.height * 0.04f;
				i = 2 - j;
				font_offset_x = Mathf.Pow (10, i);
				
				{
					font_offset_x = (shown_number - shown_number % font_offset_x) / font_offset_x;
					font_offset_x *= 0.1f;
					font_offset_x -= 0.005f;
					
					font_offset_x %= 1;
					if (font_offset_x > 0.9f)
						font_offset_x = 0;
				}
				
				
				rect_offset = new Rect (font_offset_x, 0, 0.1f, 1);
				GUI.DrawTextureWithTexCoords (rect_num, TextureFont, rect_offset, true);
				}
				// Second row: score on the left, and on the right all_start_target*10, the value
				// the three-star check compares against.
				rect_num.x = Screen.width/2 - Screen.height*0.02f;
				rect_num.y = Screen.height * 0.25f;
				shown_number = script_control.score;
				for (j = 1; j < 3; j++) {
				rect_num.x += Screen.height * 0.04f;
				i = 2 - j;
				font_offset_x = Mathf.Pow (10, i);
				
				{
					font_offset_x = (shown_number - shown_number % font_offset_x) / font_offset_x;
					font_offset_x *= 0.1f;
					font_offset_x -= 0.005f;
					
					font_offset_x %= 1;
					if (font_offset_x > 0.9f)
						font_offset_x = 0;
				}
				
				
				rect_offset = new Rect (font_offset_x, 0, 0.1f, 1);
				GUI.DrawTextureWithTexCoords (rect_num, TextureFont, rect_offset, true);
				}
				rect_num.x = Screen.width/2 + Screen.height * 0.11f;
				rect_num.y = Screen.height * 0.25f;
				shown_number = script_control.all_start_target*10;
				for (j = 1; j < 3; j++) {
				rect_num.x += Screen.height * 0.04f;
				i = 2 - j;
				font_offset_x = Mathf.Pow (10, i);
				
				{
					font_offset_x = (shown_number - shown_number % font_offset_x) / font_offset_x;
					font_offset_x *= 0.1f;
					font_offset_x -= 0.005f;
					
					font_offset_x %= 1;
					if (font_offset_x > 0.9f)
						font_offset_x = 0;
				}
				
				
				rect_offset = new Rect (font_offset_x, 0, 0.1f, 1);
				GUI.DrawTextureWithTexCoords (rect_num, TextureFont, rect_offset, true);
				}
				// The rows at 0.355, 0.465 and 0.571 of screen height show the one-, two- and
				// three-star score thresholds on the left, each beside all_start_target*10,
				// alongside the star rows drawn below.
				rect_num.x = Screen.width / 2 - Screen.height * 0.305f;
				rect_num.y = Screen.height * 0.355f;
				shown_number = script_control.all_start_target;
				for (j = 1; j < 3; j++) {
					rect_num.x += Screen.height * 0.04f;
					i = 2 - j;
					font_offset_x = Mathf.Pow (10, i);		
								
					{
						font_offset_x = (shown_number - shown_number % font_offset_x) / font_offset_x;
						font_offset_x *= 0.1f;
						font_offset_x -= 0.005f;
						
						font_offset_x %= 1;
						if (font_offset_x > 0.9f)
							font_offset_x = 0;
					}
							
							
							rect_offset = new Rect (font_offset_x, 0, 0.1f, 1);
							GUI.DrawTextureWithTexCoords (rect_num, TextureFont, rect_offset, true);
				}
				rect_num.x = Screen.width / 2 - Screen.height * 0.17f;
				rect_num.y = Screen.height * 0.355f;
				shown_number = script_control.all_start_target*10;
				for (j = 1; j < 3; j++) {
				rect_num.x += Screen.height * 0.04f;
				i = 2 - j;
				font_offset_x = Mathf.Pow (10, i);
				
				{
					font_offset_x = (shown_number - shown_number % font_offset_x) / font_offset_x;
					font_offset_x *= 0.1f;
					font_offset_x -= 0.005f;
					
					font_offset_x %= 1;
					if (font_offset_x > 0.9f)
						font_offset_x = 0;
				}
				
				
				rect_offset = new Rect (font_offset_x, 0, 0.1f, 1);
				GUI.DrawTextureWithTexCoords (rect_num, TextureFont, rect_offset, true);
				}
				rect_num.x = Screen.width/2 - Screen.height * 0.305f;
				rect_num.y = Screen.height * 0.465f;
				shown_number = script_control.all_start_target*8+2;
				for (j = 1; j < 3; j++) {
				rect_num.x += Screen.height * 0.04f;
				i = 2 - j;
				font_offset_x = Mathf.Pow (10, i);
				
				{
					font_offset_x = (shown_number - shown_number % font_offset_x) / font_offset_x;
					font_offset_x *= 0.1f;
					font_offset_x -= 0.005f;
					
					font_offset_x %= 1;
					if (font_offset_x > 0.9f)
						font_offset_x = 0;
				}
				
				
				rect_offset = new Rect (font_offset_x, 0, 0.1f, 1);
				GUI.DrawTextureWithTexCoords (rect_num, TextureFont, rect_offset, true);
				}
				rect_num.x = Screen.width/2 - Screen.height * 0.17f;
				rect_num.y = Screen.height*0.465f;
				shown_number = script_control.all_start_target*10;
				for (j = 1; j < 3; j++) {
				rect_num.x += Screen.height * 0.04f;
				i = 2 - j;
				font_offset_x = Mathf.Pow (10, i);
				
				{
					font_offset_x = (shown_number - shown_number % font_offset_x) / font_offset_x;
					font_offset_x *= 0.1f;
					font_offset_x -= 0.005f;
					
					font_offset_x %= 1;
					if (font_offset_x > 0.9f)
						font_offset_x = 0;
				}
				
				
				rect_offset = new Rect (font_offset_x, 0, 0.1f, 1);
				GUI.DrawTextureWithTexCoords (rect_num, TextureFont, rect_offset, true);
				}
				rect_num.x = Screen.width / 2 - Screen.height * 0.305f;
				rect_num.y = Screen.height * 0.571f;
				shown_number = script_control.all_start_target*10;
				for (j = 1; j < 3; j++) {
					rect_num.x += Screen.height * 0.04f;
					i = 2 - j;
					font_offset_x = Mathf.Pow (10, i);		
								
					{
						font_offset_x = (shown_number - shown_number % font_offset_x) / font_offset_x;
						font_offset_x *= 0.1f;
						font_offset_x -= 0.005f;
						
						font_offset_x %= 1;
						if (font_offset_x > 0.9f)
							font_offset_x = 0;
					}
							
							
							rect_offset = new Rect (font_offset_x, 0, 0.1f, 1);
							GUI.DrawTextureWithTexCoords (rect_num, TextureFont, rect_offset, true);
				}
				rect_num.x = Screen.width / 2 - Screen.height * 0.17f;
				rect_num.y = Screen.height * 0.571f;
				shown_number = script_control.all_start_target * 10;
				for (j = 1; j < 3; j++) {
					rect_num.x += Screen.height * 0.04f;
					i = 2 - j;
					font_offset_x = Mathf.Pow (10, i);
							
							
							{
								font_offset_x = (shown_number - shown_number % font_offset_x) / font_offset_x;
								font_offset_x *= 0.1f;
								font_offset_x -= 0.005f;
								
								font_offset_x %= 1;
								if (font_offset_x > 0.9f)
									font_offset_x = 0;
							}
							
							
							rect_offset = new Rect (font_offset_x, 0, 0.1f, 1);
							GUI.DrawTextureWithTexCoords (rect_num, TextureFont, rect_offset, true);
				}
				rect_num.x = Screen.width / 2 + Screen.height * 0.01f;
				rect_num.y = Screen.height * 0.674f;
			
				// On a loss, complexity is overwritten with 1 in the shared Game_control, so the
				// final score gets no multiplier.
				if (script_control.fl_victory == false)
						script_control.complexity = 1f;
						
				// Final score is score × 10 × complexity, times 1.2 with the bonus pref; e.g.
				// score 25 with complexity 1.5 and the bonus gives 450.
				shown_number = script_control.score*10*script_control.complexity;
				
				if(PlayerPrefs.GetInt("Bonus_donate_score")==1)
					shown_number *= 1.2f;
				
				if(PlayerPrefs.GetInt("ArcadeMod")==1)
					shown_number *=1f;
			
				// Four-digit loop from thousands to units; values of 10000 or more show only their
				// last four digits.
				for (j = 1; j < 5; j++) {
					rect_num.x += Screen.height * 0.04f;
					i = 4 - j;
					font_offset_x = Mathf.Pow (10, i);

					{
						font_offset_x = (shown_number - shown_number % font_offset_x) / font_offset_x;
						font_offset_x *= 0.1f;
						font_offset_x -= 0.005f;

						font_offset_x %= 1;
						if (font_offset_x > 0.9f)
							font_offset_x = 0;
					}


					rect_offset = new Rect (font_offset_x, 0, 0.1f, 1);
					GUI.DrawTextureWithTexCoords (rect_num, TextureFont, rect_offset, true);
				}
				// Stars are drawn only on victory, and each row is checked on its own. For
				// example, with all_start_target 5, a score of 45 fills the rows for 5 and 42 but
				// not the one for 50.
				if(script_control.fl_victory == true){
			
					// Reuses the background rect, resized to 0.11h squares.
					rect.width = Screen.height * 0.11f;
					rect.height =  rect.width;

					if(script_control.score >= script_control.all_start_target){
						rect.x = Screen.width/2 + Screen.height * 0.042f;
						rect.y = Screen.height * 0.323f;
						GUI.DrawTexture(rect, TextureStars);
					}
			
					if(script_control.score >= script_control.all_start_target*8+2){
						rect.x = Screen.width/2 + Screen.height * 0.042f;
						rect.y = Screen.height * 0.430f;
						GUI.DrawTexture(rect, TextureStars);
					
						rect.x = Screen.width/2 + Screen.height * 0.161f;
						rect.y = Screen.height * 0.430f;
						GUI.DrawTexture(rect, TextureStars);	
					}
				
					if(script_control.score >= script_control.all_start_target*10){
						rect.x = Screen.width/2 + Screen.height * 0.042f;
						rect.y = Screen.height * 0.535f;
						GUI.DrawTexture(rect, TextureStars);
					
						rect.x = Screen.width/2 + Screen.height * 0.161f;
						rect.y = Screen.height * 0.535f;
						GUI.DrawTexture(rect, TextureStars);	
					
						rect.x = Screen.width/2 + Screen.height * 0.280f;
						rect.y = Screen.height * 0.535f;
						GUI.DrawTexture(rect, TextureStars);		
					}
				}
				OffsetRect.width = Screen.height * 0.3f;
				OffsetRect.height = Screen.height  * 0.15f;    
				// Placed 0.825h left of centre, near the left edge of the 16:9 background.
				OffsetRect.x = Screen.width/2 - Screen.height*0.825f;
				OffsetRect.y = Screen.height * 0.01f;
			
				// While the wait runs, the button shows the rounded seconds left and does nothing
				// when clicked; afterwards it becomes a Menu button.
				if(taim_after_end > 0){
					if(GUI.Button(OffsetRect, "Wait..."+(Mathf.Round(taim_after_end)))){}	
				}
				else if(GUI.Button(OffsetRect, "Menu"+"")) Application.LoadLevel("Menu");	
			
				// The loss banner is 5.22 times as wide as it is tall, sits along the top, and is
				// offset by width/1.8, which puts it slightly left of centre.
				if(script_control.fl_victory == false){
					rect.height = Screen.height * 0.14f;
					rect.width = rect.height * 5.22f;
					rect.x = Screen.width/2 - rect.width/1.8f;
					rect.y = Screen.height * 0.01f;
					GUI.DrawTexture(rect, TextureFail);	
				}
			}
		}
	}
}
