/*
 * Ends a level when the player enters this trigger. It marks the level complete in the shared
 * Main_Menu tables, then either loads the next scene at once or first shows one achievement popup.
 * When an achievement is newly earned, the trigger freezes game time, stores the unscaled
 * real-time clock and sets count. Update then waits two real seconds before LoadNow restores the
 * time scale and loads. OnGUI draws the image and text for whichever showAchieve flag is set,
 * sized from screenX and screenY, which Main fills from the screen size.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class AchievementPopup : MonoBehaviour
{
	/// <summary>
	/// Scene index stored as a float; LoadNow truncates it to int before loading.
	/// </summary>
	public float levelToLoad;

	/// <summary>
	/// Index into Main_Menu.levelsComplete that this trigger marks done; the values 11 and 12 also
	/// select the two level-specific achievements.
	/// </summary>
	public int thisLevel;

	public Texture2D[] achievementImages;

	/// <summary>
	/// Popup captions, parallel by index 0 to 2 to achievementImages and to the three showAchieve
	/// flags.
	/// </summary>
	private UnityScript.Lang.Array achievementTexts;

	public GUISkin skin;

	public AudioClip alert;

	private bool showAchieve;

	private int screenX;

	private int screenY;

	private bool showAchieve1;

	private bool showAchieve2;

	private bool showAchieve3;

	private float startTime;

	/// <summary>
	/// Set once a popup is showing; it tells Update to load after the delay and stops
	/// OnTriggerEnter from loading at once.
	/// </summary>
	private bool count;

	public AchievementPopup()
	{
		this.achievementTexts = new UnityScript.Lang.Array(new object[] { "Achievement Earned: \nChampion of Health", "Achievement Earned: \nThe Deadly Wave", "Achievement Earned: \nPandemic" });
	}

	public virtual void OnTriggerEnter(Collider collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			this.startTime = Time.realtimeSinceStartup;
			Main_Menu.levelsComplete[this.thisLevel] = true;
			// The earlier states are read before any flag is set, so only an achievement not yet
			// earned opens a popup.
			bool hadAchievement2 = Main_Menu.achievementsComplete[2];
			bool hadAchievement3 = Main_Menu.achievementsComplete[3];
			bool hadAchievement5 = Main_Menu.achievementsComplete[5];
			int completedCount = 0;
			bool[] levels = Main_Menu.levelsComplete;
			// Counts completed levels, including the one just marked, for the 13-level check
			// below.
			for (int i = 0; i < levels.Length; i = i + 1)
			{
				bool levelDone = levels[i];
				if (levelDone)
				{
					completedCount = completedCount + 1;
				}
			}
			// At most one popup per entry: the else-if chain gives level 11 or 12 priority over
			// the all-levels achievement.
			if (this.thisLevel == 11 && !hadAchievement2)
			{
				this.showAchieve1 = true;
				audio.PlayOneShot(this.alert);
				Main_Menu.achievementsComplete[2] = true;
				// A timeScale of 0 stops scaled time, which is why Update measures the wait with
				// realtimeSinceStartup.
				Time.timeScale = 0f;
				this.count = true;
			}
			else if (this.thisLevel == 12 && !hadAchievement3)
			{
				this.showAchieve2 = true;
				audio.PlayOneShot(this.alert);
				Main_Menu.achievementsComplete[3] = true;
				Time.timeScale = 0f;
				this.count = true;
			}
			else if (completedCount >= 13 && !hadAchievement5)
			{
				this.showAchieve3 = true;
				audio.PlayOneShot(this.alert);
				Main_Menu.achievementsComplete[5] = true;
				Time.timeScale = 0f;
				this.count = true;
			}
			if (!this.count)
			{
				this.LoadNow();
			}
		}
	}

	public virtual void Update()
	{
		// Example: a trigger at real time 30.0 s loads on the first frame at or after 32.0 s.
		if (Time.realtimeSinceStartup - this.startTime >= 2f && this.count)
		{
			this.LoadNow();
		}
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = this.skin;
		if (this.showAchieve1)
		{
			UnityEngine.GUI.Box(new Rect(this.screenX * 0.8f, this.screenY * 0.05f, this.screenX * 0.05f, this.screenX * 0.05f), this.achievementImages[0]);
			UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Box", new object[] { new Rect(this.screenX * 0.85f, this.screenY * 0.05f, this.screenX * 0.15f, this.screenX * 0.05f), this.achievementTexts[0] }, typeof(UnityEngine.MonoBehaviour));
		}
		else if (this.showAchieve2)
		{
			UnityEngine.GUI.Box(new Rect(this.screenX * 0.8f, this.screenY * 0.05f, this.screenX * 0.05f, this.screenX * 0.05f), this.achievementImages[1]);
			UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Box", new object[] { new Rect(this.screenX * 0.85f, this.screenY * 0.05f, this.screenX * 0.15f, this.screenX * 0.05f), this.achievementTexts[1] }, typeof(UnityEngine.MonoBehaviour));
		}
		else if (this.showAchieve3)
		{
			UnityEngine.GUI.Box(new Rect(this.screenX * 0.8f, this.screenY * 0.05f, this.screenX * 0.05f, this.screenX * 0.05f), this.achievementImages[2]);
			UnityRuntimeServices.Invoke(typeof(UnityEngine.GUI), "Box", new object[] { new Rect(this.screenX * 0.85f, this.screenY * 0.05f, this.screenX * 0.15f, this.screenX * 0.05f), this.achievementTexts[2] }, typeof(UnityEngine.MonoBehaviour));
		}
	}

	public virtual void LoadNow()
	{
		// Restores normal time before loading, since the popup branch paused it.
		Time.timeScale = 1f;
		UnityEngine.Application.LoadLevel((int)this.levelToLoad);
	}

	public virtual void Main()
	{
		this.screenX = UnityEngine.Screen.width;
		this.screenY = UnityEngine.Screen.height;
	}
}
