/*
 * Holds the PlayerPrefs key names and the achievement tables, and turns gameplay events into
 * stored counters and one-time achievement unlocks. Awake builds the achievement key and
 * description arrays. Start loads every counter into a static int and publishes the assigned
 * object as AchievementView. The static event methods called from other scripts need both of those
 * steps to have run. Each counter method increments its static copy, writes it back, compares the
 * stored value with its thresholds, and calls Achievement, which sets the key to 1 once and
 * notifies the AchievementsList on AchievementView.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerPrefsScript : MonoBehaviour 
{
	/// <summary>
	/// Key names for settings, best scores and counters; other scripts read and write PlayerPrefs
	/// through these fields, so renaming a value orphans saved data.
	/// </summary>
	public static string PLAYER_PREFS_HIGHSCORE = "HighScore";
	public static string PLAYER_PREFS_HIGHSCORE_TM = "HighScore_TM";
	public static string PLAYER_PREFS_SOUND = "Sound";
	public static string PLAYER_PREFS_LANGUAGE = "Language";
	public static string PLAYER_PREFS_SCENERY = "Scenery";
	public static string PLAYER_PREFS_GRAPHICS = "Graphics";	
	public static string PLAYER_PREFS_TUTORIAL = "Tutorial";	

	/// <summary>
	/// Keys of the per-scenery play counters raised by Scenery_0 through Scenery_5 and displayed by
	/// Statistics.
	/// </summary>
	public static string PLAYER_PREFS_SCENERY_0 = "Dark_Forest";		//to scenerie	 
	public static string PLAYER_PREFS_SCENERY_1 = "Oasis";				
	public static string PLAYER_PREFS_SCENERY_2 = "Mountain";			
	public static string PLAYER_PREFS_SCENERY_3 = "Temple";			
	public static string PLAYER_PREFS_SCENERY_4 = "Grave";				
	public static string PLAYER_PREFS_SCENERY_5 = "Villa";				

	/// <summary>
	/// Keys of the lifetime kill and games-played counters that are mirrored in the static ints
	/// declared further down.
	/// </summary>
	public static string PLAYER_PREFS_SUMA_ZABITYCH = "SumaZabitych";
	public static string PLAYER_PREFS_ILOSC_CLASSIC_MODE = "Ilosc_CM";
	public static string PLAYER_PREFS_ILOSC_TIME_MODE = "Ilosc_TM";

	public static string PLAYER_PREFS_ZABICI_LATAJACY = "Zabici_Latajacy";
	public static string PLAYER_PREFS_ZABICI_SILNI = "Zabici_Silni";
	public static string PLAYER_PREFS_ZABICI_GORNICY = "Zabici_Gornicy";
	public static string PLAYER_PREFS_ZABICI_GRUBI = "Zabici_Grubi";
	public static string PLAYER_PREFS_ZABICI_ZWYKLI = "Zabici_Zwykli";
	public static string PLAYER_PREFS_ZABICI_BOOSTER_LOD = "Zabici_Booster_Lod";
	public static string PLAYER_PREFS_ZABICI_BOOSTER_LASER = "Zabici_Booster_Laser";
	public static string PLAYER_PREFS_ZABICI_BOOSTER_SWIPE = "Zabici_Booster_Swipe";

	/// <summary>
	/// Each achievement title is also its PlayerPrefs key: a stored 1 means unlocked, and 0 or a
	/// missing key means locked; ACHIEVEMENTS_DESCRIPTION shares the same indices.
	/// </summary>
	public static string[]  PLAYER_PREFS_ACHIEVEMENT;							//to achievement
	public static string[]  ACHIEVEMENTS_DESCRIPTION;

	void Awake() 
	{
		// Both arrays have 34 slots, indices 0 to 33, so any index given to Achievement must be in
		// that range. They are filled in Awake so they exist before Start in this scene reads
		// them.
		PLAYER_PREFS_ACHIEVEMENT = new string[34];

		PLAYER_PREFS_ACHIEVEMENT [0] = "The Dark Forest";
		PLAYER_PREFS_ACHIEVEMENT [1] = "Dwarfs Treat";
		PLAYER_PREFS_ACHIEVEMENT [2] = "Bloody Welcome";
		PLAYER_PREFS_ACHIEVEMENT [3] = "Zombie Dwarfs Slayer";
		PLAYER_PREFS_ACHIEVEMENT [4] = "Cursed Number";
		PLAYER_PREFS_ACHIEVEMENT [5] = "Legio Mortuum";
		PLAYER_PREFS_ACHIEVEMENT [6] = "Veteran";
		PLAYER_PREFS_ACHIEVEMENT [7] = "Master of Time";
		PLAYER_PREFS_ACHIEVEMENT [8] = "It's Just the Beginning";
		PLAYER_PREFS_ACHIEVEMENT [9] = "Practise Makes Perfect";
		PLAYER_PREFS_ACHIEVEMENT [10] = "True Slaughterer";
		PLAYER_PREFS_ACHIEVEMENT [11] = "It's Gonna Be Hot";
		PLAYER_PREFS_ACHIEVEMENT [12] = "Death to Zombie Dwarfs!";
		PLAYER_PREFS_ACHIEVEMENT [13] = "Sudden Death";
		PLAYER_PREFS_ACHIEVEMENT [14] = "KABOOM!";
		PLAYER_PREFS_ACHIEVEMENT [15] = "Zombie Dwarf Baron";
		PLAYER_PREFS_ACHIEVEMENT [16] = "It's Raining Dwarfs";
		PLAYER_PREFS_ACHIEVEMENT [17] = "Bodybuilder";
		PLAYER_PREFS_ACHIEVEMENT [18] = "Unexpected Help";
		PLAYER_PREFS_ACHIEVEMENT [19] = "Sneaky Little Guys";
		PLAYER_PREFS_ACHIEVEMENT [20] = "Ordinary Job";
		PLAYER_PREFS_ACHIEVEMENT [21] = "Bronze Three";
		PLAYER_PREFS_ACHIEVEMENT [22] = "Silver Five";
		PLAYER_PREFS_ACHIEVEMENT [23] = "Gold Seven";
		PLAYER_PREFS_ACHIEVEMENT [24] = "Absolute Zero";
		// The trailing space is part of the stored key, so trimming it would make an existing
		// unlock read as locked.
		PLAYER_PREFS_ACHIEVEMENT [25] = "Laser Eyes ";
		PLAYER_PREFS_ACHIEVEMENT [26] = "Blade Dancer";
		PLAYER_PREFS_ACHIEVEMENT [27] = "Bocaj Niarp";
		PLAYER_PREFS_ACHIEVEMENT [28] = "Desert Storm";
		PLAYER_PREFS_ACHIEVEMENT [29] = "Mountain Pass";
		PLAYER_PREFS_ACHIEVEMENT [30] = "Sunken Temple";
		PLAYER_PREFS_ACHIEVEMENT [31] = "Graveyard";
		PLAYER_PREFS_ACHIEVEMENT [32] = "Village";
		PLAYER_PREFS_ACHIEVEMENT [33] = "Traveler";


		ACHIEVEMENTS_DESCRIPTION = new string[34];

		ACHIEVEMENTS_DESCRIPTION[0] = "Play in The Dark Forest";
		ACHIEVEMENTS_DESCRIPTION[1] = "Zombie dwarfs will hunt you down";
		ACHIEVEMENTS_DESCRIPTION[2] = "Kill 100 zombie dwarfs";
		ACHIEVEMENTS_DESCRIPTION[3] = "Kill 500 zombie dwarfs";
		ACHIEVEMENTS_DESCRIPTION[4] = "Kill 2323 zombie dwarfs";
		ACHIEVEMENTS_DESCRIPTION[5] = "Kill 10000 zombie dwarfs";
		ACHIEVEMENTS_DESCRIPTION[6] = "Play 100 times in Classic Mode";
		ACHIEVEMENTS_DESCRIPTION[7] = "Play 100 times in Time Mode";
		ACHIEVEMENTS_DESCRIPTION[8] = "Achieve score of 100 points or higher in Classic Mode";
		ACHIEVEMENTS_DESCRIPTION[9] = "Achieve score of 200 points or higher in Classic Mode";
		ACHIEVEMENTS_DESCRIPTION[10] = "Achieve score of 300 points or higher in Classic Mode";
		ACHIEVEMENTS_DESCRIPTION[11] = "Achieve score of 100 points or higher in Time Mode";
		ACHIEVEMENTS_DESCRIPTION[12] = "Achieve score of 200 points or higher in Time Mode";
		ACHIEVEMENTS_DESCRIPTION[13] = "Achieve score of 300 points or higher in Time Mode";
		ACHIEVEMENTS_DESCRIPTION[14] = "Kill five zombie dwarfes by blowing up zombie miner";
		ACHIEVEMENTS_DESCRIPTION[15] = "Get killed by a flying dwarf";
		ACHIEVEMENTS_DESCRIPTION[16] = "Kill 100 flying zombie dwarfs";
		ACHIEVEMENTS_DESCRIPTION[17] = "Kill 100 strong zombie dwarfs";
		ACHIEVEMENTS_DESCRIPTION[18] = "Kill 100 zombie miners";
		ACHIEVEMENTS_DESCRIPTION[19] = "Kill 100 underhand zombie dwarfs";
		ACHIEVEMENTS_DESCRIPTION[20] = "Kill 1000 minor zombie dwarfs";
		ACHIEVEMENTS_DESCRIPTION[21] = "Kill 3 zombie dwarfs with one strike";
		ACHIEVEMENTS_DESCRIPTION[22] = "Kill 5 zombie dwarfs with one strike";
		ACHIEVEMENTS_DESCRIPTION[23] = "Kill 7 zombie dwarfs with one strike";
		ACHIEVEMENTS_DESCRIPTION[24] = "Kill 500 frozen zombie dwarfs";
		ACHIEVEMENTS_DESCRIPTION[25] = "Kill 500 zombie dwarfs using laser";
		ACHIEVEMENTS_DESCRIPTION[26] = "Kill 500 zombie dwarfs using swipe";
		ACHIEVEMENTS_DESCRIPTION[27] = "???";
		ACHIEVEMENTS_DESCRIPTION[28] = "Play in the Desert Oasis";
		ACHIEVEMENTS_DESCRIPTION[29] = "Play in the Mountain Pass";
		ACHIEVEMENTS_DESCRIPTION[30] = "Play in the Sunken Temple";
		ACHIEVEMENTS_DESCRIPTION[31] = "Play in the Graveyard";
		ACHIEVEMENTS_DESCRIPTION[32] = "Play in the Village";
		ACHIEVEMENTS_DESCRIPTION[33] = "Play in each location";
	}

	/// <summary>
	/// In-memory copies of the counters, loaded in Start; each event method increments the copy and
	/// then writes it, so the stored value equals the copy afterwards.
	/// </summary>
	public static int SUMA_ZABITYCH_INT;
	public static int ILOSC_CM_INT;
	public static int ILOSC_TM_INT;
	
	public static int ZABICI_LATAJACY_INT;
	public static int ZABICI_SILNI_INT;
	public static int ZABICI_GORNICY_INT;
	public static int ZABICI_GRUBI_INT;
	public static int ZABICI_ZWYKLI_INT;

	public static int ZABICI_BOOSTER_LOD_INT;
	public static int ZABICI_BOOSTER_LASER_INT;
	public static int ZABICI_BOOSTER_SWIPE_INT;

	public GameObject kabanosy;
	/// <summary>
	/// Shared by the static methods; Achievement calls GetComponent&lt;AchievementsList&gt;() on
	/// it, so it must be assigned in Start before any unlock happens.
	/// </summary>
	public static GameObject AchievementView;

	// Use this for initialization
	void Start () 
	{
		// Prints the stored unlock state of achievements 32, 31 and 0 to the console.
		print(PlayerPrefs.GetInt(PLAYER_PREFS_ACHIEVEMENT[32]));

		print(PlayerPrefs.GetInt(PLAYER_PREFS_ACHIEVEMENT[31]));
		print(PlayerPrefs.GetInt(PLAYER_PREFS_ACHIEVEMENT[0]));
		

		// GetInt returns 0 for a missing key, so on a fresh install every counter starts at zero.
		PlayerPrefsScript.SUMA_ZABITYCH_INT = PlayerPrefs.GetInt (PLAYER_PREFS_SUMA_ZABITYCH);
		PlayerPrefsScript.ILOSC_CM_INT = PlayerPrefs.GetInt (PLAYER_PREFS_ILOSC_CLASSIC_MODE);
		PlayerPrefsScript.ILOSC_TM_INT = PlayerPrefs.GetInt (PLAYER_PREFS_ILOSC_TIME_MODE);
		PlayerPrefsScript.ZABICI_LATAJACY_INT = PlayerPrefs.GetInt (PLAYER_PREFS_ZABICI_LATAJACY);
		PlayerPrefsScript.ZABICI_SILNI_INT = PlayerPrefs.GetInt (PLAYER_PREFS_ZABICI_SILNI);
		PlayerPrefsScript.ZABICI_GORNICY_INT = PlayerPrefs.GetInt (PLAYER_PREFS_ZABICI_GORNICY);
		PlayerPrefsScript.ZABICI_GRUBI_INT = PlayerPrefs.GetInt (PLAYER_PREFS_ZABICI_GRUBI);
		PlayerPrefsScript.ZABICI_ZWYKLI_INT = PlayerPrefs.GetInt (PLAYER_PREFS_ZABICI_ZWYKLI);
		PlayerPrefsScript.ZABICI_BOOSTER_LOD_INT = PlayerPrefs.GetInt (PLAYER_PREFS_ZABICI_BOOSTER_LOD);
		PlayerPrefsScript.ZABICI_BOOSTER_LASER_INT = PlayerPrefs.GetInt (PLAYER_PREFS_ZABICI_BOOSTER_LASER);
		PlayerPrefsScript.ZABICI_BOOSTER_SWIPE_INT = PlayerPrefs.GetInt (PLAYER_PREFS_ZABICI_BOOSTER_SWIPE);

		// Publishes the inspector-assigned object so the static Achievement method can reach it.
		PlayerPrefsScript.AchievementView = kabanosy;

	}

	/// <summary>
	/// Unlocks only when the stored value is 0: it sets the value to 1 and then calls Unlock, so
	/// repeated calls for the same index do nothing after the first.
	/// </summary>
	public static void Achievement(int AchievNumber)
	{
			if( PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[AchievNumber]) == 0)
			{
					PlayerPrefs.SetInt( PLAYER_PREFS_ACHIEVEMENT[AchievNumber], 1);
					AchievementView.GetComponent<AchievementsList>().Unlock(AchievNumber); //AchievementsList

			}
	}

	/// <summary>
	/// Unlocks 33 only when indices 0 and 28 to 32, the six "Play in" achievements, are all stored
	/// as 1.
	/// </summary>
	public static void CheckAllSceneries()
	{
		if(	PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[33]) == 0  && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[0]) == 1 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[28]) == 1 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[29]) == 1 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[30]) == 1 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[31]) == 1 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[32]) == 1 )
		{
			Achievement(33);
		}
	}


	/// <summary>
	/// Adds one kill to the total and tests each threshold independently rather than with else-if.
	/// A stored total that already exceeds several thresholds therefore unlocks all of them in one
	/// call; at 600, for example, both 2 and 3 unlock.
	/// </summary>
	public static void Suma_zabitych()
	{
		PlayerPrefsScript.SUMA_ZABITYCH_INT++;
		PlayerPrefs.SetInt( PLAYER_PREFS_SUMA_ZABITYCH, SUMA_ZABITYCH_INT);

		// Reads back the value that was just written, which equals SUMA_ZABITYCH_INT, so the
		// comparison uses the persisted total.
		if( PlayerPrefs.GetInt( PLAYER_PREFS_SUMA_ZABITYCH) >= 100 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[2]) == 0)
		{
			PlayerPrefsScript.Achievement (2);

		}

		if( PlayerPrefs.GetInt( PLAYER_PREFS_SUMA_ZABITYCH) >= 500 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[3]) == 0)
		{
			PlayerPrefsScript.Achievement (3);
		}

		if( PlayerPrefs.GetInt( PLAYER_PREFS_SUMA_ZABITYCH) >= 2323 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[4]) == 0)
		{
			PlayerPrefsScript.Achievement (4);
		}

		if( PlayerPrefs.GetInt( PLAYER_PREFS_SUMA_ZABITYCH) >= 10000 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[5]) == 0)
		{
			PlayerPrefsScript.Achievement (5);
		}
	}


	/// <summary>
	/// Scenery counters have no static copy and unlock nothing: each call reads, increments and
	/// writes PlayerPrefs directly, and a missing key starts the count from 0.
	/// </summary>
	public static void Scenery_0()
	{
		int Licznik = PlayerPrefs.GetInt(PLAYER_PREFS_SCENERY_0);

		Licznik++;

		PlayerPrefs.SetInt(PLAYER_PREFS_SCENERY_0, Licznik);
	}

	public static void Scenery_1()
	{
		int Licznik = PlayerPrefs.GetInt(PLAYER_PREFS_SCENERY_1);
		
		Licznik++;
		
		PlayerPrefs.SetInt(PLAYER_PREFS_SCENERY_1, Licznik);
	}

	public static void Scenery_2()
	{
		int Licznik = PlayerPrefs.GetInt(PLAYER_PREFS_SCENERY_2);
		
		Licznik++;
		
		PlayerPrefs.SetInt(PLAYER_PREFS_SCENERY_2, Licznik);
	}

	public static void Scenery_3()
	{
		int Licznik = PlayerPrefs.GetInt(PLAYER_PREFS_SCENERY_3);
		
		Licznik++;
		
		PlayerPrefs.SetInt(PLAYER_PREFS_SCENERY_3, Licznik);
	}

	public static void Scenery_4()
	{
		int Licznik = PlayerPrefs.GetInt(PLAYER_PREFS_SCENERY_4);
		
		Licznik++;
		
		PlayerPrefs.SetInt(PLAYER_PREFS_SCENERY_4, Licznik);
	}

	public static void Scenery_5()
	{
		int Licznik = PlayerPrefs.GetInt(PLAYER_PREFS_SCENERY_5);
		
		Licznik++;
		
		PlayerPrefs.SetInt(PLAYER_PREFS_SCENERY_5, Licznik);
	}

	/// <summary>
	/// Same pattern as the total-kill counter: at 100 stored kills of this kind, achievement 16
	/// unlocks.
	/// </summary>
	public static void Zabici_Latajacy()
	{
		PlayerPrefsScript.ZABICI_LATAJACY_INT++;
		PlayerPrefs.SetInt( PLAYER_PREFS_ZABICI_LATAJACY, PlayerPrefsScript.ZABICI_LATAJACY_INT);

		if( PlayerPrefs.GetInt( PLAYER_PREFS_ZABICI_LATAJACY) >= 100 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[16]) == 0)
		{
			PlayerPrefsScript.Achievement (16);
		}	
	}

	public static void Zabici_Silni()
	{
		PlayerPrefsScript.ZABICI_SILNI_INT++;
		PlayerPrefs.SetInt( PLAYER_PREFS_ZABICI_SILNI, PlayerPrefsScript.ZABICI_SILNI_INT);
		
		if( PlayerPrefs.GetInt( PLAYER_PREFS_ZABICI_SILNI) >= 100 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[17]) == 0)
		{
			PlayerPrefsScript.Achievement(17);
		}
	}

	public static void Zabici_Gornicy()
	{
		PlayerPrefsScript.ZABICI_GORNICY_INT++;
		PlayerPrefs.SetInt( PLAYER_PREFS_ZABICI_GORNICY, PlayerPrefsScript.ZABICI_GORNICY_INT);
		
		if( PlayerPrefs.GetInt( PLAYER_PREFS_ZABICI_GORNICY) >= 100 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[18]) == 0)
		{
			PlayerPrefsScript.Achievement (18);
		}
	}

	public static void Zabici_Grubi()
	{
		PlayerPrefsScript.ZABICI_GRUBI_INT++;
		PlayerPrefs.SetInt( PLAYER_PREFS_ZABICI_GRUBI, PlayerPrefsScript.ZABICI_GRUBI_INT);
		
		if( PlayerPrefs.GetInt( PLAYER_PREFS_ZABICI_GRUBI) >= 100 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[19]) == 0)
		{
			PlayerPrefsScript.Achievement (19);
		}
	}

	/// <summary>
	/// This counter needs 1000 rather than 100 kills to unlock achievement 20.
	/// </summary>
	public static void Zabici_Zwykli()
	{
		PlayerPrefsScript.ZABICI_ZWYKLI_INT++;
		PlayerPrefs.SetInt (PLAYER_PREFS_ZABICI_ZWYKLI, PlayerPrefsScript.ZABICI_ZWYKLI_INT);

		if (PlayerPrefs.GetInt (PLAYER_PREFS_ZABICI_ZWYKLI) >= 1000 && PlayerPrefs.GetInt (PLAYER_PREFS_ACHIEVEMENT[20]) == 0) 
		{
			PlayerPrefsScript.Achievement(20);
		}
	}

	/// <summary>
	/// Uses the LOD key and counter; 500 kills unlock achievement 24.
	/// </summary>
	public static void Zabici_Booster_Freeze()
	{
		PlayerPrefsScript.ZABICI_BOOSTER_LOD_INT++;
		PlayerPrefs.SetInt(PLAYER_PREFS_ZABICI_BOOSTER_LOD, PlayerPrefsScript.ZABICI_BOOSTER_LOD_INT);

		if (PlayerPrefs.GetInt (PLAYER_PREFS_ZABICI_BOOSTER_LOD) >= 500 && PlayerPrefs.GetInt (PLAYER_PREFS_ACHIEVEMENT[24]) == 0) 
		{
			PlayerPrefsScript.Achievement(24);
		}
	}

	public static void Zabici_Booster_Laser()
	{
		PlayerPrefsScript.ZABICI_BOOSTER_LASER_INT++;
		PlayerPrefs.SetInt(PLAYER_PREFS_ZABICI_BOOSTER_LASER, PlayerPrefsScript.ZABICI_BOOSTER_LASER_INT);

		if (PlayerPrefs.GetInt (PLAYER_PREFS_ZABICI_BOOSTER_LASER) >= 500 && PlayerPrefs.GetInt (PLAYER_PREFS_ACHIEVEMENT[25]) == 0) 
		{
			PlayerPrefsScript.Achievement(25);
		}
	}

	public static void Zabici_Booster_Swipe()
	{
		PlayerPrefsScript.ZABICI_BOOSTER_SWIPE_INT++;
		PlayerPrefs.SetInt(PLAYER_PREFS_ZABICI_BOOSTER_SWIPE, PlayerPrefsScript.ZABICI_BOOSTER_SWIPE_INT);
		
		if (PlayerPrefs.GetInt (PLAYER_PREFS_ZABICI_BOOSTER_SWIPE) >= 500 && PlayerPrefs.GetInt (PLAYER_PREFS_ACHIEVEMENT[26]) == 0) 
		{
			PlayerPrefsScript.Achievement(26);
		}
	}


	/// <summary>
	/// Counts one game for each mode flag that is true, so if both flags were set, both counters
	/// would rise. Achievements 6 and 7 are requested on every call at or above 100 and rely on
	/// Achievement's own guard to unlock only once.
	/// </summary>
	public static void ILOSC_MODE()
	{
		if( GameScript.ClassicMode == true)
		{
			PlayerPrefsScript.ILOSC_CM_INT++;
			PlayerPrefs.SetInt(PLAYER_PREFS_ILOSC_CLASSIC_MODE, PlayerPrefsScript.ILOSC_CM_INT);

			if( PlayerPrefs.GetInt(PLAYER_PREFS_ILOSC_CLASSIC_MODE) >= 100)
			{
				PlayerPrefsScript.Achievement(6);
			}
		}

		if( GameScript.TimeMode == true)
		{
			PlayerPrefsScript.ILOSC_TM_INT++;
			PlayerPrefs.SetInt(PLAYER_PREFS_ILOSC_TIME_MODE, PlayerPrefsScript.ILOSC_TM_INT);
			
			if( PlayerPrefs.GetInt(PLAYER_PREFS_ILOSC_TIME_MODE) >= 100)
			{
				PlayerPrefsScript.Achievement(7);
			}
		}
	}
	
	/// <summary>
	/// Compares one score against three rising thresholds for the active mode; a Classic score of
	/// 250, for example, unlocks 8 and 9 in one call but not 10.
	/// </summary>
	public static void ACHIEV_SCORE(int score)
	{
		if( GameScript.ClassicMode == true)
		{
			if( score >= 100 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[8]) == 0)
			{
				PlayerPrefsScript.Achievement(8);
			}
			
			if( score >= 200 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[9]) == 0)
			{
				PlayerPrefsScript.Achievement(9);
			}
			
			if( score >= 300 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[10]) == 0)
			{
				PlayerPrefsScript.Achievement(10);
			}
		}
		
		if( GameScript.TimeMode == true)
		{
			if( score >= 100 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[11]) == 0)
			{
				PlayerPrefsScript.Achievement(11);
			}
			
			if( score >= 200 && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[12]) == 0)
			{
				PlayerPrefsScript.Achievement(12);
			}
			
			if( score >= 300  && PlayerPrefs.GetInt( PLAYER_PREFS_ACHIEVEMENT[13]) == 0)
			{
				PlayerPrefsScript.Achievement(13);
			}
		}
	}

	

}
