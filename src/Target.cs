/*
 * Holds the MonoBehaviours of a shooting scene, and each one reaches the shared Game_control
 * component by looking up the object named "ScriptControl" in Start. Target_hit_control counts
 * hits on a target and, on the last one, adds score and reduces one of the target counters before
 * destroying itself. Target_parrent_control turns an object toward the main camera each frame.
 * Test_shot_control shows or hides its renderer by ArcadeMod and swaps button textures from
 * fl_test_shot_act, a flag that Touch_control toggles. Touch_control turns touches and mouse drags
 * into fire, item, joystick-aim and offset changes, while Wind_control varies Wind_speed over time
 * depending on the NextLevel value.
 */
using System;
using UnityEngine;

[Serializable]
public class Target_hit_control : MonoBehaviour
{
    public virtual void Start()
    {
        this.script_control = ((Game_control) GameObject.Find("ScriptControl").GetComponent("Game_control"));
        this.score_visual = ((New_Score) GameObject.Find("NewScore").GetComponent("New_Score"));
        this.hit_target = PlayerPrefs.GetInt("ArcadeMod") != 1 ? 1 : 1;
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Each call uses up one hit, and only the call that brings hit_target to exactly zero scores,
    /// so further calls in the same frame, before Destroy takes effect, push it below zero and add
    /// nothing. With hit_target at 1, the first call destroys the target.
    /// </summary>
    public virtual void hit(int score)
    {
        this.hit_target--;
        if (this.hit_target == 0)
        {
            this.script_control.score += score;
            // Only one of the two counters is reduced per destroyed target, chosen by Target_RPG.
            if (this.Target_RPG)
            {
                this.script_control.RPG_target--;
            }
            else
            {
                this.script_control.count_simple_target--;
            }
            // The score popup is started before Destroy; the popup lives on the separate NewScore
            // object, so removing this target does not stop it.
            this.score_visual.Score(score, 0.5f);
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public Game_control script_control;
    public New_Score score_visual;
    public int hit_target;
    public bool Target_RPG;
}
[Serializable]
public class Target_parrent_control : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // This runs every frame, so the object keeps its facing as the camera or the object moves.
        this.transform.LookAt(UnityEngine.Camera.mainCamera.transform);
    }
}
[Serializable]
public class Test_shot_control : MonoBehaviour
{
    public virtual void Start()
    {
        this.script_control = ((Game_control) GameObject.Find("ScriptControl").GetComponent("Game_control"));
        // The table and non-table variants are shown in opposite modes: table objects hide when
        // ArcadeMod is 1, and other objects hide when ArcadeMod is 0.
        if (this.table)
        {
            if (PlayerPrefs.GetInt("ArcadeMod") == 1)
            {
                this.renderer.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("ArcadeMod") == 0)
        {
            this.renderer.enabled = false;
        }
    }

    public virtual void Update()
    {
        if (!this.table)
        {
            if (this.script_control.fl_test_shot_act)
            {
                // Reading renderer.material gives this renderer its own material instance, so the
                // texture swap does not change other objects that share the material.
                this.renderer.material.mainTexture = this.textureTestShotButtonAct;
            }
            else
            {
                this.renderer.material.mainTexture = this.textureTestShotButton;
            }
        }
    }

    /// <summary>
    /// Sets the default for table; Unity's serialized inspector value is applied after construction
    /// and can replace it.
    /// </summary>
    public Test_shot_control ()
    {
        this.table = true;
    }

    public Game_control script_control;
    public Texture textureTestShotButton;
    public Texture textureTestShotButtonAct;
    public bool table;
}
[Serializable]
public class Touch_control : MonoBehaviour
{
    public virtual void Start()
    {
        this.script_control = ((Game_control) GameObject.Find("ScriptControl").GetComponent("Game_control"));
        // The joystick base is sized by screen height and centred at 20% of the width and 85% of
        // the height in GUI coordinates, whose origin is at the top left. On a 1920x1080 screen it
        // is 324 px wide at x = 384 - 162 = 222 and y = 918 - 162 = 756.
        this.JoyRoundRect.width = Screen.height * 0.3f;
        this.JoyRoundRect.height = this.JoyRoundRect.width;
        this.JoyRoundRect.x = (Screen.width * 0.2f) - (this.JoyRoundRect.width * 0.5f);
        this.JoyRoundRect.y = (Screen.height * 0.85f) - (this.JoyRoundRect.height * 0.5f);
        this.JoyTargetRect.width = Screen.height * 0.08f;
        this.JoyTargetRect.height = this.JoyTargetRect.width;
        // The joystick's rest point is the centre of the base; Update and OnGUI treat JoyCoord
        // equal to this point as "not dragging".
        this.JoyCoordStart.x = Screen.width * 0.2f;
        this.JoyCoordStart.y = Screen.height * 0.85f;
        this.JoyCoord.x = this.JoyCoordStart.x;
        this.JoyCoord.y = this.JoyCoordStart.y;
    }

