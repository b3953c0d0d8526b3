 using UnityEngine;
using System.IO;


public class Save_Achievements : MonoBehaviour {
	
	public string fileName = "achievements";						// saved in file called achievements
	public string fileName2 = "levels_complete"; 
	
	/// <summary>
	/// Saves on wake. The achievements file holds one "1" or "0" per achievement, then
	/// pathogensDestroyed, then randomPlays. The levels file holds one line per level.
	/// </summary>
	public virtual void  Awake (){			// write achievementsComplete & levelsComplete
	

	StreamWriter saveFile = null;
	
	// open a new file
		
		string persistPath = Load_Achievements.path;
		
	    if(!System.IO.Directory.Exists(persistPath))
        System.IO.Directory.CreateDirectory(persistPath);

       // Existing files are deleted so no old lines remain.
       if(System.IO.File.Exists(((persistPath + "/") + fileName))) 
        System.IO.File.Delete(((persistPath + "/") + fileName));
        saveFile = System.IO.File.CreateText(((persistPath + "/") + fileName)); 
		
		
for (int count = 0; count < (Main_Menu.achievementsComplete).Length; count++) // write if achievements are complete or not to file
		{
	if (Main_Menu.achievementsComplete[count] == true) saveFile.WriteLine("1"); else saveFile.WriteLine("0");
		}

	saveFile.WriteLine(Main_Menu.pathogensDestroyed);	// write other stats like enemies destroyed & random missions played
    saveFile.WriteLine(Main_Menu.randomPlays);
	
	saveFile.Close();										// close file
	
// open another file

if(System.IO.File.Exists(((persistPath + "/") + fileName2))) 
        System.IO.File.Delete(((persistPath + "/") + fileName2));
        saveFile = System.IO.File.CreateText(((persistPath + "/") + fileName2)); 
		
		for (int count = 0; count < (Main_Menu.levelsComplete).Length; count++) {
	if (Main_Menu.levelsComplete[count] == true) saveFile.WriteLine("1"); // write which levels have been completed to file
	else saveFile.WriteLine("0");
		
		}
		
		saveFile.Close();
		
}
		
		
		
}
