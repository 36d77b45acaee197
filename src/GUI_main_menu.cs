/*
 * Runs a menu with three screens, built on Unity's immediate-mode GUI, and keeps all progress and
 * purchases in PlayerPrefs. Start seeds default keys on first run, counts earned stars into
 * level_score_arc and level_score_sim, and subscribes purchaseSucceeded to GoogleIAB, which later
 * writes bought unlocks back to PlayerPrefs. Update advances a press-hold timer and, once Item5 is
 * set, forces both star totals to 54. OnGUI picks the home screen, the level grid or the
 * weapon/item store from levelSelectMode and weaponSelectMode, rebuilds every rect from
 * Screen.width on each call, draws digits from a glyph strip and scrolls rows by vertical drag
 * through offset_level_texture. A chosen level is stored as "NextLevel" before the "level1" scene
 * is loaded.
 */
using UnityEngine;

[System.Serializable]
public class GUI_main_menu : MonoBehaviour
{
	/// <summary>
	/// Style for every button; each button passes string.Empty, so only the style and any given
	/// texture show, and the clickable area lies over textures drawn separately.
	/// </summary>
	public GUIStyle ButtonSkin;
	/// <summary>
	/// Together with weaponSelectMode this picks the screen OnGUI draws: level select is tested
	/// first, so it wins if both are true, and both false gives the home screen.
	/// </summary>
	private bool levelSelectMode;
	private bool weaponSelectMode;
	public Texture TextureDownloadArc;
	public Texture TextureDownloadSim;
	public Texture BlackTexture;
	public Texture TextureStars;
	public Texture TextureLevelBlocked;
	public Texture TextureLevel1;
	public Texture TextureLevel2;
	public Texture TextureLevel3;
	public Texture TextureLevel4;
	public Texture TextureLevel5;
	public Texture TextureLevel6;
	public Texture TextureLevel2G;
	public Texture TextureLevel3G;
	public Texture TextureLevel4G;
	public Texture TextureLevel5G;
	public Texture TextureLevel6G;
	public Texture TextureWeapon1;
	public Texture TextureWeapon2;
	public Texture TextureWeapon3;
	public Texture TextureWeapon4;
	public Texture TextureWeapon5;
	public Texture TextureWeapon6;
	public Texture TextureWeapon7;
	public Texture TextureWeapon8;
	public Texture TextureWeapon9;
	public Texture TextureEquipped;
	public Texture TexturePriceWeapon2;
	public Texture TexturePriceWeapon3;
	public Texture TexturePriceWeapon4;
	public Texture TexturePriceWeapon5;
	public Texture TexturePriceWeapon6;
	public Texture TexturePriceWeapon7;
	public Texture TexturePriceWeapon8;
	public Texture TexturePriceWeapon9;
	public Texture TextureBuyAct;
	public Texture TextureBuy;
	public Texture TextureItem1;
	public Texture TextureItem2;
	public Texture TextureItem3;
	public Texture TextureItem4;
	public Texture TextureItem5;
	public Texture TextureItem6;
	public Texture TextureItem7;
	public Texture TexturePriceItem1;
	public Texture TexturePriceItem2;
	public Texture TexturePriceItem3;
	public Texture TexturePriceItem4;
	public Texture TexturePriceItem5;
	public Texture TexturePriceItem6;
	public Texture TexturePriceItem7;
	public Texture TextureButton;
	public Texture TextureWeaponButton;
	public Texture TextureBgIndexMenuRect;
	public Texture TextureRed;
	public Texture TextureGreen;
	public Texture TextureFont;
	/// <summary>
	/// Row rects, recomputed on every OnGUI call, so values set in the inspector are overwritten;
	/// level select uses six rows and the store uses nine.
	/// </summary>
	public Rect Level1Rect;
	public Rect Level2Rect;
	public Rect Level3Rect;
	public Rect Level4Rect;
	public Rect Level5Rect;
	public Rect Level6Rect;
	public Rect Level7Rect;
	public Rect Level8Rect;
	public Rect Level9Rect;
	/// <summary>
	/// In level select these are three wave buttons per row (Wave1-3 on row one, Wave4-6 on row
	/// two, and so on); in the store each is the single price or equipped slot of its row.
	/// </summary>
	public Rect Wave1Rect;
	public Rect Wave2Rect;
	public Rect Wave3Rect;
	public Rect Wave4Rect;
	public Rect Wave5Rect;
	public Rect Wave6Rect;
	public Rect Wave7Rect;
	public Rect Wave8Rect;
	public Rect Wave9Rect;
	public Rect Wave10Rect;
	public Rect Wave11Rect;
	public Rect Wave12Rect;
	public Rect Wave13Rect;
	public Rect Wave14Rect;
	public Rect Wave15Rect;
	public Rect Wave16Rect;
	public Rect Wave17Rect;
	public Rect Wave18Rect;
	/// <summary>
	/// One rect per star key, index i-1 for key number i from 1 to 54; Start sets the sizes and
	/// OnGUI sets the positions.
	/// </summary>
	public Rect[] StarRect;
	public Rect MenuButtonStartRect;
	public Rect MenuButtonStoreRect;
	public Rect MenuButtonExitRect;
	public Rect MenuScore1Rect;
	public Rect MenuScore2Rect;
	public Rect ButtonRect;
	/// <summary>
	/// Only y is used: the mouse height recorded at the moment a press starts a drag.
	/// </summary>
	public Vector2 Coord;
	/// <summary>
	/// 1 while a left-button press seen by OnGUI is still held, 0 otherwise; it keeps a press from
	/// being recorded twice, since several OnGUI calls can happen in the same frame.
	/// </summary>
	public int flag_mouse_down;
	/// <summary>
	/// Seconds the current press has been held, advanced in Update; only the store resets it on
	/// press, and weapon rows ignore clicks held 0.3 s or longer so that ending a drag does not
	/// equip.
	/// </summary>
	public float taim_mouse_up;
	/// <summary>
	/// Vertical scroll of all rows in pixels; dragging only ever stores values below zero, and it
	/// returns to 0 only through the screen buttons.
	/// </summary>
	public int offset_level_texture;
	public int new_offset_level_texture;
	/// <summary>
	/// Loop counter kept as a field and shared by the star loops in Start and OnGUI.
	/// </summary>
	public int i;
	/// <summary>
	/// In the store, false shows the weapon list and true shows the item list.
	/// </summary>
	public bool item_mode;
	/// <summary>
	/// Number of Star keys (arcade) and StarSim keys equal to 1; the level grid unlocks rows at 4,
	/// 12, 22, 30 and 45, and the maximum is 54.
	/// </summary>
	public int level_score_arc;
	public int level_score_sim;
	public int money_output;
	/// <summary>
	/// Set by any wave button and never cleared here; while it is set, each level-select OnGUI call
	/// draws the loading image and calls LoadLevel again.
	/// </summary>
	public bool fl_load_level;

	public GUI_main_menu()
	{
		// 54 slots, matching the star keys numbered 1 to 54 that both loops read.
		StarRect = new Rect[54];
	}

