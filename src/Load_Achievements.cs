/*
 * On Awake, restores progress into Main_Menu's static tables from two plain text files in the
 * persistent data folder. The achievements file holds one line per achievement flag, followed by
 * the pathogen count and the random play count. The levels file holds one line per level flag. A
 * missing file leaves its tables as they were.
 */
using System;
using System.IO;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Load_Achievements : MonoBehaviour
{
	public string fileName;

	public string fileName2;

	[NonSerialized]
	public static string path;

	static Load_Achievements()
	{
		// Resolved once for the type; SaveAndQuitMenu also uses it as its save folder.
		Load_Achievements.path = UnityEngine.Application.persistentDataPath;
	}

	public Load_Achievements()
	{
		fileName = "achievements";
		fileName2 = "levels_complete";
	}

	public virtual void Awake()
	{
		if (File.Exists(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Load_Achievements.path, "/"), this.fileName)))
		{
			StreamReader streamReader = File.OpenText(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Load_Achievements.path, "/"), this.fileName));
			bool[] achievements = Main_Menu.achievementsComplete;
			for (int i = 0; i < achievements.Length; i = i + 1)
			{
				string line = streamReader.ReadLine();
				// Only the exact text "1" counts as earned; any other line clears the flag,
				// including a missing one, which ReadLine returns as null.
				if (line == "1")
				{
					achievements[i] = true;
				}
				else
				{
					achievements[i] = false;
				}
			}
			// These two lines must follow the flag lines in this order, because the loop reads
			// exactly one line per array entry.
			string pathogenLine = streamReader.ReadLine();
			Main_Menu.pathogensDestroyed = UnityBuiltins.parseInt(pathogenLine);
			Main_Menu.randomPlays = UnityBuiltins.parseInt(streamReader.ReadLine());
			MonoBehaviour.print(Main_Menu.randomPlays);
			streamReader.Close();
		}
		if (File.Exists(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Load_Achievements.path, "/"), this.fileName2)))
		{
			StreamReader levelReader = File.OpenText(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Load_Achievements.path, "/"), this.fileName2));
			bool[] levels = Main_Menu.levelsComplete;
			for (int j = 0; j < levels.Length; j = j + 1)
			{
				string levelLine = levelReader.ReadLine();
				if (levelLine == "1")
				{
					levels[j] = true;
				}
				else
				{
					levels[j] = false;
				}
			}
			levelReader.Close();
		}
	}

	public virtual void Main()
	{
	}
}
