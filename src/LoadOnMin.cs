/*
 * Ends a level once the count of objects tagged targetTag drops to targetMin or below. Update then
 * records the level in Main_Menu.levelsComplete, may award an achievement in
 * Main_Menu.achievementsComplete, and loads levelToLoad through the LoadNow coroutine after
 * timeOut. An award pauses the game by setting Time.timeScale to 0 and raises a flag that OnGUI
 * draws as an image and a caption in the top right. Update restarts time two real seconds later
 * and begins the load, with the count field linking these steps.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable, RequireComponent(typeof(AudioSource))]
public class LoadOnMin : MonoBehaviour
{
    public string targetTag;

    public int targetMin;

    public int levelToLoad;

    public float timeOut;

    public int thisLevel;

    /// <summary>
    /// OnGUI reads indices 0 to 2, so this needs at least three entries, in the same order as
    /// achievementTexts.
    /// </summary>
    public Texture2D[] achievementImages;

    /// <summary>
    /// Captions are paired by index with achievementImages: index 0 goes with
    /// achievementsComplete[2], 1 with [3] and 2 with [5].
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
    /// True from an achievement award until Update restarts time; while it is set, the load is held
    /// back and startTime stays fixed.
    /// </summary>
    private bool count;

    public LoadOnMin()
    {
        this.achievementTexts = new UnityScript.Lang.Array(new object[]
        {
            "Achievement Earned: \nChampion of Health",
            "Achievement Earned: \nThe Deadly Wave",
            "Achievement Earned: \nPandemic"
        });
    }

    public void Update()
    {
        int targetCount = 0;
        GameObject[] targets = GameObject.FindGameObjectsWithTag(this.targetTag);
        int i = 0;
        int length = targets.Length;
        while (i < length)
        {
            targetCount++;
            i++;
        }
        bool reachedMin = targetCount <= this.targetMin;
        if (reachedMin)
        {
            // realtimeSinceStartup keeps advancing while Time.timeScale is 0, which Time.time does
            // not. It is taken until an achievement shows, so the two seconds run from the popup.
            if (!this.count) this.startTime = Time.realtimeSinceStartup;
            // Marked before the tally below, so the level being finished counts toward the
            // thirteen needed for the third achievement.
            Main_Menu.levelsComplete[this.thisLevel] = true;
            bool achieved1 = Main_Menu.achievementsComplete[2];
            bool achieved2 = Main_Menu.achievementsComplete[3];
            bool achieved3 = Main_Menu.achievementsComplete[5];
            int completedLevels = 0;
            bool[] levels = Main_Menu.levelsComplete;
            int j = 0;
            int levelCount = levels.Length;
            while (j < levelCount)
            {
                bool isComplete = levels[j] == true;
                if (isComplete)
                {
                    completedLevels++;
                }
                j++;
            }
            // The else-if chain awards at most one achievement per frame, checked in the order
            // level 11, level 12, then thirteen or more finished levels.
            bool earnedFirst = this.thisLevel == 11 && !achieved1;
            if (earnedFirst)
            {
                this.showAchieve1 = true;
                audio.PlayOneShot(this.alert);
                Main_Menu.achievementsComplete[2] = true;
                // Freezes scaled-time gameplay while the popup shows; Update keeps running, which
                // lets the real-time check below resume it.
                Time.timeScale = 0f;
                this.count = true;
            }
            else
            {
                bool earnedSecond = this.thisLevel == 12 && !achieved2;
                if (earnedSecond)
                {
                    this.showAchieve2 = true;
                    audio.PlayOneShot(this.alert);
                    Main_Menu.achievementsComplete[3] = true;
                    Time.timeScale = 0f;
                    this.count = true;
                }
                else
                {
                    bool earnedThird = completedLevels >= 13 && !achieved3;
                    if (earnedThird)
                    {
                        this.showAchieve3 = true;
                        audio.PlayOneShot(this.alert);
                        Main_Menu.achievementsComplete[5] = true;
                        Time.timeScale = 0f;
                        this.count = true;
                    }
                }
            }
            bool noAchievement = !this.count;
            if (noAchievement)
            {
                this.StartCoroutine_Auto(this.LoadNow());
            }
        }
        // Only applies after an achievement. It waits two real seconds from the popup, then lets
        // time run again, once, so that LoadNow's wait can elapse; the load then goes on as it
        // does without an achievement.
        bool shownLongEnough = Time.realtimeSinceStartup - this.startTime >= 2f && this.count;
        if (shownLongEnough)
        {
            Time.timeScale = 1f;
            this.count = false;
            this.StartCoroutine_Auto(this.LoadNow());
        }
    }

    public void OnGUI()
    {
        GUI.skin = this.skin;
        // Only one popup is drawn; when several flags are set, the first in the order 1, 2, 3
        // wins.
        if (this.showAchieve1)
        {
            // The image box is square because both sides use screenX: on 1920 by 1080 it is 96 by
            // 96 at (1536, 54), and the caption box beside it starts at x 1632 with width 288.
            GUI.Box(new Rect(this.screenX * 0.8f, this.screenY * 0.05f, this.screenX * 0.05f, this.screenX * 0.05f), this.achievementImages[0]);
            // achievementTexts holds untyped objects, so this GUI.Box call is resolved at run time
            // through UnityRuntimeServices rather than bound statically.
            UnityRuntimeServices.Invoke(typeof(GUI), "Box", new object[]
            {
                new Rect(this.screenX * 0.85f, this.screenY * 0.05f, this.screenX * 0.15f, this.screenX * 0.05f),
                this.achievementTexts[0]
            }, typeof(MonoBehaviour));
        }
        else
        {
            if (this.showAchieve2)
            {
                GUI.Box(new Rect(this.screenX * 0.8f, this.screenY * 0.05f, this.screenX * 0.05f, this.screenX * 0.05f), this.achievementImages[1]);
                UnityRuntimeServices.Invoke(typeof(GUI), "Box", new object[]
                {
                    new Rect(this.screenX * 0.85f, this.screenY * 0.05f, this.screenX * 0.15f, this.screenX * 0.05f),
                    this.achievementTexts[1]
                }, typeof(MonoBehaviour));
            }
            else
            {
                if (this.showAchieve3)
                {
                    GUI.Box(new Rect(this.screenX * 0.8f, this.screenY * 0.05f, this.screenX * 0.05f, this.screenX * 0.05f), this.achievementImages[2]);
                    UnityRuntimeServices.Invoke(typeof(GUI), "Box", new object[]
                    {
                        new Rect(this.screenX * 0.85f, this.screenY * 0.05f, this.screenX * 0.15f, this.screenX * 0.05f),
                        this.achievementTexts[2]
                    }, typeof(MonoBehaviour));
                }
            }
        }
    }

    public virtual System.Collections.IEnumerator LoadNow()
    {
        yield return new WaitForSeconds(this.timeOut);
        // This loads by build index, so levelToLoad must match the scene's position in the build
        // settings.
        Application.LoadLevel(this.levelToLoad);
    }

    public void Main()
    {
        this.screenX = Screen.width;
        this.screenY = Screen.height;
    }
}