	public virtual void Start()
	{
		// GetInt returns 0 for a missing key, so this block runs on the first launch or after the
		// prefs are cleared; setting NewGame to 1 stops it from running again.
		if (PlayerPrefs.GetInt("NewGame") == 0)
		{
			PlayerPrefs.SetInt("NewGame", 1);
			PlayerPrefs.SetInt("Bullet", 0);
			PlayerPrefs.SetInt("Tablet", 0);
			// A new game starts with 500 money and weapon 1, which is both owned and equipped
			// through CurWeapon.
			PlayerPrefs.SetInt("Money", 500);
			PlayerPrefs.SetInt("Bonus_donate_score", 0);
			PlayerPrefs.SetInt("ArcadeMod", 1);
			PlayerPrefs.SetInt("Weapon1", 1);
			PlayerPrefs.SetInt("Weapon2", 0);
			PlayerPrefs.SetInt("Weapon3", 0);
			PlayerPrefs.SetInt("Weapon4", 0);
			PlayerPrefs.SetInt("Weapon5", 0);
			PlayerPrefs.SetInt("Weapon6", 0);
			PlayerPrefs.SetInt("Weapon7", 0);
			PlayerPrefs.SetInt("Weapon8", 0);
			PlayerPrefs.SetInt("Weapon9", 0);
			PlayerPrefs.SetInt("Item1", 0);
			PlayerPrefs.SetInt("Item2", 0);
			PlayerPrefs.SetInt("Item3", 0);
			PlayerPrefs.SetInt("Item4", 0);
			PlayerPrefs.SetInt("Item5", 0);
			PlayerPrefs.SetInt("Item6", 0);
			PlayerPrefs.SetInt("Item7", 0);
			PlayerPrefs.SetInt("CurWeapon", 1);
			// Star keys that are not written here still read as 0 through GetInt's default, so the
			// counts below are unaffected.
			PlayerPrefs.SetInt("Star1", 0);
			PlayerPrefs.SetInt("Star2", 0);
			PlayerPrefs.SetInt("Star3", 0);
			PlayerPrefs.SetInt("Star4", 0);
			PlayerPrefs.SetInt("Star5", 0);
			PlayerPrefs.SetInt("Star6", 0);
			PlayerPrefs.SetInt("Star7", 0);
			PlayerPrefs.SetInt("Star8", 0);
			PlayerPrefs.SetInt("Star9", 0);
			PlayerPrefs.SetInt("Star10", 0);
			PlayerPrefs.SetInt("Star18", 0);
			PlayerPrefs.SetInt("Star19", 0);
			PlayerPrefs.SetInt("Star54", 0);
		}
		// Counts earned stars for both modes over keys 1 to 54; the counters start at 0 because
		// Start runs once for each instance.
		for (i = 1; i < 55; i++)
		{
			if (PlayerPrefs.GetInt("Star" + i) == 1)
			{
				level_score_arc++;
			}
			if (PlayerPrefs.GetInt("StarSim" + i) == 1)
			{
				level_score_sim++;
			}
		}
		// Stars are square, 2.5% of the screen width on each side; on a 1000-pixel-wide screen
		// that is 25 by 25.
		for (i = 1; i < 55; i++)
		{
			StarRect[i - 1].width = Screen.width * 0.025f;
			StarRect[i - 1].height = StarRect[i - 1].width;
		}
		// Billing is initialised here, before the store's purchaseProduct calls can be reached.
		GoogleIAB.init("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
		// A static handler, taken off before it is added, so that a reloaded menu does not count a
		// purchase twice.
		GoogleIAB.purchaseSucceededEvent -= purchaseSucceeded;
		GoogleIAB.purchaseSucceededEvent += purchaseSucceeded;
	}

	/// <summary>
	/// Static, so the -= in Start matches the same delegate whichever menu instance added it. Each
	/// known product ID sets its item flag, which also swaps the store's buy button for a bought
	/// image; any other ID changes nothing.
	/// </summary>
	static void purchaseSucceeded(string product)
	{
		if (product == "sniper.sniper_pack")
		{
			PlayerPrefs.SetInt("Item3", 1);
			// Besides the item flag this pack sets Bonus_donate_score, which this class only
			// writes and never reads.
			PlayerPrefs.SetInt("Bonus_donate_score", 1);
		}
		else if (product == "sniper.1000000wp")
		{
			PlayerPrefs.SetInt("Item4", 1);
			// Adds to the saved balance, e.g. 500 becomes 1,000,500, which still fits the
			// seven-digit money display.
			PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 1000000);
		}
		else if (product == "sniper.all_level")
		{
			// Item5 has no direct effect here; Update turns it into full star totals every frame.
			PlayerPrefs.SetInt("Item5", 1);
		}
	}

	/// <summary>
	/// Runs once per frame, unlike OnGUI, so the hold timer grows with real time instead of with
	/// the number of GUI events.
	/// </summary>
	public virtual void Update()
	{
		if (flag_mouse_down == 1)
		{
			taim_mouse_up += Time.deltaTime;
		}
		if (PlayerPrefs.GetInt("Item5") == 1)
		{
			// 54 is above the highest unlock threshold of 45, so every level row opens; this
			// overwrites the counts from Start on every frame.
			level_score_arc = 54;
			level_score_sim = 54;
		}
	}