    public virtual void Update()
    {
        // Touch input is read only when type_optic is 1. Touch positions use a bottom-left origin,
        // so each zone below is given as fractions measured from the bottom of the screen.
        if (this.script_control.type_optic == 1)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (Input.GetTouch(i).phase == TouchPhase.Began)
                {
                    // Fire zone: a new touch in the bottom 20% of the height and the right 18% of
                    // the width sets fl_fire.
                    if ((Input.GetTouch(i).position.y > (Screen.height * 0)) && (Input.GetTouch(i).position.y < (Screen.height * 0.2f)))
                    {
                        if ((Input.GetTouch(i).position.x > (Screen.width * 0.82f)) && (Input.GetTouch(i).position.x < (Screen.width * 1)))
                        {
                            this.script_control.fl_fire = 1;
                        }
                    }
                }
                // Joystick zone: a held touch in the bottom 40% and left half moves the knob and
                // records its index. A touch that slides out of the zone leaves the knob at its
                // last position inside the zone.
                if ((Input.GetTouch(i).phase == TouchPhase.Moved) || (Input.GetTouch(i).phase == TouchPhase.Stationary))
                {
                    if ((Input.GetTouch(i).position.y > (Screen.height * 0)) && (Input.GetTouch(i).position.y < (Screen.height * 0.4f)))
                    {
                        if ((Input.GetTouch(i).position.x > 0) && (Input.GetTouch(i).position.x < (Screen.width * 0.5f)))
                        {
                            this.NumberJoy = i;
                            this.JoyCoord.x = Input.GetTouch(i).position.x;
                            // The y value is flipped into GUI coordinates so that OnGUI can draw
                            // the knob at JoyCoord directly.
                            this.JoyCoord.y = Screen.height - Input.GetTouch(i).position.y;
                        }
                    }
                }
                if ((Input.GetTouch(i).phase == TouchPhase.Ended) || (Input.GetTouch(i).phase == TouchPhase.Canceled))
                {
                    // Compares the index in this frame's touch list with the index stored when the
                    // knob last moved, and puts the knob back at its rest point when that touch
                    // ends.
                    if (i == this.NumberJoy)
                    {
                        this.JoyCoord.x = this.JoyCoordStart.x;
                        this.JoyCoord.y = this.JoyCoordStart.y;
                    }
                }
                if (Input.GetTouch(i).phase == TouchPhase.Began)
                {
                    if ((Input.GetTouch(i).position.y > (Screen.height * 0.41f)) && (Input.GetTouch(i).position.y < (Screen.height * 0.57f)))
                    {
                        if ((Input.GetTouch(i).position.x > (Screen.width * 0.85f)) && (Input.GetTouch(i).position.x < (Screen.width * 1)))
                        {
                            // A Tablet item is used only when the stored count is positive and
                            // none is active; the count is decremented in PlayerPrefs at once, so
                            // it stays reduced across sessions.
                            if ((PlayerPrefs.GetInt("Tablet") > 0) && (this.script_control.fl_tablet_act == false))
                            {
                                PlayerPrefs.SetInt("Tablet", PlayerPrefs.GetInt("Tablet") - 1);
                                this.script_control.fl_tablet_act = true;
                            }
                        }
                    }
                }
                if (Input.GetTouch(i).phase == TouchPhase.Began)
                {
                    if ((Input.GetTouch(i).position.y > (Screen.height * 0.28f)) && (Input.GetTouch(i).position.y < (Screen.height * 0.41f)))
                    {
                        if ((Input.GetTouch(i).position.x > (Screen.width * 0.85f)) && (Input.GetTouch(i).position.x < (Screen.width * 1)))
                        {
                            // The Bullet zone sits just below the Tablet zone, at 28% to 41% of
                            // the height, and applies the same positive-count and not-active
                            // check.
                            if ((PlayerPrefs.GetInt("Bullet") > 0) && (this.script_control.fl_bullet_act == false))
                            {
                                PlayerPrefs.SetInt("Bullet", PlayerPrefs.GetInt("Bullet") - 1);
                                this.script_control.fl_bullet_act = true;
                            }
                        }
                    }
                }
                if (Input.GetTouch(i).phase == TouchPhase.Began)
                {
                    if ((Input.GetTouch(i).position.y > (Screen.height * 0.59f)) && (Input.GetTouch(i).position.y < (Screen.height * 0.8f)))
                    {
                        if ((Input.GetTouch(i).position.x > (Screen.width * 0.82f)) && (Input.GetTouch(i).position.x < (Screen.width * 1)))
                        {
                            // Toggles once per new touch, so holding the touch does not flip the
                            // flag back and forth.
                            if (this.script_control.fl_test_shot_act)
                            {
                                this.script_control.fl_test_shot_act = false;
                            }
                            else
                            {
                                this.script_control.fl_test_shot_act = true;
                            }
                        }
                    }
                }
            }
            if (!(this.JoyCoord == this.JoyCoordStart))
            {
                Vector3 position = this.target.position;
                // The offset from the rest point is cubed, which keeps its sign and makes small
                // deflections slow: a 100 px deflection moves 100^3 * 1.7e-5 = 17 units per
                // second. A finger to the right gives a negative difference, and subtracting its
                // cube moves the target right.
                position.x = this.target.position.x - ((((((this.JoyCoordStart.x - this.JoyCoord.x) * 
                        (this.JoyCoordStart.x - this.JoyCoord.x)) * 
                        (this.JoyCoordStart.x - this.JoyCoord.x)) * Time.deltaTime) * 1.7E-05f));
                this.target.position = position;
                position = this.target.position;
                // The difference is in flipped GUI y, so a finger above the rest point gives a
                // positive difference and raises the target.
                position.y = this.target.position.y + ((((((this.JoyCoordStart.y - this.JoyCoord.y) * 
                        (this.JoyCoordStart.y - this.JoyCoord.y)) * 
                        (this.JoyCoordStart.y - this.JoyCoord.y)) * Time.deltaTime) * 1.7E-05f));
                this.target.position = position;
                // Each axis is clamped on its own, which keeps the target inside x from -64 to 70
                // and y from -30 to 41.
                if (this.target.position.x < -64)
                {
                    position = this.target.position;
                    position.x = -64;
                    this.target.position = position;
                }
                if (this.target.position.x > 70)
                {
                    position = this.target.position;
                    position.x = 70;
                    this.target.position = position;
                }
                if (this.target.position.y < -30)
                {
                    position = this.target.position;
                    position.y = -30;
                    this.target.position = position;
                }
                if (this.target.position.y > 41)
                {
                    position = this.target.position;
                    position.y = 41;
                    this.target.position = position;
                }
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            // A press is acted on only on the first down while type_optic is 1. It stores the
            // press position and the current offset so that later frames can measure the drag from
            // these values.
            if ((this.flag_mouse_down == 0) && (this.script_control.type_optic == 1))
            {
                this.Coord.y = Input.mousePosition.y;
                this.Coord.x = Input.mousePosition.x;
                this.Coord_Camera.y = this.target.position.y;
                this.Coord_Camera.x = this.target.position.x;
                // The wind-offset zone is the right-middle area; the gravity zone below is near
                // the top centre. Their y ranges do not overlap, so a single press arms only one
                // of the two drags.
                if ((Input.mousePosition.y > (Screen.height * 0.23f)) && (Input.mousePosition.y < (Screen.height * 0.55f)))
                {
                    if ((Input.mousePosition.x > (Screen.width * 0.7f)) && (Input.mousePosition.x < (Screen.width * 0.92f)))
                    {
                        this.flag_wind_offset = 1;
                        this.start_offset = ((int) this.script_control.Offset);
                    }
                }
                if ((Input.mousePosition.y > (Screen.height * 0.69f)) && (Input.mousePosition.y < (Screen.height * 0.9f)))
                {
                    if ((Input.mousePosition.x > (Screen.width * 0.38f)) && (Input.mousePosition.x < (Screen.width * 0.64f)))
                    {
                        this.flag_grav_offset = 1;
                        this.start_offset = ((int) this.script_control.Offset_grav);
                    }
                }
                this.flag_mouse_down = 1;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            // The release clears every drag flag, so the offset keeps whatever value it reached
            // last.
            if (this.flag_mouse_down == 1)
            {
                this.flag_mouse_down = 0;
                this.flag_opt_control = 0;
                this.flag_wind_offset = 0;
                this.flag_grav_offset = 0;
            }
        }
        if (this.flag_wind_offset != 0)
        {
            // bias is the unsigned vertical drag distance in pixels, and the branch below supplies
            // the sign.
            if (Input.mousePosition.y > this.Coord.y)
            {
                this.bias = ((int) (Input.mousePosition.y - this.Coord.y));
            }
            else
            {
                this.bias = ((int) (this.Coord.y - Input.mousePosition.y));
            }
            if (Input.mousePosition.y > this.Coord.y)
            {
                // The drag changes the value in steps, always measured from start_offset and not
                // added up frame by frame. On a 1000 px tall screen, a drag of 120 px up exceeds
                // 100 and gives start_offset + 2. A drag of 50 px or less leaves Offset unchanged.
                if (this.bias > (Screen.height * 0.15f))
                {
                    this.script_control.Offset = this.start_offset + 3;
                }
                else
                {
                    if (this.bias > (Screen.height * 0.1f))
                    {
                        this.script_control.Offset = this.start_offset + 2;
                    }
                    else
                    {
                        if (this.bias > (Screen.height * 0.05f))
                        {
                            this.script_control.Offset = this.start_offset + 1;
                        }
                    }
                }
                // Only the upper bound is checked on upward drags and only the lower bound on
                // downward drags, which keeps Offset within -18 to 18.
                if (this.script_control.Offset > 18)
                {
                    this.script_control.Offset = 18;
                }
            }
            else
            {
                if (this.bias > (Screen.height * 0.15f))
                {
                    this.script_control.Offset = this.start_offset - 3;
                }
                else
                {
                    if (this.bias > (Screen.height * 0.1f))
                    {
                        this.script_control.Offset = this.start_offset - 2;
                    }
                    else
                    {
                        if (this.bias > (Screen.height * 0.05f))
                        {
                            this.script_control.Offset = this.start_offset - 1;
                        }
                    }
                }
                if (this.script_control.Offset < -18)
                {
                    this.script_control.Offset = -18;
                }
            }
        }
        if (this.flag_grav_offset != 0)
        {
            // The gravity offset uses a horizontal drag, and its thresholds scale with screen
            // width instead of height.
            if (Input.mousePosition.x > this.Coord.x)
            {
                this.bias = ((int) (Input.mousePosition.x - this.Coord.x));
            }
            else
            {
                this.bias = ((int) (this.Coord.x - Input.mousePosition.x));
            }
            if (Input.mousePosition.x > this.Coord.x)
            {
                if (this.bias > (Screen.width * 0.15f))
                {
                    this.script_control.Offset_grav = this.start_offset + 3;
                }
                else
                {
                    if (this.bias > (Screen.width * 0.1f))
                    {
                        this.script_control.Offset_grav = this.start_offset + 2;
                    }
                    else
                    {
                        if (this.bias > (Screen.width * 0.05f))
                        {
                            this.script_control.Offset_grav = this.start_offset + 1;
                        }
                    }
                }
                if (this.script_control.Offset_grav > 20)
                {
                    this.script_control.Offset_grav = 20;
                }
            }
            else
            {
                if (this.bias > (Screen.width * 0.15f))
                {
                    this.script_control.Offset_grav = this.start_offset - 3;
                }
                else
                {
                    if (this.bias > (Screen.width * 0.1f))
                    {
                        this.script_control.Offset_grav = this.start_offset - 2;
                    }
                    else
                    {
                        if (this.bias > (Screen.width * 0.05f))
                        {
                            this.script_control.Offset_grav = this.start_offset - 1;
                        }
                    }
                }
                // The gravity offset is limited to 0 to 20, unlike the wind offset, which can go
                // negative.
                if (this.script_control.Offset_grav < 0)
                {
                    this.script_control.Offset_grav = 0;
                }
            }
        }
    }

