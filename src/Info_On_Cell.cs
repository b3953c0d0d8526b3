/*
 * Shows a one-time info card about this object when the player comes within radius. Update marks
 * the id in Main_Menu.cellsEncountered and sets display, either at once or after delayTime through
 * CountDown. OnGUI acts only while no loading screen is up and the object sits inside the central
 * part of the camera view. It then pauses time, hides the HUD, draws a reticle on the object and
 * an info box on the opposite half. Its Continue button restores time, HUD and cursor.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityRuntimeServices = UnityScript.Lang.UnityRuntimeServices;

[Serializable]
public class Info_On_Cell : MonoBehaviour
{
	public bool delay;

	public float delayTime;

	public string info;

	public float radius;

	public Font infoFont;

	public int id;

	private bool display;

	public Texture reticle;

	private int screenX;

	private int screenY;

	private Transform target;

	public GUISkin skin;

	private bool originalHUD;

	private Camera cam;

	private GUIStyle infoStyle;

	private Font originalFont;

	public Info_On_Cell()
	{
	}

	public virtual void Awake()
	{
		// Finds the camera and the player by name and tag once, so both must exist when this
		// object wakes.
		this.cam = (Camera)GameObject.Find("Main Camera").GetComponent("Camera");
		this.target = GameObject.FindGameObjectWithTag("Player").transform;
		// Remembers the HUD setting from before any card appears so that Continue can restore it.
		this.originalHUD = Main_Menu.hideHUD;
		this.infoStyle = this.skin.box;
		this.originalFont = this.infoStyle.font;
	}

	public virtual void Update()
	{
		// The encountered flag is set in the same step; because the table is static, each id
		// triggers once, even when objects share it.
		if (!((transform.position - this.target.position).magnitude > this.radius) && !Main_Menu.cellsEncountered[this.id])
		{
			if (!this.delay)
			{
				this.display = true;
			}
			else
			{
				StartCoroutine(this.CountDown());
			}
			Main_Menu.cellsEncountered[this.id] = true;
		}
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = this.skin;
		if (this.display && !Loading_Screen.display)
		{
			Vector3 viewportPoint = this.cam.WorldToViewportPoint(transform.position);
			// Margins of 0.1 keep the card off until the object is well inside the view, and z > 0
			// requires it to be in front of the camera.
			if (!(viewportPoint.x <= 0.1f) && !(viewportPoint.x >= 0.9f) && !(viewportPoint.y <= 0.1f) && !(viewportPoint.y >= 0.9f) && !(viewportPoint.z <= 0f))
			{
				UnityEngine.Time.timeScale = 0f;
				float x = viewportPoint.x * this.screenX - this.screenX * 0.035f;
				// GUI y grows downward while viewport y grows upward, hence the flip; subtracting
				// 0.035 of the width centres the 0.07-wide reticle on the object.
				float y = this.screenY - (viewportPoint.y * this.screenY + this.screenX * 0.035f);
				UnityEngine.Screen.showCursor = true;
				Main_Menu.hideHUD = true;
				UnityEngine.GUI.DrawTexture(new Rect(x, y, this.screenX * 0.07f, this.screenX * 0.07f), this.reticle);
				int boxX = 0;
				// Puts the box on the side away from the object: an object left of centre gets its
				// box at 0.6 of the width.
				if (viewportPoint.x < 0.5f)
				{
					boxX = (int)(this.screenX * 0.6f);
				}
				else if (viewportPoint.x >= 0.5f)
				{
					boxX = (int)(this.screenX * 0.05f);
				}
				// The skin's box style uses infoFont for this one box only, then is set back so
				// that other boxes keep their font.
				this.infoStyle.font = this.infoFont;
				UnityEngine.GUI.Box(new Rect(boxX, this.screenY * 0.2f, this.screenX * 0.4f, this.screenY * 0.4f), this.info, this.infoStyle);
				this.infoStyle.font = this.originalFont;
				if (UnityEngine.GUI.Button(new Rect(boxX + this.screenX * 0.1f, this.screenY * 0.65f, this.screenX * 0.2f, this.screenY * 0.05f), "Continue"))
				{
					UnityEngine.Time.timeScale = 1f;
					this.display = false;
					Main_Menu.hideHUD = this.originalHUD;
					UnityEngine.Screen.showCursor = false;
				}
			}
		}
	}

	public virtual IEnumerator CountDown()
	{
		yield return new WaitForSeconds(delayTime);
		display = true;
	}

	public virtual void Main()
	{
		this.screenX = UnityEngine.Screen.width;
		this.screenY = UnityEngine.Screen.height;
	}
}
