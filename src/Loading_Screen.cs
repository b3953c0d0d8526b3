/*
 * Shows a persistent briefing screen each time a gameplay scene loads. Awake keeps the object
 * alive across scene loads. OnLevelWasLoaded turns the static display flag on for scene indices 2
 * to 27, freezing time, stopping Audio_Start and hiding the HUD; for other scenes it turns the
 * flag off. While the flag is on, Update steps the background animation every 0.2 real seconds.
 * OnGUI draws a map of level icons, the scene's title, description, image and caption, and a
 * save-and-exit button. Once loading ends it adds a Continue button that undoes the freeze.
 */
using System;
using UnityEngine;
using UnityRuntimeServices = UnityScript.Lang.UnityRuntimeServices;

[Serializable]
public class Loading_Screen : MonoBehaviour
{
	/// <summary>
	/// Read by other scripts, such as Info_On_Cell, which hold back their own GUI while the
	/// briefing is up.
	/// </summary>
	[NonSerialized]
	public static bool display;

	/// <summary>
	/// Icon positions as fractions of screen width and height, one per map slot; OnGUI reads 13
	/// entries.
	/// </summary>
	public Vector2[] levelLocs;

	public Texture2D[] backgrounds;

	public Texture2D selectedLvl;

	public Texture2D lockedLvl;

	public Texture2D completedLvl;

	private int screenX;

	private int screenY;

	public GUIStyle style;

	public GUIStyle style2;

	public GUISkin skin;

	public AudioClip beep;

	public string[] levelTitles;

	public string[] levelDescriptions;

	public string[] captions;

	public Texture2D[] images;

	private Texture2D levelGraphic;

	private int frame;

	private bool originalHUD;

	private bool canCount;

	private float prevTime;