    public virtual void OnGUI()
    {
        // Drawing happens only in the touch aiming mode and before fl_end_game is set; the knob
        // rectangle is re-centred on JoyCoord every GUI pass.
        if ((this.script_control.type_optic == 1) && (this.script_control.fl_end_game == false))
        {
            GUI.DrawTexture(this.JoyRoundRect, this.TextureJoyRound);
            this.JoyTargetRect.x = this.JoyCoord.x - (this.JoyTargetRect.width * 0.5f);
            this.JoyTargetRect.y = this.JoyCoord.y - (this.JoyTargetRect.height * 0.5f);
            GUI.DrawTexture(this.JoyTargetRect, this.TextureJoyTarget);
        }
    }

    private int flag_mouse_down;
    private int flag_opt_control;
    private int flag_wind_offset;
    private int flag_grav_offset;
    /// <summary>
    /// bias and start_offset are shared by the wind and gravity drags; this works because a single
    /// press arms only one of them.
    /// </summary>
    private int bias;
    /// <summary>
    /// The offset is truncated to an int when it is stored, so any fraction is lost once a drag
    /// writes the value back.
    /// </summary>
    private int start_offset;
    public Game_control script_control;
    public Vector2 Coord;
    public Vector2 Coord_Camera;
    public Texture TextureJoyRound;
    public Texture TextureJoyTarget;
    public Rect JoyRoundRect;
    public Rect JoyTargetRect;
    public Vector2 JoyCoordStart;
    public Vector2 JoyCoord;
    public int NumberJoy;
    public Vector2 Coord2;
    public Transform target;
}
[Serializable]
public class Wind_control : MonoBehaviour
{
    public virtual void Start()
    {
        this.script_control = ((Game_control) GameObject.Find("ScriptControl").GetComponent("Game_control"));
        // The integer overload of Random.Range excludes the maximum, so the starting wind is one
        // of -3 to 3.
        this.script_control.Wind_speed = UnityEngine.Random.Range(-3, 4);
        if (this.script_control.Wind_speed > 0)
        {
            // naprav fixes the side the wind stays on for later changes: 1 for positive wind, and
            // 0 for zero or negative wind.
            this.naprav = 1;
        }
        else
        {
            this.naprav = 0;
        }
    }