	/// <summary>
	/// Unity can call this several times per frame, once for each GUI event; GUI.Button reports a
	/// click only on its input event, so every rect is rebuilt on every call to stay in step with
	/// the screen size.
	/// </summary>
	public virtual void OnGUI()
	{
		Rect uvRect;
		float font_offset_x;

		if (levelSelectMode)
		{
			// Rows are 80% of the screen wide and a quarter of that high, and row k (from 0) sits
			// at offset + k × height; e.g. 1000 wide gives 800 × 200 rows with row 3 at offset +
			// 600.
			Level1Rect.width = Screen.width * 0.8f;
			Level1Rect.height = Level1Rect.width / 4;
			Level1Rect.x = 0;
			Level1Rect.y = offset_level_texture + 0;
			Level2Rect.width = Screen.width * 0.8f;
			Level2Rect.height = Level1Rect.width / 4;
			Level2Rect.x = 0;
			Level2Rect.y = offset_level_texture + 1 * Level2Rect.height;
			Level3Rect.width = Screen.width * 0.8f;
			Level3Rect.height = Level1Rect.width / 4;
			Level3Rect.x = 0;
			Level3Rect.y = offset_level_texture + 2 * Level2Rect.height;
			Level4Rect.width = Screen.width * 0.8f;
			Level4Rect.height = Level1Rect.width / 4;
			Level4Rect.x = 0;
			Level4Rect.y = offset_level_texture + 3 * Level2Rect.height;
			Level5Rect.width = Screen.width * 0.8f;
			Level5Rect.height = Level1Rect.width / 4;
			Level5Rect.x = 0;
			Level5Rect.y = offset_level_texture + 4 * Level2Rect.height;
			Level6Rect.width = Screen.width * 0.8f;
			Level6Rect.height = Level1Rect.width / 4;
			Level6Rect.x = 0;
			Level6Rect.y = offset_level_texture + 5 * Level2Rect.height;
			// Wave buttons are 16% of the row wide and 64% high, 22% below the row's top, and
			// start at 45.5%, 63.6% and 81.8% of its width; for an 800-pixel row that is x = 364,
			// 508.8 and 654.4, each 128 wide.
			Wave1Rect.width = Level1Rect.width * 0.16f;
			Wave1Rect.height = Level1Rect.height * 0.64f;
			Wave1Rect.x = Level1Rect.width - Level1Rect.width * 0.545f;
			Wave1Rect.y = Level1Rect.y + Level1Rect.height * 0.22f;
			Wave2Rect.width = Wave1Rect.width;
			Wave2Rect.height = Wave1Rect.height;
			Wave2Rect.x = Level1Rect.width - Level1Rect.width * 0.364f;
			Wave2Rect.y = Wave1Rect.y;
			Wave3Rect.width = Wave1Rect.width;
			Wave3Rect.height = Wave1Rect.height;
			Wave3Rect.x = Level1Rect.width - Level1Rect.width * 0.182f;
			Wave3Rect.y = Wave1Rect.y;

			Wave4Rect.width = Level2Rect.width * 0.16f;
			Wave4Rect.height = Level2Rect.height * 0.64f;
			Wave4Rect.x = Level2Rect.width - Level2Rect.width * 0.545f;
			Wave4Rect.y = Level2Rect.y + Level2Rect.height * 0.22f;
			Wave5Rect.width = Wave4Rect.width;
			Wave5Rect.height = Wave1Rect.height;
			Wave5Rect.x = Level2Rect.width - Level2Rect.width * 0.364f;
			Wave5Rect.y = Wave4Rect.y;
			Wave6Rect.width = Wave4Rect.width;
			Wave6Rect.height = Wave1Rect.height;
			Wave6Rect.x = Level2Rect.width - Level2Rect.width * 0.182f;
			Wave6Rect.y = Wave4Rect.y;

			Wave7Rect.width = Level3Rect.width * 0.16f;
			Wave7Rect.height = Level3Rect.height * 0.64f;
			Wave7Rect.x = Level3Rect.width - Level3Rect.width * 0.545f;
			Wave7Rect.y = Level3Rect.y + Level3Rect.height * 0.22f;
			Wave8Rect.width = Wave7Rect.width;
			Wave8Rect.height = Wave1Rect.height;
			Wave8Rect.x = Level3Rect.width - Level3Rect.width * 0.364f;
			Wave8Rect.y = Wave7Rect.y;
			Wave9Rect.width = Wave7Rect.width;
			Wave9Rect.height = Wave1Rect.height;
			Wave9Rect.x = Level3Rect.width - Level3Rect.width * 0.182f;
			Wave9Rect.y = Wave7Rect.y;

			Wave10Rect.width = Level4Rect.width * 0.16f;
			Wave10Rect.height = Level4Rect.height * 0.64f;
			Wave10Rect.x = Level4Rect.width - Level4Rect.width * 0.545f;
			Wave10Rect.y = Level4Rect.y + Level4Rect.height * 0.22f;
			Wave11Rect.width = Wave10Rect.width;
			Wave11Rect.height = Wave1Rect.height;
			Wave11Rect.x = Level4Rect.width - Level4Rect.width * 0.364f;
			Wave11Rect.y = Wave10Rect.y;
			Wave12Rect.width = Wave10Rect.width;
			Wave12Rect.height = Wave1Rect.height;
			Wave12Rect.x = Level4Rect.width - Level4Rect.width * 0.182f;
			Wave12Rect.y = Wave10Rect.y;

			Wave13Rect.width = Level5Rect.width * 0.16f;
			Wave13Rect.height = Level5Rect.height * 0.64f;
			Wave13Rect.x = Level5Rect.width - Level5Rect.width * 0.545f;
			Wave13Rect.y = Level5Rect.y + Level5Rect.height * 0.22f;
			Wave14Rect.width = Wave13Rect.width;
			Wave14Rect.height = Wave1Rect.height;
			Wave14Rect.x = Level5Rect.width - Level5Rect.width * 0.364f;
			Wave14Rect.y = Wave13Rect.y;
			Wave15Rect.width = Wave13Rect.width;
			Wave15Rect.height = Wave1Rect.height;
			Wave15Rect.x = Level5Rect.width - Level5Rect.width * 0.182f;
			Wave15Rect.y = Wave13Rect.y;

			Wave16Rect.width = Level6Rect.width * 0.16f;
			Wave16Rect.height = Level6Rect.height * 0.64f;
			Wave16Rect.x = Level6Rect.width - Level6Rect.width * 0.545f;
			Wave16Rect.y = Level6Rect.y + Level6Rect.height * 0.22f;
			Wave17Rect.width = Wave1Rect.width;
			Wave17Rect.height = Wave1Rect.height;
			Wave17Rect.x = Level6Rect.width - Level6Rect.width * 0.364f;
			Wave17Rect.y = Wave16Rect.y;
			Wave18Rect.width = Wave1Rect.width;
			Wave18Rect.height = Wave1Rect.height;
			Wave18Rect.x = Level6Rect.width - Level6Rect.width * 0.182f;
			Wave18Rect.y = Wave16Rect.y;
			// Side panel in the right 20% of the screen, four times as high as it is wide.
			ButtonRect.width = Screen.width * 0.2f;
			ButtonRect.height = ButtonRect.width * 4;
			ButtonRect.x = Level1Rect.width;
			ButtonRect.y = 0;
			// Row one is always open; each wave button stores its own number (1 to 18) as
			// NextLevel.
			GUI.DrawTexture(Level1Rect, TextureLevel1);
			if (GUI.Button(Wave1Rect, string.Empty, ButtonSkin))
			{
				PlayerPrefs.SetInt("NextLevel", 1);
				fl_load_level = true;
			}
			if (GUI.Button(Wave2Rect, string.Empty, ButtonSkin))
			{
				PlayerPrefs.SetInt("NextLevel", 2);
				fl_load_level = true;
			}
			if (GUI.Button(Wave3Rect, string.Empty, ButtonSkin))
			{
				PlayerPrefs.SetInt("NextLevel", 3);
				fl_load_level = true;
			}
			// A later row opens when either mode's star total reaches its threshold; a locked row
			// draws its grey texture and no buttons.
			if (level_score_arc >= 4 || level_score_sim >= 4)
			{
				GUI.DrawTexture(Level2Rect, TextureLevel2);
				if (GUI.Button(Wave4Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 4);
					fl_load_level = true;
				}
				if (GUI.Button(Wave5Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 5);
					fl_load_level = true;
				}
				if (GUI.Button(Wave6Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 6);
					fl_load_level = true;
				}
			}
			else
			{
				GUI.DrawTexture(Level2Rect, TextureLevel2G);
			}
			if (level_score_arc >= 12 || level_score_sim >= 12)
			{
				GUI.DrawTexture(Level3Rect, TextureLevel3);
				if (GUI.Button(Wave7Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 7);
					fl_load_level = true;
				}
				if (GUI.Button(Wave8Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 8);
					fl_load_level = true;
				}
				if (GUI.Button(Wave9Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 9);
					fl_load_level = true;
				}
			}
			else
			{
				GUI.DrawTexture(Level3Rect, TextureLevel3G);
			}
			if (level_score_arc >= 22 || level_score_sim >= 22)
			{
				GUI.DrawTexture(Level4Rect, TextureLevel4);
				if (GUI.Button(Wave10Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 10);
					fl_load_level = true;
				}
				if (GUI.Button(Wave11Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 11);
					fl_load_level = true;
				}
				if (GUI.Button(Wave12Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 12);
					fl_load_level = true;
				}
			}
			else
			{
				GUI.DrawTexture(Level4Rect, TextureLevel4G);
			}
			if (level_score_arc >= 30 || level_score_sim >= 30)
			{
				GUI.DrawTexture(Level5Rect, TextureLevel5);
				if (GUI.Button(Wave13Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 13);
					fl_load_level = true;
				}
				if (GUI.Button(Wave14Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 14);
					fl_load_level = true;
				}
				if (GUI.Button(Wave15Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 15);
					fl_load_level = true;
				}
			}
			else
			{
				GUI.DrawTexture(Level5Rect, TextureLevel5G);
			}
			if (level_score_arc >= 45 || level_score_sim >= 45)
			{
				GUI.DrawTexture(Level6Rect, TextureLevel6);
				if (GUI.Button(Wave16Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 16);
					fl_load_level = true;
				}
				if (GUI.Button(Wave17Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 17);
					fl_load_level = true;
				}
				if (GUI.Button(Wave18Rect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("NextLevel", 18);
					fl_load_level = true;
				}
			}
			else
			{
				GUI.DrawTexture(Level6Rect, TextureLevel6G);
			}
			// Checked after all wave buttons, so a click loads in the same call; stars, side
			// buttons and scrolling are skipped from then on.
			if (fl_load_level)
			{
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BlackTexture);
				if (PlayerPrefs.GetInt("ArcadeMod") == 1)
				{
					// The loading image is 1.66 times the screen height wide and centred across;
					// on 1280 × 720 it is 1195.2 wide at x = 42.4.
					GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.height * 1.66f / 2, 0, Screen.height * 1.66f, Screen.height), TextureDownloadArc);
				}
				else
				{
					GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.height * 1.66f / 2, 0, Screen.height * 1.66f, Screen.height), TextureDownloadSim);
				}
				// Every wave loads the same scene, so the chosen wave reaches it only through the
				// NextLevel key.
				Application.LoadLevel("level1");
			}
			else
			{
				// Draws the stars of the current mode, nine per row and three per wave, using the
				// Star or StarSim prefix.
				for (i = 1; i < 55; i++)
				{
					if (PlayerPrefs.GetInt("ArcadeMod") == 1)
					{
						if (PlayerPrefs.GetInt("Star" + i) == 1)
						{
							// The position in the row comes from i % 9: i = 1, 2, 3 give x at 48%,
							// 52% and 56% of the row width, i = 4, 5, 6 give 66%, 70% and 74%, i =
							// 7, 8 give 84.5% and 88.5%, and a multiple of 9 gives 92.5%.
							if (i % 9 == 0)
							{
								StarRect[i - 1].x = Level1Rect.width - Level1Rect.width * 0.075f;
							}
							else if (i % 9 <= 3)
							{
								StarRect[i - 1].x = Level1Rect.width - Level1Rect.width * (0.52f - 0.04f * (i % 9 - 1));
							}
							else if (i % 9 <= 6)
							{
								StarRect[i - 1].x = Level1Rect.width - Level1Rect.width * (0.46f - 0.04f * (i % 9 - 1));
							}
							else if (i % 9 <= 9)
							{
								StarRect[i - 1].x = Level1Rect.width - Level1Rect.width * (0.395f - 0.04f * (i % 9 - 1));
							}
							// The row index is i / 9 − 1 for multiples of 9 and floor(i / 9)
							// otherwise, so i = 9 stays on row 0 and i = 10 starts row 1; the star
							// then sits 64.9% of a row below that row's top.
							if (i % 9 == 0)
							{
								StarRect[i - 1].y = offset_level_texture + Level1Rect.height * ((i - i % 9) / 9 - 1) + Level1Rect.height * 0.649f;
							}
							else
							{
								StarRect[i - 1].y = offset_level_texture + Level1Rect.height * ((i - i % 9) / 9) + Level1Rect.height * 0.649f;
							}
							GUI.DrawTexture(StarRect[i - 1], TextureStars);
						}
					}
					else
					{
						if (PlayerPrefs.GetInt("StarSim" + i) == 1)
						{
							if (i % 9 == 0)
							{
								StarRect[i - 1].x = Level1Rect.width - Level1Rect.width * 0.075f;
							}
							else if (i % 9 <= 3)
							{
								StarRect[i - 1].x = Level1Rect.width - Level1Rect.width * (0.52f - 0.04f * (i % 9 - 1));
							}
							else if (i % 9 <= 6)
							{
								StarRect[i - 1].x = Level1Rect.width - Level1Rect.width * (0.46f - 0.04f * (i % 9 - 1));
							}
							else if (i % 9 <= 9)
							{
								StarRect[i - 1].x = Level1Rect.width - Level1Rect.width * (0.395f - 0.04f * (i % 9 - 1));
							}
							if (i % 9 == 0)
							{
								StarRect[i - 1].y = offset_level_texture + Level1Rect.height * ((i - i % 9) / 9 - 1) + Level1Rect.height * 0.649f;
							}
							else
							{
								StarRect[i - 1].y = offset_level_texture + Level1Rect.height * ((i - i % 9) / 9) + Level1Rect.height * 0.649f;
							}
							GUI.DrawTexture(StarRect[i - 1], TextureStars);
						}
					}
				}
				GUI.DrawTexture(ButtonRect, TextureButton);
				// Exit goes back home; on this screen the Start and Store rects set the mode
				// instead (ArcadeMod 1 or 0), and their y is measured from the screen width, not
				// its height.
				MenuButtonExitRect.width = Screen.width * 0.2f;
				MenuButtonExitRect.height = MenuButtonExitRect.width * 0.5f;
				MenuButtonExitRect.x = Screen.width * 0.8f;
				MenuButtonExitRect.y = Screen.height * 0.01f;
				MenuButtonStartRect.width = Screen.width * 0.2f;
				MenuButtonStartRect.height = MenuButtonStartRect.width * 0.5f;
				MenuButtonStartRect.x = Screen.width * 0.8f;
				MenuButtonStartRect.y = Screen.width * 0.2f;
				MenuButtonStoreRect.width = Screen.width * 0.2f;
				MenuButtonStoreRect.height = MenuButtonStoreRect.width * 0.5f;
				MenuButtonStoreRect.x = Screen.width * 0.8f;
				MenuButtonStoreRect.y = Screen.width * 0.3f;
				if (GUI.Button(MenuButtonExitRect, string.Empty, ButtonSkin))
				{
					levelSelectMode = false;
				}
				if (GUI.Button(MenuButtonStartRect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("ArcadeMod", 1);
				}
				if (GUI.Button(MenuButtonStoreRect, string.Empty, ButtonSkin))
				{
					PlayerPrefs.SetInt("ArcadeMod", 0);
				}
				// The green marker sits beside the upper mode button when arcade is on, and the
				// red one beside the lower button otherwise.
				if (PlayerPrefs.GetInt("ArcadeMod") == 1)
				{
					GUI.Label(new Rect(Screen.width * 0.965f, Screen.width * 0.265f, Screen.width * 0.01f, Screen.width * 0.03f), TextureGreen);
				}
				else
				{
					GUI.Label(new Rect(Screen.width * 0.965f, Screen.width * 0.37f, Screen.width * 0.01f, Screen.width * 0.03f), TextureRed);
				}
				// Totals are at most 54, so two digits are enough; they are drawn as two glyph
				// cells side by side.
				MenuScore1Rect.width = Screen.width * 0.03f;
				MenuScore1Rect.height = MenuScore1Rect.width * 1.3f;
				MenuScore1Rect.x = Screen.width * 0.87f;
				MenuScore1Rect.y = Screen.width * 0.53f;
				MenuScore2Rect.width = Screen.width * 0.03f;
				MenuScore2Rect.height = MenuScore2Rect.width * 1.3f;
				MenuScore2Rect.x = Screen.width * 0.9f;
				MenuScore2Rect.y = Screen.width * 0.53f;
				if (PlayerPrefs.GetInt("ArcadeMod") == 1)
				{
					// TextureFont is read as a strip of ten glyphs, each 0.1 of the texture wide;
					// digit d starts at u = d × 0.1 minus a small shift, so a total of 27 gives u
					// = 0.195 for the 2 and u = 0.697 for the 7.
					font_offset_x = ((level_score_arc - level_score_arc % 10) / 10) * 0.1f - 0.005f;
				}
				else
				{
					font_offset_x = ((level_score_sim - level_score_sim % 10) / 10) * 0.1f - 0.005f;
				}
				uvRect = new Rect(font_offset_x, 0, 0.1f, 1);
				GUI.DrawTextureWithTexCoords(MenuScore1Rect, TextureFont, uvRect, true);
				if (PlayerPrefs.GetInt("ArcadeMod") == 1)
				{
					font_offset_x = ((level_score_arc % 10)) * 0.1f - 0.003f;
				}
				else
				{
					font_offset_x = ((level_score_sim % 10)) * 0.1f - 0.003f;
				}
				uvRect = new Rect(font_offset_x, 0, 0.1f, 1);
				GUI.DrawTextureWithTexCoords(MenuScore2Rect, TextureFont, uvRect, true);
				// A new press records the mouse height once; the flag keeps later OnGUI calls in
				// the same frame from moving the start point.
				if (Input.GetMouseButtonDown(0) && flag_mouse_down == 0)
				{
					Coord.y = Input.mousePosition.y;
					flag_mouse_down = 1;
				}
				if (flag_mouse_down == 1)
				{
					// Every call while held adds (start y − current y) / 30, so the list keeps
					// moving while the pointer stays away from its start; mouse y grows upward, so
					// dragging up by 60 pixels lowers the offset by 2 per call, and the int cast
					// truncates the sum toward zero.
					new_offset_level_texture = (int)(offset_level_texture + (Coord.y - Input.mousePosition.y) / 30);
					// A new value is taken only if it is below zero and above −(Level6Rect.y + 6 ×
					// row height); e.g. 1000 wide at offset −100 gives Level6Rect.y = 900 and a
					// limit of −2100.
					if (new_offset_level_texture < 0 && !(new_offset_level_texture <= ((Level6Rect.y + Level6Rect.height * 6) * -1)))
					{
						offset_level_texture = new_offset_level_texture;
					}
				}
				// Release ends the drag, so the next press records a new start point.
				if (Input.GetMouseButtonUp(0) && flag_mouse_down == 1)
				{
					flag_mouse_down = 0;
				}
			}
		}
		else if (weaponSelectMode)
		{
			// Same row layout as the level grid, but with nine rows for the nine weapons.
			Level1Rect.width = Screen.width * 0.8f;
			Level1Rect.height = Level1Rect.width / 4;
			Level1Rect.x = 0;
			Level1Rect.y = offset_level_texture + 0;
			Level2Rect.width = Screen.width * 0.8f;
			Level2Rect.height = Level1Rect.width / 4;
			Level2Rect.x = 0;
			Level2Rect.y = offset_level_texture + 1 * Level2Rect.height;
			Level3Rect.width = Screen.width * 0.8f;
			Level3Rect.height = Level1Rect.width / 4;
			Level3Rect.x = 0;
			Level3Rect.y = offset_level_texture + 2 * Level2Rect.height;
			Level4Rect.width = Screen.width * 0.8f;
			Level4Rect.height = Level1Rect.width / 4;
			Level4Rect.x = 0;
			Level4Rect.y = offset_level_texture + 3 * Level2Rect.height;
			Level5Rect.width = Screen.width * 0.8f;
			Level5Rect.height = Level1Rect.width / 4;
			Level5Rect.x = 0;
			Level5Rect.y = offset_level_texture + 4 * Level2Rect.height;
			Level6Rect.width = Screen.width * 0.8f;
			Level6Rect.height = Level1Rect.width / 4;
			Level6Rect.x = 0;
			Level6Rect.y = offset_level_texture + 5 * Level2Rect.height;
			Level7Rect.width = Screen.width * 0.8f;
			Level7Rect.height = Level1Rect.width / 4;
			Level7Rect.x = 0;
			Level7Rect.y = offset_level_texture + 6 * Level2Rect.height;
			Level8Rect.width = Screen.width * 0.8f;
			Level8Rect.height = Level1Rect.width / 4;
			Level8Rect.x = 0;
			Level8Rect.y = offset_level_texture + 7 * Level2Rect.height;
			Level9Rect.width = Screen.width * 0.8f;
			Level9Rect.height = Level1Rect.width / 4;
			Level9Rect.x = 0;
			Level9Rect.y = offset_level_texture + 8 * Level2Rect.height;
			// Each row has one slot, a quarter of the row's width and height, at 72% across and
			// 70% down; an 800 × 200 row gets a 200 × 50 slot at x = 576, y = row + 140.
			Wave1Rect.width = Level1Rect.width * 0.25f;
			Wave1Rect.height = Level1Rect.height * 0.25f;
			Wave1Rect.x = Level1Rect.width - Level1Rect.width * 0.28f;
			Wave1Rect.y = Level1Rect.y + Level1Rect.height * 0.7f;

			Wave2Rect.width = Wave1Rect.width;
			Wave2Rect.height = Wave1Rect.height;
			Wave2Rect.x = Level2Rect.width - Level2Rect.width * 0.28f;
			Wave2Rect.y = Level2Rect.y + Level2Rect.height * 0.7f;

			Wave3Rect.width = Wave1Rect.width;
			Wave3Rect.height = Wave1Rect.height;
			Wave3Rect.x = Level3Rect.width - Level3Rect.width * 0.28f;
			Wave3Rect.y = Level3Rect.y + Level3Rect.height * 0.7f;

			Wave4Rect.width = Wave1Rect.width;
			Wave4Rect.height = Wave1Rect.height;
			Wave4Rect.x = Level4Rect.width - Level4Rect.width * 0.28f;
			Wave4Rect.y = Level4Rect.y + Level4Rect.height * 0.7f;

			Wave5Rect.width = Wave4Rect.width;
			Wave5Rect.height = Wave1Rect.height;
			Wave5Rect.x = Level5Rect.width - Level5Rect.width * 0.28f;
			Wave5Rect.y = Level5Rect.y + Level5Rect.height * 0.7f;

			Wave6Rect.width = Wave4Rect.width;
			Wave6Rect.height = Wave1Rect.height;
			Wave6Rect.x = Level6Rect.width - Level6Rect.width * 0.28f;
			Wave6Rect.y = Level6Rect.y + Level6Rect.height * 0.7f;

			Wave7Rect.width = Wave1Rect.width;
			Wave7Rect.height = Wave1Rect.height;
			Wave7Rect.x = Level7Rect.width - Level7Rect.width * 0.28f;
			Wave7Rect.y = Level7Rect.y + Level7Rect.height * 0.7f;

			Wave8Rect.width = Wave7Rect.width;
			Wave8Rect.height = Wave1Rect.height;
			Wave8Rect.x = Level8Rect.width - Level8Rect.width * 0.28f;
			Wave8Rect.y = Level8Rect.y + Level8Rect.height * 0.7f;

			Wave9Rect.width = Wave7Rect.width;
			Wave9Rect.height = Wave1Rect.height;
			Wave9Rect.x = Level9Rect.width - Level9Rect.width * 0.28f;
			Wave9Rect.y = Level9Rect.y + Level9Rect.height * 0.7f;
			ButtonRect.width = Screen.width * 0.2f;
			ButtonRect.height = ButtonRect.width * 4;
			ButtonRect.x = Level1Rect.width;
			ButtonRect.y = 0;
			// Each owned weapon's row is an invisible button drawn before its texture; a click
			// equips that weapon only if the press was held under 0.3 s, so a drag that ends on a
			// row does not change CurWeapon.
			if (item_mode == false)
			{
				if (PlayerPrefs.GetInt("Weapon1") == 1)
				{
					if (GUI.Button(Level1Rect, string.Empty, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Weapon1") == 1)
						{
							if (!(taim_mouse_up >= 0.3f))
							{
								PlayerPrefs.SetInt("CurWeapon", 1);
							}
						}
					}
				}
				GUI.DrawTexture(Level1Rect, TextureWeapon1);
				if (PlayerPrefs.GetInt("Weapon2") == 1)
				{
					if (GUI.Button(Level2Rect, string.Empty, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Weapon2") == 1)
						{
							if (!(taim_mouse_up >= 0.3f))
							{
								PlayerPrefs.SetInt("CurWeapon", 2);
							}
						}
					}
				}
				GUI.DrawTexture(Level2Rect, TextureWeapon2);
				if (PlayerPrefs.GetInt("Weapon3") == 1)
				{
					if (GUI.Button(Level3Rect, string.Empty, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Weapon3") == 1)
						{
							if (!(taim_mouse_up >= 0.3f))
							{
								PlayerPrefs.SetInt("CurWeapon", 3);
							}
						}
					}
				}
				GUI.DrawTexture(Level3Rect, TextureWeapon3);
				if (PlayerPrefs.GetInt("Weapon4") == 1)
				{
					if (GUI.Button(Level4Rect, string.Empty, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Weapon4") == 1)
						{
							if (!(taim_mouse_up >= 0.3f))
							{
								PlayerPrefs.SetInt("CurWeapon", 4);
							}
						}
					}
				}
				GUI.DrawTexture(Level4Rect, TextureWeapon4);
				if (PlayerPrefs.GetInt("Weapon5") == 1)
				{
					if (GUI.Button(Level5Rect, string.Empty, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Weapon5") == 1)
						{
							if (!(taim_mouse_up >= 0.3f))
							{
								PlayerPrefs.SetInt("CurWeapon", 5);
							}
						}
					}
				}
				GUI.DrawTexture(Level5Rect, TextureWeapon5);
				if (PlayerPrefs.GetInt("Weapon6") == 1)
				{
					if (GUI.Button(Level6Rect, string.Empty, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Weapon6") == 1)
						{
							if (!(taim_mouse_up >= 0.3f))
							{
								PlayerPrefs.SetInt("CurWeapon", 6);
							}
						}
					}
				}
				GUI.DrawTexture(Level6Rect, TextureWeapon6);
				if (PlayerPrefs.GetInt("Weapon7") == 1)
				{
					if (GUI.Button(Level7Rect, string.Empty, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Weapon7") == 1)
						{
							if (!(taim_mouse_up >= 0.3f))
							{
								PlayerPrefs.SetInt("CurWeapon", 7);
							}
						}
					}
				}
				GUI.DrawTexture(Level7Rect, TextureWeapon7);
				if (PlayerPrefs.GetInt("Weapon8") == 1)
				{
					if (GUI.Button(Level8Rect, string.Empty, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Weapon8") == 1)
						{
							if (!(taim_mouse_up >= 0.3f))
							{
								PlayerPrefs.SetInt("CurWeapon", 8);
							}
						}
					}
				}
				GUI.DrawTexture(Level8Rect, TextureWeapon8);
				if (PlayerPrefs.GetInt("Weapon9") == 1)
				{
					if (GUI.Button(Level9Rect, string.Empty, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Weapon9") == 1)
						{
							if (!(taim_mouse_up >= 0.3f))
							{
								PlayerPrefs.SetInt("CurWeapon", 9);
							}
						}
					}
				}
				GUI.DrawTexture(Level9Rect, TextureWeapon9);
				// Weapon 1 is owned from the start, so its slot only ever shows the equipped mark
				// and never a price.
				if (PlayerPrefs.GetInt("CurWeapon") == 1)
				{
					GUI.DrawTexture(Wave1Rect, TextureEquipped);
				}
				// An unowned weapon shows a price button that buys only if Money covers the cost
				// and then takes it off, e.g. 5000 − 3500 = 1500; buying does not equip, and too
				// little money leaves the click without effect.
				if (PlayerPrefs.GetInt("Weapon2") == 0)
				{
					if (GUI.Button(Wave2Rect, TexturePriceWeapon2, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Money") >= 3500)
						{
							PlayerPrefs.SetInt("Weapon2", 1);
							PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 3500);
						}
					}
				}
				else if (PlayerPrefs.GetInt("CurWeapon") == 2)
				{
					GUI.DrawTexture(Wave2Rect, TextureEquipped);
				}
				if (PlayerPrefs.GetInt("Weapon3") == 0)
				{
					if (GUI.Button(Wave3Rect, TexturePriceWeapon3, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Money") >= 3200)
						{
							PlayerPrefs.SetInt("Weapon3", 1);
							PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 3200);
						}
					}
				}
				else if (PlayerPrefs.GetInt("CurWeapon") == 3)
				{
					GUI.DrawTexture(Wave3Rect, TextureEquipped);
				}
				if (PlayerPrefs.GetInt("Weapon4") == 0)
				{
					if (GUI.Button(Wave4Rect, TexturePriceWeapon4, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Money") >= 6800)
						{
							PlayerPrefs.SetInt("Weapon4", 1);
							PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 6800);
						}
					}
				}
				else if (PlayerPrefs.GetInt("CurWeapon") == 4)
				{
					GUI.DrawTexture(Wave4Rect, TextureEquipped);
				}
				if (PlayerPrefs.GetInt("Weapon5") == 0)
				{
					if (GUI.Button(Wave5Rect, TexturePriceWeapon5, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Money") >= 7000)
						{
							PlayerPrefs.SetInt("Weapon5", 1);
							PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 7000);
						}
					}
				}
				else if (PlayerPrefs.GetInt("CurWeapon") == 5)
				{
					GUI.DrawTexture(Wave5Rect, TextureEquipped);
				}
				if (PlayerPrefs.GetInt("Weapon6") == 0)
				{
					if (GUI.Button(Wave6Rect, TexturePriceWeapon6, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Money") >= 7200)
						{
							PlayerPrefs.SetInt("Weapon6", 1);
							PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 7200);
						}
					}
				}
				else if (PlayerPrefs.GetInt("CurWeapon") == 6)
				{
					GUI.DrawTexture(Wave6Rect, TextureEquipped);
				}
				if (PlayerPrefs.GetInt("Weapon7") == 0)
				{
					if (GUI.Button(Wave7Rect, TexturePriceWeapon7, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Money") >= 12000)
						{
							PlayerPrefs.SetInt("Weapon7", 1);
							PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 12000);
						}
					}
				}
				else if (PlayerPrefs.GetInt("CurWeapon") == 7)
				{
					GUI.DrawTexture(Wave7Rect, TextureEquipped);
				}
				if (PlayerPrefs.GetInt("Weapon8") == 0)
				{
					if (GUI.Button(Wave8Rect, TexturePriceWeapon8, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Money") >= 24500)
						{
							PlayerPrefs.SetInt("Weapon8", 1);
							PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 24500);
						}
					}
				}
				else if (PlayerPrefs.GetInt("CurWeapon") == 8)
				{
					GUI.DrawTexture(Wave8Rect, TextureEquipped);
				}
				if (PlayerPrefs.GetInt("Weapon9") == 0)
				{
					if (GUI.Button(Wave9Rect, TexturePriceWeapon9, ButtonSkin))
					{
						if (PlayerPrefs.GetInt("Money") >= 25000)
						{
							PlayerPrefs.SetInt("Weapon9", 1);
							PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 25000);
						}
					}
				}
				else if (PlayerPrefs.GetInt("CurWeapon") == 9)
				{
					GUI.DrawTexture(Wave9Rect, TextureEquipped);
				}
			}
			else
			{
				// Item mode draws five item rows; consumables are bought with money here, the rest
				// through GoogleIAB.
				GUI.DrawTexture(Level1Rect, TextureItem1);
				GUI.DrawTexture(Level2Rect, TextureItem2);
				GUI.DrawTexture(Level3Rect, TextureItem3);
				GUI.DrawTexture(Level4Rect, TextureItem4);
				GUI.DrawTexture(Level5Rect, TextureItem5);
				// Bullet costs 250 and Tablet costs 150; each count stops at 99, so it always fits
				// the two-digit display below.
				if (GUI.Button(Wave1Rect, TexturePriceItem1, ButtonSkin))
				{
					if (PlayerPrefs.GetInt("Bullet") < 99 && PlayerPrefs.GetInt("Money") >= 250)
					{
						PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 250);
						PlayerPrefs.SetInt("Bullet", PlayerPrefs.GetInt("Bullet") + 1);
					}
				}
				if (GUI.Button(Wave2Rect, TexturePriceItem2, ButtonSkin))
				{
					if (PlayerPrefs.GetInt("Tablet") < 99 && PlayerPrefs.GetInt("Money") >= 150)
					{
						PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 150);
						PlayerPrefs.SetInt("Tablet", PlayerPrefs.GetInt("Tablet") + 1);
					}
				}
				// purchaseProduct only starts a purchase: Item3, Item4 and Item5 are set later by
				// purchaseSucceeded, and from then on the slot shows the bought image instead of a
				// button.
				if (PlayerPrefs.GetInt("Item3") == 0)
				{
					if (GUI.Button(Wave3Rect, TextureBuyAct, ButtonSkin))
					{
						GoogleIAB.purchaseProduct("sniper.sniper_pack");
					}
				}
				else
				{
					GUI.DrawTexture(Wave3Rect, TextureBuy);
				}
				if (PlayerPrefs.GetInt("Item4") == 0)
				{
					if (GUI.Button(Wave4Rect, TextureBuyAct, ButtonSkin))
					{
						GoogleIAB.purchaseProduct("sniper.1000000wp");
					}
				}
				else
				{
					GUI.DrawTexture(Wave4Rect, TextureBuy);
				}
				if (PlayerPrefs.GetInt("Item5") == 0)
				{
					if (GUI.Button(Wave5Rect, TextureBuyAct, ButtonSkin))
					{
						GoogleIAB.purchaseProduct("sniper.all_level");
					}
				}
				else
				{
					GUI.DrawTexture(Wave5Rect, TextureBuy);
				}
				// Each count is drawn as two glyphs at 75% and 83% of its row's width, a quarter
				// of the way down, using the same glyph offsets as the star totals.
				MenuScore1Rect.width = Screen.width * 0.05f;
				MenuScore1Rect.height = MenuScore1Rect.width * 1.3f;
				MenuScore1Rect.x = Level1Rect.width - Level1Rect.width * 0.25f;
				MenuScore1Rect.y = Level1Rect.y + Level1Rect.height * 0.25f;
				MenuScore2Rect.width = Screen.width * 0.05f;
				MenuScore2Rect.height = MenuScore2Rect.width * 1.3f;
				MenuScore2Rect.x = Level1Rect.width - Level1Rect.width * 0.17f;
				MenuScore2Rect.y = Level1Rect.y + Level1Rect.height * 0.25f;
				font_offset_x = ((PlayerPrefs.GetInt("Bullet") - PlayerPrefs.GetInt("Bullet") % 10) / 10) * 0.1f - 0.005f;
				uvRect = new Rect(font_offset_x, 0, 0.1f, 1);
				GUI.DrawTextureWithTexCoords(MenuScore1Rect, TextureFont, uvRect, true);
				font_offset_x = (PlayerPrefs.GetInt("Bullet") % 10) * 0.1f - 0.003f;
				uvRect = new Rect(font_offset_x, 0, 0.1f, 1);
				GUI.DrawTextureWithTexCoords(MenuScore2Rect, TextureFont, uvRect, true);
				MenuScore1Rect.width = Screen.width * 0.05f;
				MenuScore1Rect.height = MenuScore1Rect.width * 1.3f;
				MenuScore1Rect.x = Level2Rect.width - Level2Rect.width * 0.25f;
				MenuScore1Rect.y = Level2Rect.y + Level2Rect.height * 0.25f;
				MenuScore2Rect.width = Screen.width * 0.05f;
				MenuScore2Rect.height = MenuScore2Rect.width * 1.3f;
				MenuScore2Rect.x = Level2Rect.width - Level2Rect.width * 0.17f;
				MenuScore2Rect.y = Level2Rect.y + Level2Rect.height * 0.25f;
				font_offset_x = ((PlayerPrefs.GetInt("Tablet") - PlayerPrefs.GetInt("Tablet") % 10) / 10) * 0.1f - 0.005f;
				uvRect = new Rect(font_offset_x, 0, 0.1f, 1);
				GUI.DrawTextureWithTexCoords(MenuScore1Rect, TextureFont, uvRect, true);
				font_offset_x = (PlayerPrefs.GetInt("Tablet") % 10) * 0.1f - 0.003f;
				uvRect = new Rect(font_offset_x, 0, 0.1f, 1);
				GUI.DrawTextureWithTexCoords(MenuScore2Rect, TextureFont, uvRect, true);
			}
			// Money is drawn as seven glyphs, each 2% of the screen width to the right of the
			// last, starting at 83% across.
			GUI.DrawTexture(ButtonRect, TextureWeaponButton);
			MenuScore1Rect.width = Screen.width * 0.02f;
			MenuScore1Rect.height = MenuScore1Rect.width * 1.3f;
			MenuScore1Rect.x = Screen.width * 0.81f;
			MenuScore1Rect.y = Screen.width * 0.4935f;
			money_output = PlayerPrefs.GetInt("Money");
			for (int k = 1; k < 8; k++)
			{
				MenuScore1Rect.x = MenuScore1Rect.x + Screen.width * 0.02f;
				int n = 7 - k;
				// For place n from 6 down to 0, the divisor is 10^n.
				font_offset_x = Mathf.Pow(10, n);
				if ((7 - k) != 0)
				{
					// The quotient money / 10^n times 0.1, taken modulo 1, keeps only its last
					// digit; e.g. for 23456 and n = 3 the quotient is 23, 2.295 % 1 = 0.295, which
					// selects glyph 3.
					font_offset_x = (((money_output - money_output % font_offset_x) / font_offset_x) * 0.1f) - 0.005f;
					Debug.Log(font_offset_x);
					font_offset_x = font_offset_x % 1;
					// A last digit of 0 with a higher digit above it leaves a fraction near 0.995,
					// so anything above 0.9 is moved to glyph 0; leading places give −0.005 and
					// are drawn as zeros.
					if (!(font_offset_x <= 0.9f))
					{
						font_offset_x = 0;
					}
					Debug.Log(font_offset_x);
				}
				else
				{
					// The units digit is handled separately and uses the smaller 0.003 shift, as
					// the ones digits elsewhere do.
					font_offset_x = (money_output % 10) * 0.1f - 0.003f;
				}
				uvRect = new Rect(font_offset_x, 0, 0.1f, 1);
				GUI.DrawTextureWithTexCoords(MenuScore1Rect, TextureFont, uvRect, true);
			}
			// Exit returns home; here the Start and Store rects switch between the weapon and item
			// lists and reset the scroll, because the two lists scroll separately.
			MenuButtonExitRect.width = Screen.width * 0.2f;
			MenuButtonExitRect.height = MenuButtonExitRect.width * 0.5f;
			MenuButtonExitRect.x = Screen.width * 0.8f;
			MenuButtonExitRect.y = Screen.height * 0.01f;
			MenuButtonStartRect.width = Screen.width * 0.2f;
			MenuButtonStartRect.height = MenuButtonStartRect.width * 0.5f;
			MenuButtonStartRect.x = Screen.width * 0.8f;
			MenuButtonStartRect.y = Screen.width * 0.2f;
			MenuButtonStoreRect.width = Screen.width * 0.2f;
			MenuButtonStoreRect.height = MenuButtonStoreRect.width * 0.5f;
			MenuButtonStoreRect.x = Screen.width * 0.8f;
			MenuButtonStoreRect.y = Screen.width * 0.3f;
			if (GUI.Button(MenuButtonExitRect, string.Empty, ButtonSkin))
			{
				weaponSelectMode = false;
			}
			if (GUI.Button(MenuButtonStartRect, string.Empty, ButtonSkin))
			{
				item_mode = false;
				offset_level_texture = 0;
			}
			if (GUI.Button(MenuButtonStoreRect, string.Empty, ButtonSkin))
			{
				item_mode = true;
				offset_level_texture = 0;
			}
			if (item_mode == false)
			{
				GUI.Label(new Rect(Screen.width * 0.965f, Screen.width * 0.265f, Screen.width * 0.01f, Screen.width * 0.03f), TextureGreen);
			}
			else
			{
				GUI.Label(new Rect(Screen.width * 0.965f, Screen.width * 0.37f, Screen.width * 0.01f, Screen.width * 0.03f), TextureRed);
			}
			// Same drag scheme as the level grid, but a press also resets the hold timer used by
			// the weapon rows.
			if (Input.GetMouseButtonDown(0) && flag_mouse_down == 0)
			{
				Coord.y = Input.mousePosition.y;
				flag_mouse_down = 1;
				taim_mouse_up = 0;
			}
			if (flag_mouse_down == 1)
			{
				new_offset_level_texture = (int)(offset_level_texture + (Coord.y - Input.mousePosition.y) / 30);
				// The limit uses the ninth row, giving −(Level9Rect.y + 9 × row height), since
				// this screen has nine rows.
				if (new_offset_level_texture < 0 && !(new_offset_level_texture <= (((Level9Rect.y + Level9Rect.height * 9) * -1))))
				{
					offset_level_texture = new_offset_level_texture;
				}
			}
			if (Input.GetMouseButtonUp(0) && flag_mouse_down == 1)
			{
				flag_mouse_down = 0;
			}
		}
		else
		{
			// The background fills the screen width at a 1.6 ratio and is centred vertically; on
			// 1280 × 720 it is 800 high at y = −40.
			GUI.DrawTexture(new Rect(0, Screen.height / 2 - (Screen.width / 1.6f) / 2, Screen.width, (Screen.width / 1.6f)), TextureBgIndexMenuRect);

			// These rect fields are shared by all three screens, so each screen sets its own
			// geometry before it draws them.
			MenuButtonStartRect.width = Screen.width * 0.2f;
			MenuButtonStartRect.height = MenuButtonStartRect.width / 2.5f;
			MenuButtonStartRect.x = Screen.width * 0.17f;
			MenuButtonStartRect.y = Screen.height / 2 - Screen.width * 0.03f;

			MenuButtonStoreRect.width = Screen.width * 0.2f;
			MenuButtonStoreRect.height = MenuButtonStoreRect.width / 2.5f;
			MenuButtonStoreRect.x = Screen.width * 0.17f;
			MenuButtonStoreRect.y = Screen.height / 2 + Screen.width * 0.075f;

			MenuButtonExitRect.width = Screen.width * 0.2f;
			MenuButtonExitRect.height = MenuButtonExitRect.width;
			MenuButtonExitRect.x = Screen.width * 0.8f;
			MenuButtonExitRect.y = Screen.height / 2 + Screen.width * 0.15f;

			// Opening either screen resets the scroll so its list starts at the top.
			if (GUI.Button(MenuButtonStartRect, string.Empty, ButtonSkin))
			{
				offset_level_texture = 0;
				levelSelectMode = true;
			}
			if (GUI.Button(MenuButtonStoreRect, string.Empty, ButtonSkin))
			{
				offset_level_texture = 0;
				weaponSelectMode = true;
			}
			if (GUI.Button(MenuButtonExitRect, string.Empty, ButtonSkin))
			{
				Application.Quit();
			}
		}
	}

	/// <summary>
	/// Has an empty body and does nothing when called.
	/// </summary>
	public virtual void Main()
	{
	}
}