	public Loading_Screen()
	{
		this.canCount = true;
	}

	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
		// Scales the font from size 20 at 1080 rows using integer math, so 720 rows gives 13.
		this.style2.fontSize = 20 * UnityEngine.Screen.height / 1080;
	}

	public virtual void OnLevelWasLoaded()
	{
		this.originalHUD = Main_Menu.hideHUD;
		// Only scene indices 2 to 27 get a briefing; any other scene clears display and restores
		// normal time.
		if (UnityEngine.Application.loadedLevel > 1 && UnityEngine.Application.loadedLevel < 28)
		{
			Loading_Screen.display = true;
			this.frame = 0;
			this.prevTime = UnityEngine.Time.realtimeSinceStartup;
			Main_Menu.hideHUD = true;
			UnityEngine.Time.timeScale = 0f;
			Audio_Start.start = false;
			UnityEngine.Screen.showCursor = true;
		}
		else
		{
			Loading_Screen.display = false;
			UnityEngine.Time.timeScale = 1f;
		}
	}

	public virtual void Update()
	{
		// Stops on the last background, so the animation plays once; it uses real time because
		// timeScale is 0 while the briefing shows.
		if (Loading_Screen.display && this.frame < this.backgrounds.Length - 1 && !(Time.realtimeSinceStartup - this.prevTime <= 0.2f))
		{
			this.frame = this.frame + 1;
			this.prevTime = Time.realtimeSinceStartup;
		}
	}

	public virtual void OnGUI()
	{
		if (Loading_Screen.display)
		{
			UnityEngine.GUI.DrawTexture(new Rect(0f, 0f, this.screenX, this.screenY), this.backgrounds[this.frame], ScaleMode.ScaleAndCrop);
			for (int i = 0; i < 13; i = i + 1)
			{
				// The slot of the current scene gets the selected icon; other slots show completed
				// or locked according to Main_Menu.levelsComplete.
				Texture2D levelIcon = (i != this.PlaceLevel(UnityEngine.Application.loadedLevel) ? (!Main_Menu.levelsComplete[i] ? this.lockedLvl : this.completedLvl) : this.selectedLvl);
				UnityEngine.GUI.DrawTexture(new Rect(this.levelLocs[i].x * this.screenX, this.levelLocs[i].y * this.screenY, this.screenX * 0.05f, this.screenX * 0.05f), levelIcon);
			}
			UnityEngine.GUI.skin = this.skin;
			UnityEngine.GUI.Label(new Rect(this.screenX * 0.55f, this.screenY * 0.1f, this.screenX * 0.4f, this.screenY * 0.1f), this.levelTitles[this.PlaceLevel(UnityEngine.Application.loadedLevel)], this.style);
			// The title uses the slot from PlaceLevel, but the description, image and caption are
			// indexed per scene from index 2, so those arrays need an entry for every scene from 2
			// to 27.
			UnityEngine.GUI.Label(new Rect(this.screenX * 0.55f, this.screenY * 0.2f, this.screenX * 0.4f, this.screenY * 0.4f), this.levelDescriptions[UnityEngine.Application.loadedLevel - 2], this.style2);
			UnityEngine.GUI.Box(new Rect(this.screenX * 0.38f, this.screenY * 0.2f, this.screenX * 0.15f, this.screenX * 0.15f), this.images[UnityEngine.Application.loadedLevel - 2]);
			UnityEngine.GUI.Box(new Rect(this.screenX * 0.38f, this.screenY * 0.2f + this.screenX * 0.15f, this.screenX * 0.15f, this.screenY * 0.07f), this.captions[UnityEngine.Application.loadedLevel - 2]);
			if (UnityEngine.GUI.Button(new Rect(this.screenX * 0.65f, this.screenY * 0.6f, this.screenX * 0.2f, this.screenY * 0.05f), "Save and Exit"))
			{
				((Pausemenu)UnityEngine.Object.FindObjectOfType(typeof(Pausemenu))).WriteSave();
				// The save is written before the HUD flag is restored and the menu loads; a
				// Pausemenu must be present in the scene.
				Main_Menu.hideHUD = this.originalHUD;
				this.OpenLevel("Main Menu");
			}
			// Continue stays hidden until the scene has finished loading.
			if (UnityEngine.Application.isLoadingLevel)
			{
				UnityEngine.GUI.Box(new Rect(this.screenX * 0.65f, this.screenY * 0.55f, this.screenX * 0.2f, this.screenY * 0.05f), "Loading...");
			}
			else if (UnityEngine.GUI.Button(new Rect(this.screenX * 0.65f, this.screenY * 0.55f, this.screenX * 0.2f, this.screenY * 0.05f), "Continue"))
			{
				UnityEngine.Time.timeScale = 1f;
				UnityEngine.Screen.showCursor = false;
				Loading_Screen.display = false;
				Main_Menu.hideHUD = this.originalHUD;
				Audio_Start.start = true;
			}
		}
	}

	public virtual void OpenLevel(string level)
	{
		UnityEngine.Application.LoadLevel(level);
	}

	/// <summary>
	/// Groups scene indices into 13 map slots; example: scene 9 passes the 7 check and falls within
	/// 10, giving slot 3. Scenes below 2 land in slot 1, scene 29 gives 13, and anything higher
	/// gives 14.
	/// </summary>
	public virtual int PlaceLevel(int level)
	{
		int place;
		if (level == 2)
		{
			place = 0;
		}
		else if (level <= 5)
		{
			place = 1;
		}
		else if (level <= 7)
		{
			place = 2;
		}
		else if (level <= 10)
		{
			place = 3;
		}
		else if (level <= 12)
		{
			place = 4;
		}
		else if (level <= 14)
		{
			place = 5;
		}
		else if (level <= 16)
		{
			place = 6;
		}
		else if (level <= 18)
		{
			place = 7;
		}
		else if (level <= 21)
		{
			place = 8;
		}
		else if (level <= 23)
		{
			place = 9;
		}
		else if (level <= 25)
		{
			place = 10;
		}
		else if (level <= 27)
		{
			place = 11;
		}
		else if (level == 28)
		{
			place = 12;
		}
		else
		{
			place = (level != 29 ? 14 : 13);
		}
		return place;
	}

	public virtual void Main()
	{
		this.screenX = UnityEngine.Screen.width;
		this.screenY = UnityEngine.Screen.height;
		// Also seeds the timer for the first background step.
		this.prevTime = Time.realtimeSinceStartup;
	}
}