    public virtual void Update()
    {
        // The timer runs in every level, but only cases 8 and 9 read it and reset it.
        this.taim_to_change += Time.deltaTime;
        switch (PlayerPrefs.GetInt("NextLevel"))
        {
            // NextLevel values 2 to 4 force calm wind every frame. Values not listed keep the wind
            // chosen in Start.
            case 2:
            case 3:
            case 4:
                {
                    this.script_control.Wind_speed = 0;
                    break;
                }

            case 8:
                {
                    // Once the elapsed time exceeds the hold time, the wind takes one random step
                    // of ±1 and stays on its side: naprav 0 limits it to -3 to 0, and naprav 1
                    // limits it to 0 to 3. For example, -1 with naprav 0 becomes -2 or 0.
                    if (this.taim_to_change > this.taim_change)
                    {
                        if (this.naprav == 0)
                        {
                            if (UnityEngine.Random.Range(0, 2) == 0)
                            {
                                this.script_control.Wind_speed = this.script_control.Wind_speed - 1;
                                if (this.script_control.Wind_speed < -3)
                                {
                                    this.script_control.Wind_speed = -3;
                                }
                            }
                            else
                            {
                                this.script_control.Wind_speed = this.script_control.Wind_speed + 1;
                                if (this.script_control.Wind_speed > 0)
                                {
                                    this.script_control.Wind_speed = 0;
                                }
                            }
                        }
                        else
                        {
                            if (UnityEngine.Random.Range(0, 2) == 0)
                            {
                                this.script_control.Wind_speed = this.script_control.Wind_speed + 1;
                                if (this.script_control.Wind_speed > 3)
                                {
                                    this.script_control.Wind_speed = 3;
                                }
                            }
                            else
                            {
                                this.script_control.Wind_speed = this.script_control.Wind_speed - 1;
                                if (this.script_control.Wind_speed < 0)
                                {
                                    this.script_control.Wind_speed = 0;
                                }
                            }
                        }
                        this.taim_to_change = 0;
                        // This is the integer overload, so the next hold is a whole number of
                        // seconds from 4 to 9, stored as a float.
                        this.taim_change = UnityEngine.Random.Range(4, 10);
                    }
                    break;
                }

            case 9:
                {
                    if (this.taim_to_change > this.taim_change)
                    {
                        // In this level the wind jumps to a new random strength on its side,
                        // instead of stepping.
                        if (this.naprav == 1)
                        {
                            this.script_control.Wind_speed = UnityEngine.Random.Range(0, 4);
                        }
                        else
                        {
                            this.script_control.Wind_speed = UnityEngine.Random.Range(0, -4);
                        }
                        this.taim_to_change = 0;
                        // The float overload gives a hold of 0.5 to 3 seconds, and calm wind is
                        // held 2 seconds longer.
                        this.taim_change = UnityEngine.Random.Range(0.5f, 3f);
                        if (this.script_control.Wind_speed == 0)
                        {
                            this.taim_change = this.taim_change + 2;
                        }
                    }
                    break;
                }
        }
    }

    public Game_control script_control;
    /// <summary>
    /// taim_to_change accumulates seconds since the last change and taim_change is the hold length;
    /// both are public, so inspector values set the first interval.
    /// </summary>
    public float taim_to_change;
    public float taim_change;
    public int naprav;
}
