/*
 * Drives the main menu scene. On Awake it loads progress, achievement counters, settings and
 * encountered-cell flags from line-based text files. It derives achievements from that progress
 * and writes the files back. OnGUI draws one of six pages, chosen by page, from which the player
 * continues a save, starts a game, sets up a random infection, or views achievements, the
 * glossary, settings and credits. Static fields such as firstOpen, the completion arrays and the
 * setting, cell and enemy choices outlive scene loads, and firstOpen limits the disk reload to the
 * first visit. Settings take effect through SetShaders and the Music object's volume.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using UnityScript.Lang;

[ RequireComponent( typeof ( AudioSource ) )]
[ System.Serializable]
public class Main_Menu : MonoBehaviour {

/// <summary>
/// Played through the required AudioSource on each menu choice and before a level opens.
/// </summary>
public AudioClip beep;
public GUISkin menuSkin;
/// <summary>
/// Static, so it survives scene loads. While true, Awake reloads progress and cell files from disk.
/// OpenLevel and a random-infection start set it false, so later menu visits keep the in-memory
/// values instead.
/// </summary>
public static bool firstOpen = true;
private float areaWidth;
private float areaHeight;
/// <summary>
/// The saved-game file holds a scene name on its first line, followed by three integers when that
/// scene is a random infection.
/// </summary>
public string fileToLoad = "save";
private string line;
private string levelToLoad = "Level 1 - First Encounter";
/// <summary>
/// Selects the OnGUI page: 0 main, 1 random infection, 2 achievements, 3 glossary, 4 settings, 5
/// credits.
/// </summary>
private int page;
private int areaX;
private int areaY;
public GUIStyle style;
/// <summary>
/// Indexed in parallel with achievementGraphics, achievementIncompleteGraphics and
/// achievementsComplete, so each of those needs at least as many entries as there are titles.
/// </summary>
public string[] achievementTitles;
public Texture2D[] achievementGraphics;
public Texture2D[] achievementIncompleteGraphics;
public Texture2D completeGraphic;
public Texture2D incompleteGraphic;
public static int pathogensDestroyed = 0;
public static int randomPlays = 0;
private int X;
private int Y;
/// <summary>
/// Each whole unit of this scrollbar value shifts every achievement card left by one card width,
/// 0.3 of the screen width.
/// </summary>
private float scrollPoint = 0;
public static string path;
public string fileName = "achievements";
public string fileName2 = "levels_complete";
/// <summary>
/// Stored one per line as 1 or 0, ahead of the pathogen and random-play counters in the
/// achievements file.
/// </summary>
public static bool[] achievementsComplete = new bool [6];
/// <summary>
/// Awake checks indexes 11 and 12 individually and all thirteen together when deriving
/// achievements.
/// </summary>
public static bool[] levelsComplete = new bool [13];
public static string settingChoice;
public static int enemyChoice;
public static int randomEnemy;
public static int cellChoice;
/// <summary>
/// These three flags step the random infection page through its setting, cell and enemy choices, in
/// that order.
/// </summary>
private bool settingChosen;
private bool enemyChosen;
private bool cellChosen;
/// <summary>
/// SetShaders targets these materials. Element 0 ends up following the environment toggle, and the
/// rest follow the leukocyte and pathogen toggle.
/// </summary>
public Material[] materials;
private bool reflective1;
private bool reflective2;
public static float turnSpeed;
public static bool hideHUD;
public static bool lowPoly;
/// <summary>
/// The settings file holds turn speed, three 1/0 flags and two volumes, one per line. Reader and
/// writer must keep that order.
/// </summary>
public string settingsFile;
public static float soundFXVolume;
public static float musicVolume;
public Texture2D[] images;
/// <summary>
/// Glossary texts, indexed in parallel with images.
/// </summary>
public string[] entries;
private float scrollPoint2 = 0;
public Font altFont;
public string[] creditCategories;
private float scrollPoint3;
public GUIStyle creditStyle;
/// <summary>
/// Flags for cells the player has met, kept across scenes and mirrored in the file named by
/// eduFileName.
/// </summary>
public static bool[] cellsEncountered = new bool [17];
public string eduFileName = "cells_encountered";

void  Awake (){
	// First-visit defaults. The settings file read further down overrides them when it exists.
	if ( firstOpen == true ) {
		musicVolume = 1;
		soundFXVolume = 1;
		turnSpeed = 1;
		settingsFile = "settings";
		hideHUD = false;
		reflective1 = true;
		reflective2 = false;
		menuSkin.box.fontSize = 17*( Screen.height / 1080 );
	}

	path = Application.persistentDataPath;
	Screen.showCursor = true;

	// If a save file existed, load achievements, pathogens destroyed, and levels complete into local variables

	if ( firstOpen == true ) {
		// Six 1/0 lines come first, then the pathogen count, then the random-play count. Any line
		// other than exactly "1" counts as incomplete.
		if ( File.Exists( path + "/" + fileName ) ) {
			StreamReader reader = File.OpenText( path + "/" + fileName );
	
			for ( int i = 0; i < achievementsComplete.Length; i++ ) {
				line = reader.ReadLine();
				if ( line == "1" ) achievementsComplete[i] = true;
				else achievementsComplete[i] = false;
			}
			line = reader.ReadLine();
			pathogensDestroyed = UnityBuiltins.parseInt( line );
			randomPlays = UnityBuiltins.parseInt( reader.ReadLine() );

			reader.Close();
		}

		if ( File.Exists( path + "/" + fileName2 ) ) {
			StreamReader reader = File.OpenText( path + "/" + fileName2 );

			for ( int i = 0; i < levelsComplete.Length; i++ ) {
				line = reader.ReadLine();
				if ( line == "1" ) levelsComplete[i] = true;
				else levelsComplete[i] = false;
			}
			
			reader.Close();
		}
	}

	// Check for game progress based on gameplay variables and update achievement graphics accordingly

	if ( pathogensDestroyed >= 50 ) achievementsComplete[0] = true;
	// Achievements are only set to true here, never cleared, so a loaded true flag stays true. For
	// example, 120 pathogens sets index 0 but not index 1.
	if ( pathogensDestroyed >= 200 ) achievementsComplete[1] = true;
	// Index 5 needs all 13 level flags set.
	int levelsTotal = 0;

	foreach ( bool level in levelsComplete ) {
		if ( level == true ) levelsTotal++;
	}
	if ( levelsTotal >= 13 ) achievementsComplete[5] = true;
	// Finishing the last level unlocks index 3, and the second-to-last level unlocks index 2.
	if ( levelsComplete[12] == true ) achievementsComplete[3] = true;
	if ( levelsComplete[11] == true ) achievementsComplete[2] = true;
	if ( randomPlays >= 10 ) achievementsComplete[4] = true;

	// Rewrite achievement and progress files

	string progPath = Load_Achievements.path;
	// Creating the folder first keeps File.CreateText below from failing on a missing directory.
	if ( !Directory.Exists( progPath ) ) Directory.CreateDirectory( progPath );
	// Deleting and recreating the file makes it match the values just derived, in the same layout
	// Awake reads.
	if ( File.Exists( progPath + "/" + fileName ) ) File.Delete( progPath + "/" + fileName );
	StreamWriter writeProgress = File.CreateText( progPath + "/" + fileName );
	foreach ( bool achievement in achievementsComplete ) {
		if ( achievement == true ) writeProgress.WriteLine( "1" );
		else writeProgress.WriteLine( "0" );
	}
	writeProgress.WriteLine( pathogensDestroyed );
	writeProgress.WriteLine( randomPlays );
	writeProgress.Close();
	
	if ( File.Exists( progPath + "/" + fileName2 ) ) File.Delete( progPath + "/" + fileName2 );
	StreamWriter writeProgress2 = File.CreateText( progPath + "/" + fileName2 );
	foreach ( bool level in levelsComplete ) {
		if ( level == true ) writeProgress2.WriteLine( "1" );
		else writeProgress2.WriteLine( "0" );
	}
	writeProgress2.Close();

	// Load settings

	if ( File.Exists( progPath + "/" + settingsFile ) ) {
		// Reads the six settings lines in the order the settings page's Back button writes them.
		StreamReader reader = File.OpenText( progPath + "/" + settingsFile );
		turnSpeed = UnityBuiltins.parseFloat( reader.ReadLine() );
		line = reader.ReadLine();
		if ( line == "1" ) reflective1 = true;
		else reflective1 = false;
		line = reader.ReadLine();
		if ( line == "1" ) reflective2 = true;
		else reflective2 = false;
		line = reader.ReadLine();
		if ( line == "1" ) hideHUD = true;
		else hideHUD = false;
		soundFXVolume = UnityBuiltins.parseFloat( reader.ReadLine() );
		musicVolume = UnityBuiltins.parseFloat( reader.ReadLine() );
		reader.Close();
	}

	// Shaders and music volume are applied after the settings load, so they use the loaded values.
	SetShaders();
	StartCoroutine( SetMusicVolume() );

	// Load cell info

	if ( File.Exists( progPath + "/" + eduFileName ) && firstOpen == true ) {
		// On the first visit, the encountered-cell flags come from disk.
		StreamReader reader = File.OpenText( progPath + "/" + eduFileName );
		line = null;

		for ( int i = 0; i < cellsEncountered.Length; i++ ) {
			line = reader.ReadLine();
			if ( line == "1" ) cellsEncountered[i] = true;
			else cellsEncountered[i] = false;
		}
		reader.Close();
	} else if ( firstOpen == false && File.Exists( progPath + "/" + eduFileName ) ) {
		// On later visits the file is removed so the block below can rewrite it from the flags
		// gathered in memory during play.
		File.Delete( progPath + "/" + eduFileName );
	}

	if ( firstOpen == false ) {
		StreamWriter cWriter = File.CreateText( progPath + "/" + eduFileName );
		for ( int i = 0; i < cellsEncountered.Length; i++ ) {
			if ( cellsEncountered[i] ) cWriter.WriteLine( "1" );
			else cWriter.WriteLine( "0" );
		}
		cWriter.Close();
	}
}

void  OnGUI (){
	// Runs on every GUI event. Each case draws one page, and button presses switch page or start a
	// scene.
	switch ( page ) {

		case 0:

		GUI.skin = menuSkin;
		// Nine equal button rows fill the centred area.
		GUILayoutOption options4Buttons = GUILayout.Height( areaHeight / 9 );
		GUILayout.BeginArea( new Rect( areaX, areaY, areaWidth, areaHeight ) );

		// Check whether a save file exists. If one is found, use its information to open the level

		if ( File.Exists( path + "/" + fileToLoad ) ) {
			// This button appears only when a save file exists.
			if ( GUILayout.Button( "Continue Saved Game" , options4Buttons ) ) {
		
				string progPath = Load_Achievements.path;
				StreamReader reader = File.OpenText( progPath + "/" + fileToLoad );
				levelToLoad = reader.ReadLine();

				// If the flagged level is a random infection, read in the setting, enemy, and cell choice variables

				if ( levelToLoad == "RI Capillary" || levelToLoad == "RI Lymph Node" || levelToLoad == "RI Tissue" ) {
					// A random-infection save stores enemy choice, random enemy and cell choice on
					// the next three lines, in that order.
					int enemy = UnityBuiltins.parseInt( reader.ReadLine() );
					enemyChoice = enemy;
					int rand = UnityBuiltins.parseInt( reader.ReadLine() );
					randomEnemy = rand;
					int cell = UnityBuiltins.parseInt( reader.ReadLine() );
					cellChoice = cell;
				}

				reader.Close();
				StartCoroutine( OpenLevel( levelToLoad ) );
			}
		}
		// levelsComplete[1] decides whether New Game goes to the first level or to the tutorial.
		if ( GUILayout.Button( "New Game" , options4Buttons ) ) {

			// Open the tutorial level if the player has never completed the dialogue level

			if ( levelsComplete[1] == true ) StartCoroutine( OpenLevel( "Level 1-First Encounter" ) );
			else StartCoroutine( OpenLevel( "Tutorial Level" ) );
		}
		if ( GUILayout.Button( "Random Infection" , options4Buttons ) ) page = 1;
		if ( GUILayout.Button( "Achievements" , options4Buttons ) )  {
			page = 2;
		}
		if ( GUILayout.Button( "Glossary" , options4Buttons ) )  {
			page = 3;
		}
		if ( GUILayout.Button( "Settings" , options4Buttons ) ) page = 4;
		if ( GUILayout.Button( "Credits" , options4Buttons ) ) page = 5;
		if ( GUILayout.Button( "Quit" , options4Buttons ) ) {
			firstOpen = true;
			Application.Quit();
		}
		GUILayout.EndArea();

		// Display loading text when a scene change has been registered

		if ( Application.isLoadingLevel == true ) GUI.Label( new Rect( Screen.width*0.3f, Screen.height*0.75f, Screen.width*0.4f, Screen.height*0.07f ), "Loading...", style );
		break;

		// Case 1 is the menu for the Random Infection mode

		case 1:
		GUI.skin = menuSkin;
		// Ten-row height for the random infection buttons.
		GUILayoutOption options5Buttons = GUILayout.Height( areaHeight / 10 );
		// Only one step shows at a time: setting first, then cell type, then enemy type, each
		// ending by setting its flag.
		if ( settingChosen == false && cellChosen == false ) {
			GUILayout.BeginArea( new Rect( areaX, areaY, areaWidth, areaHeight ) );
			if ( GUILayout.Button( "Capillary" , options5Buttons ) )  {
				settingChoice = "RI Capillary";
				settingChosen = true;
				//Sets the setting choice to the capillary environment and moves on
				audio.PlayOneShot( beep );
			}
			if ( GUILayout.Button( "Lymph Node" , options5Buttons ) )  {
				settingChoice = "RI Lymph Node";
				settingChosen = true;
				//Sets the setting choice to the lymph node environment and moves on
				audio.PlayOneShot( beep );
			}
			if ( GUILayout.Button( "Tissue" , options5Buttons ) )  {
				settingChoice = "RI Tissue";
				settingChosen = true;
				//Sets the setting choice to the tissue environment and moves on
				audio.PlayOneShot( beep );
			}
			GUILayout.EndArea();
		} else if ( settingChosen == true && cellChosen == false && enemyChosen == false ) {
			GUILayout.BeginArea( new Rect( areaX, areaY, areaWidth, areaHeight ) );
			if ( GUILayout.Button( "T Cell" , options5Buttons ) )  {
				cellChoice = 1;
				cellChosen = true;
				//Sets the cell choice to the T cell and moves on
				audio.PlayOneShot( beep );
			}
			if ( GUILayout.Button( "Phagocyte" , options5Buttons ) )  {
				cellChoice = 2;
				cellChosen = true;
				//Sets the cell choice to the phagocyte and moves on
				audio.PlayOneShot( beep );
			}
			GUILayout.EndArea();
		} else if ( cellChosen == true && enemyChosen == false ) {
			GUILayout.BeginArea( new Rect( areaX, areaY, areaWidth, areaHeight ) );
			if ( GUILayout.Button( "Bacteria" , options5Buttons ) )  {
				enemyChoice = 1;
				enemyChosen = true;
				audio.PlayOneShot( beep );
				// Rounds up a random value scaled by 3. For example, 0.5 gives 1.5, which becomes
				// 2.
				randomEnemy = Mathf.CeilToInt( UnityEngine.Random.value * 3 );
			}
			if ( GUILayout.Button( "Virus" , options5Buttons ) )  {
				enemyChoice = 2;
				enemyChosen = true;
				audio.PlayOneShot( beep );
				randomEnemy = Mathf.CeilToInt( UnityEngine.Random.value * 3 );
			}
			GUILayout.EndArea();
		}
		// Once all three choices are made, firstOpen is cleared and the scene named by
		// settingChoice loads. The static choice fields carry into that scene.
		if ( settingChosen == true && enemyChosen == true && cellChosen == true ) {
			firstOpen = false;
			Application.LoadLevel( settingChoice );
		}
		if ( GUI.Button( new Rect( X*0.8f, Y*0.05f, X*0.15f, Y*0.05f ), "Back" ) ) page = 0;
		break;

		case 2:
		GUI.skin = menuSkin;
		GUI.Box( new Rect( X*0.05f, Y*0.05f, X*0.2f, X*0.025f ), "Pathogens Destroyed: " + pathogensDestroyed );

		int t = 0;

		// Display each achievement

		float scrollOffset = 0;
		Texture2D icon = null;

		foreach ( string achievement in achievementTitles ) {

			//Different achievements are paged over with the scroll bar at the bottom

			scrollOffset = scrollPoint*X*0.3f;

			// A complete achievement shows its normal graphic with the complete icon; others show
			// the incomplete ones. Each card sits 0.3 of the screen width right of the previous
			// one.
			if ( achievementsComplete[t] == true ) {
				GUI.DrawTexture( new Rect( X*0.1f + X*0.3f*t - scrollOffset , Y*0.2f, X*0.3f, X*0.3f ), achievementGraphics[t], ScaleMode.ScaleToFit );
				icon = completeGraphic;
			} if ( achievementsComplete[t] == false ) {
				GUI.DrawTexture( new Rect( X*0.1f + X*0.3f*t - scrollOffset , Y*0.2f, X*0.3f, X*0.3f ), achievementIncompleteGraphics[t], ScaleMode.ScaleToFit );
				icon = incompleteGraphic;
			}
			GUI.Box( new Rect( X*0.1f + X*0.3f*t - scrollOffset , Y*0.7f, X*0.25f, X*0.05f ), achievement );
			GUI.DrawTexture( new Rect( X*0.35f + X*0.3f*t - scrollOffset , Y*0.7f, X*0.05f, X*0.05f ), icon );
			t++;
		}
		// Size 1 between 0 and 4 allows positions 0 to 3. At position 3, card 3's left edge lands
		// at 0.1 of the screen width.
		scrollPoint = GUI.HorizontalScrollbar( new Rect( X*0.05f, Y*0.8f, X*0.9f, Y*0.05f ), scrollPoint, 1.0F, 0.0F, 4.0F ); // Allows the list to be scrolled
		if ( GUI.Button( new Rect( X*0.8f, Y*0.05f, X*0.15f, Y*0.05f ), "Back" ) ) page = 0;
		break;

		// Page 3 displays a glossary of cells

		case 3:
		float scrollOffset2 = 0;
		GUI.skin = menuSkin;
		// Declared outside the loop so the scrollbar below can use the entry count.
		int i = 0;
		for ( ; i < entries.Length; i++ ) {

			// Move the entry window in response to the scroll view

			scrollOffset2 = scrollPoint2*X*0.3f;

			// Draw a square portrait of the cell

			GUI.Box( new Rect( X*0.1f + X*0.3f*i - scrollOffset2, Y*0.2f, X*0.25f, X*0.25f ), images[i] );

			// Use a cell-like font to draw the entry

			Font oldStyle = menuSkin.box.font;
			// The alternate font is swapped into the shared skin only for the text box, then
			// restored. Portraits and other pages therefore keep the skin's own font.
			menuSkin.box.font = altFont;
			GUI.Box( new Rect( X*0.075f + X*0.3f*i - scrollOffset2, Y*0.65f, X*0.3f, X*0.15f ), entries[i] );

			// Revert to the old font

			menuSkin.box.font = oldStyle;
		}
		// With size 1 and a right edge of the count minus 2, the position runs from 0 to the count
		// minus 3. With 10 entries, that is 0 to 7.
		scrollPoint2 = GUI.HorizontalScrollbar( new Rect( X*0.05f, Y*0.9f, X*0.9f, Y*0.05f ), scrollPoint2, 1.0F, 0.0F, ( i - 2f ) );
		if ( GUI.Button( new Rect( X*0.8f, Y*0.05f, X*0.15f, Y*0.05f ), "Back" ) ) page = 0;
		break;

		case 4:
		GUI.skin = menuSkin;
		GUILayout.BeginArea( new Rect( areaX, areaY, areaWidth, areaHeight ) );
		reflective1 = GUILayout.Toggle( reflective1, "Reflective textures on leukocytes and pathogens" );
		reflective2 = GUILayout.Toggle( reflective2, "Reflective textures on environments" );
		GUILayout.Label( "(Recommended for high-performance machines only)" );

		hideHUD = GUILayout.Toggle( hideHUD, "Hide HUD while in level" );
		// Shows turnSpeed times 50, so the 0.5 to 2.0 slider reads 25% to 100%, and the default of
		// 1 reads 50%.
		GUILayout.Box( "Turning speed: " + Mathf.Floor( turnSpeed*50 ) + "%" );
		turnSpeed = GUILayout.HorizontalSlider( turnSpeed, 0.5f, 2.0f );

		GUILayout.Box( "Sound effects volume: " + Mathf.Floor( soundFXVolume*100 ) + "%" );
		soundFXVolume = GUILayout.HorizontalSlider( soundFXVolume, 0.0f, 1.0f );
		GUILayout.Box( "Music volume: " + Mathf.Floor( musicVolume*100 ) + "%" );
		musicVolume = GUILayout.HorizontalSlider( musicVolume, 0.0f, 1.0f );

		// Deletes the cell file and clears every encountered flag in memory.
		if ( GUILayout.Button( "Reset Cell Information", GUILayout.Height( Screen.height*0.04f ) ) ) {
			File.Delete( Load_Achievements.path + "/" + eduFileName );
			for ( int c = 0; c < cellsEncountered.Length; c++ ) cellsEncountered[c] = false;
		}
		GUILayout.EndArea();
		if ( GUI.Button( new Rect( X*0.8f, Y*0.05f, X*0.15f, Y*0.05f ), "Back" ) ) {

			// When the page is exited, rewrite the saved settings file with the current settings

			string path = Application.persistentDataPath;
			// Rewrites the settings in the line order Awake reads: turn speed, three flags,
			// effects volume, music volume.
			if ( File.Exists( path + "/" + settingsFile ) ) File.Delete( path + "/" + settingsFile );
			StreamWriter settingsWriter = File.CreateText( path + "/" + settingsFile );
			settingsWriter.WriteLine( turnSpeed );
			if ( reflective1 == true ) settingsWriter.WriteLine( "1" );
			else settingsWriter.WriteLine( "0" );
			if ( reflective2 == true ) settingsWriter.WriteLine( "1" );
			else settingsWriter.WriteLine( "0" );
			if ( hideHUD == true ) settingsWriter.WriteLine( "1" );
			else settingsWriter.WriteLine( "0" );
			settingsWriter.WriteLine( soundFXVolume );
			settingsWriter.WriteLine( musicVolume );
			settingsWriter.Close();
			// Applies the new shader choices and music volume at once instead of waiting for the
			// next Awake.
			SetShaders();
			Music musicPlayer = ( Music ) GameObject.FindObjectOfType (typeof(Music));
			musicPlayer.gameObject.audio.volume = musicVolume;
			page = 0;
		}
		break;

		// Page 5 displays credits

		case 5:
		// Each credit category becomes a column 0.3 of the screen width right of the previous one.
		int curLine = 0;
		GUI.skin = menuSkin;
		foreach ( string category in creditCategories ) {
			GUI.Label( new Rect( X*0.05f + X*0.3f*curLine, Y*0.2f, X*0.27f, X*0.4f ), category, creditStyle );
			curLine++;
		}
		if ( GUI.Button( new Rect( X*0.8f, Y*0.05f, X*0.15f, Y*0.05f ), "Back" ) ) page = 0;
		break;
	}
}

/// <summary>
/// Plays the beep and clears firstOpen so the next menu visit skips the disk reload. It then waits
/// 0.2 seconds before loading the scene, giving the clip time to start.
/// </summary>
IEnumerator OpenLevel ( string level  ){
	audio.PlayOneShot( beep );
	firstOpen = false;
	yield return new WaitForSeconds( 0.2f );
	Application.LoadLevel( level );
}

// Set shaders for reflective features based on player options

public void  SetShaders (){
	if ( reflective1 == true ) {
		foreach ( Material m in materials )  m.shader = Shader.Find( "Reflective/Bumped Diffuse" );
	} else foreach ( Material m in materials ) m.shader = Shader.Find( "Bumped Diffuse" );
	// Runs after the loop, so element 0 takes the environment choice over what reflective1 gave
	// it. For example, reflective1 on and reflective2 off leaves every material reflective except
	// element 0.
	if ( reflective2 == true ) materials[0].shader = Shader.Find( "Reflective/Bumped Diffuse" );
	else materials[0].shader = Shader.Find( "Bumped Diffuse" );
}

/// <summary>
/// Waits briefly so the lookup runs after Awake, then sets the volume on the Music object's
/// AudioSource.
/// </summary>
IEnumerator SetMusicVolume (){
	yield return new WaitForSeconds( 0.001f );
	Music musicPlayer = ( Music ) GameObject.FindObjectOfType (typeof(Music));
	musicPlayer.gameObject.audio.volume = musicVolume;
}

void  Main (){
// Computes a layout area 30% wide and 40% tall, centred on the screen, and caches the screen size
// in X and Y for the page layouts.
areaWidth = Screen.width*0.3f;
areaHeight = Screen.height*0.4f;
areaX =( int )( ( Screen.width*0.5f ) -( areaWidth*0.5f ) );
areaY =( int )( ( Screen.height*0.5f ) -( areaHeight*0.5f ) );
X = Screen.width;
Y = Screen.height;
}
}
