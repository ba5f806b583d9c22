/*
 * Keeps the current level's quest list and tracks, for each quest, whether it is active and
 * whether it is finished. Awake finds the gameManager on the GameCoordinator object, builds the
 * list with LoadLevel from gManager.levelNum, and then caches the Hud on the same object. Other
 * scripts then change flags by quest ID through the activate and finish methods. Those methods
 * also pass the change on to gameManager and, when a quest is activated, flash the Hud's quest
 * button. Quest IDs restart at 1 in every level, so an ID only has meaning for the level that is
 * loaded. SetLevel rebuilds the list for a given level and copies saved flags onto it.
 */
using UnityEngine;
using System.Collections;

/*	Permet de situer les quêtes dans chaque niveau
		et de connaitre si un quête est en cours d'exécution
		ou terminée
	Faire attention à la nomenclature des id des quêtes.
*/
public class Quests : MonoBehaviour 
{
	private string levelPath;
	/// <summary>
	/// Holds Quest objects only, because every loop over it casts each element to Quest. LoadLevel
	/// replaces this list with a new one, so a reference taken before a reload still points to the
	/// old list.
	/// </summary>
	public ArrayList listOfQuest;
	/// <summary>
	/// Game-wide coordinator that is told about every activation and completion. Awake looks it up
	/// by the object name "GameCoordinator", so that object must exist in the scene.
	/// </summary>
	private gameManager gManager;
	/// <summary>
	/// Assigned last in Awake, after LoadLevel has run. Activation calls made before then would
	/// reach a null Hud.
	/// </summary>
	private Hud hud;

	/// <summary>
	/// The order matters here. The list must exist before LoadLevel runs, because LoadLevel only
	/// swaps in a new list when one already exists.
	/// </summary>
	private void Awake()
	{
		gManager = GameObject.Find("GameCoordinator").GetComponent<gameManager>();
		if (listOfQuest == null)
		{
			listOfQuest = new ArrayList();
		}
		// Uses the level number held by gameManager, so the quest set follows whatever level the
		// coordinator reports when this component wakes.
		LoadLevel(gManager.levelNum);
		hud = transform.GetComponent<Hud>();
	}


	/// <summary>
	/// Restores saved state. The level is rebuilt with every quest inactive and unfinished, then
	/// each quest takes its activate and finished flags from any entry in setLevel with the same
	/// questID. If setLevel holds an ID twice, the later entry wins. IDs missing from setLevel keep
	/// their fresh false values. Entries for IDs the level does not define are ignored.
	/// </summary>
	public void SetLevel(ArrayList setLevel,int numLevel)
	{
		// tmp is the same object as listOfQuest, so changes made through it change the live list.
		ArrayList tmp = LoadLevel(numLevel);
		foreach(Quest toAffect in tmp)
		{
			foreach(Quest toAffectFrom in setLevel)
			{
				// Only the two flags are copied. Names and descriptions come from the fresh load,
				// so they reflect the current language lookup.
				if(toAffect.questID == toAffectFrom.questID)
				{
					toAffect.activate = toAffectFrom.activate;
					toAffect.finished = toAffectFrom.finished;
				}
			}
		}
	}
	
	// la fonction doit etre appelé dans le script du joueur ou l'objet
	//		qui valide la fin de quete
	public void FinishedQuest(int Tquest)
	{
		// Sets finished on every entry with that ID and notifies gameManager once per match. If
		// the ID is unknown, nothing changes and gameManager is not told. The activate flag is
		// left as it is.
		foreach(Quest tmp in listOfQuest)
		{
			if(tmp.questID == Tquest)
			{
				tmp.finished = true;
				gManager.setQuestCompleted(Tquest);
			}
		}
	}
	
	// Active une quete donné
	// la fonction doit etre appelé dans le script du joueur ou l'objet
	//		qui donne la quete
	public void ActivateQuest(int Tquest)
	{
		// gameManager is notified before the lookup and whether or not the ID exists in this
		// level. The local flag and the Hud flash only happen when a match is found.
		gManager.setQuestActivated(Tquest);
		if(listOfQuest != null)
		{
			foreach(Quest tmp in listOfQuest)
			{
				if(tmp.questID == Tquest)
				{
					tmp.activate = true;
					// The coroutine runs on the Hud's own MonoBehaviour, so the flash belongs to
					// the Hud's lifetime, not to this component's.
					hud.StartCoroutine(hud.FlashQuestButton());
				}
			}
		}
	}
	
	// Deactive quete
	// Est appelé dans le script du joueur
	public void DeactivateQuest(int Tquest)
	{
		// Clears only the local flag. Unlike activation, it does not notify gameManager or touch
		// the Hud.
		foreach(Quest tmp in listOfQuest)
		{
			if(tmp.questID == Tquest)
			{
				tmp.activate = false;
			}
		}
	}
	
	// fini la quete donné
	// la fonction doit etre appelé dans le script du joueur ou l'objet
	//		qui donne la/les quetes
	public void FinishQuest(int tQuest)
	{
		// Does the same work as FinishedQuest: it sets finished on each match and reports each one
		// to gameManager.
		foreach(Quest tmp in listOfQuest)
		{
			if(tmp.questID == tQuest)
			{
				tmp.finished = true;
				gManager.setQuestCompleted(tQuest);
			}
		}
	}
	
	// Permet de savoir si une quête est active
	// peu etre appelé de partout
	public bool IsActivateQuest(int Tquest)
	{
		// Returns true only when an entry with that ID has activate set. Finishing a quest does
		// not clear activate, so a finished quest still counts as active until DeactivateQuest is
		// called.
		foreach(Quest tmp in listOfQuest)
		{
			if(tmp.questID == Tquest && tmp.activate)
				return true;
		}
		return false;
	}

	// Permet de savoir si une quête est terminé
	// peu etre appelé de partout
	public bool IsFinishedQuest(int Tquest)
	{
		// Returns false for an unknown ID, the same as for a quest that exists but is not
		// finished.
		foreach(Quest tmp in listOfQuest)
		{
			if(tmp.questID == Tquest && tmp.finished)
				return true;
		}
		return false;
	}
	
	// Active et finie une quete en meme temps
	public void ActivateFinishedQuests(int acti,int finish)
	{
		// A single pass checks both IDs on their own. If acti and finish are equal, the same quest
		// becomes both active and finished. Unlike ActivateQuest, gameManager hears about the
		// activation only when the ID matches an entry.
		foreach(Quest tmp in listOfQuest)
		{
			if(tmp.questID == acti)
			{
				tmp.activate = true;
				gManager.setQuestActivated(acti);
				hud.StartCoroutine(hud.FlashQuestButton());
			}
			
			if(tmp.questID == finish)
			{
				tmp.finished = true;
				gManager.setQuestCompleted(finish);
			}
		}
	}

	/// <summary>
	/// Returns the live list, not a copy. Callers that change entries change the quest state
	/// directly.
	/// </summary>
	public ArrayList ShowAllLevelQuests()
	{
		return listOfQuest;
	}
	
	/// <summary>
	/// Builds the quest set for the given level number and returns the field itself. Each quest
	/// gets ID n, its name from key q_l{level}_no{n}_name and its description from
	/// q_l{level}_no{n}_value, all resolved now through LanguageManager. Every quest starts
	/// inactive and unfinished.
	/// </summary>
	public ArrayList LoadLevel(int level)
	{
		// Swaps in a fresh list so quests from a previously loaded level do not pile up. This
		// relies on the list already existing, as Awake ensures.
		if(!(listOfQuest == null))
		{
			listOfQuest = new ArrayList();
		}
		
		// Levels 1 to 10 are defined. Any other number, including 0 or a negative value, matches
		// no case and leaves the list empty. The activate, finish and query methods then find
		// nothing.
		switch(level)
		{
			// Level 1 defines five quests, with IDs 1 to 5.
			case 1:
			{
				Quest tmp = new Quest();
				tmp.questID = 1;tmp.questsName = LanguageManager.Instance.GetTextValue("q_l1_no1_name");tmp.questDescription = LanguageManager.Instance.GetTextValue("q_l1_no1_value");tmp.activate = false;tmp.finished = false;	listOfQuest.Add(tmp);
				Quest tmp2 = new Quest();
				tmp2.questID = 2;tmp2.questsName = LanguageManager.Instance.GetTextValue("q_l1_no2_name");tmp2.questDescription = LanguageManager.Instance.GetTextValue("q_l1_no2_value");tmp2.activate = false;tmp2.finished = false;listOfQuest.Add(tmp2);
				Quest tmp3 = new Quest();
				tmp3.questID = 3;tmp3.questsName = LanguageManager.Instance.GetTextValue("q_l1_no3_name");tmp3.questDescription = LanguageManager.Instance.GetTextValue("q_l1_no3_value");tmp3.activate = false;tmp3.finished = false;	listOfQuest.Add(tmp3);
				Quest tmp4 = new Quest();
				tmp4.questID = 4;tmp4.questsName = LanguageManager.Instance.GetTextValue("q_l1_no4_name");tmp4.questDescription = LanguageManager.Instance.GetTextValue("q_l1_no4_value");tmp4.activate = false;tmp4.finished = false;listOfQuest.Add(tmp4);
				Quest tmp5 = new Quest();
				tmp5.questID = 5;tmp5.questsName = LanguageManager.Instance.GetTextValue("q_l1_no5_name");tmp5.questDescription = LanguageManager.Instance.GetTextValue("q_l1_no5_value");tmp5.activate = false;tmp5.finished = false;listOfQuest.Add(tmp5);
			}
			break;
			// Levels 2 through 6 each define four quests, with IDs 1 to 4.
			case 2:
			{
				Quest tmp = new Quest();
				tmp.questID = 1;tmp.questsName = LanguageManager.Instance.GetTextValue("q_l2_no1_name");tmp.questDescription = LanguageManager.Instance.GetTextValue("q_l2_no1_value");tmp.activate = false;tmp.finished = false;listOfQuest.Add(tmp);
				Quest tmp2 = new Quest();
				tmp2.questID = 2;tmp2.questsName = LanguageManager.Instance.GetTextValue("q_l2_no2_name");tmp2.questDescription = LanguageManager.Instance.GetTextValue("q_l2_no2_value");tmp2.activate = false;tmp2.finished = false;listOfQuest.Add(tmp2);
				Quest tmp3 = new Quest();
				tmp3.questID = 3;tmp3.questsName = LanguageManager.Instance.GetTextValue("q_l2_no3_name");tmp3.questDescription = LanguageManager.Instance.GetTextValue("q_l2_no3_value");tmp3.activate = false;tmp3.finished = false;listOfQuest.Add(tmp3);
				Quest tmp4 = new Quest();
				tmp4.questID = 4;tmp4.questsName = LanguageManager.Instance.GetTextValue("q_l2_no4_name");tmp4.questDescription = LanguageManager.Instance.GetTextValue("q_l2_no4_value");tmp4.activate = false;tmp4.finished = false;listOfQuest.Add(tmp4);
			}
			break;
			case 3:
			{
				Quest tmp = new Quest();
				tmp.questID = 1;tmp.questsName = LanguageManager.Instance.GetTextValue("q_l3_no1_name");tmp.questDescription = LanguageManager.Instance.GetTextValue("q_l3_no1_value");tmp.activate = false;tmp.finished = false;listOfQuest.Add(tmp);
				Quest tmp2 = new Quest();
				tmp2.questID = 2;tmp2.questsName = LanguageManager.Instance.GetTextValue("q_l3_no2_name");tmp2.questDescription = LanguageManager.Instance.GetTextValue("q_l3_no2_value");tmp2.activate = false;tmp2.finished = false;listOfQuest.Add(tmp2);
				Quest tmp3 = new Quest();
				tmp3.questID = 3;tmp3.questsName = LanguageManager.Instance.GetTextValue("q_l3_no3_name");tmp3.questDescription = LanguageManager.Instance.GetTextValue("q_l3_no3_value");tmp3.activate = false;tmp3.finished = false;listOfQuest.Add(tmp3);
				Quest tmp4 = new Quest();
				tmp4.questID = 4;tmp4.questsName = LanguageManager.Instance.GetTextValue("q_l3_no4_name");tmp4.questDescription = LanguageManager.Instance.GetTextValue("q_l3_no4_value");tmp4.activate = false;tmp4.finished = false;listOfQuest.Add(tmp4);
			}
			break;
			case 4:
			{
				Quest tmp = new Quest();
				tmp.questID = 1;tmp.questsName = LanguageManager.Instance.GetTextValue("q_l4_no1_name");tmp.questDescription = LanguageManager.Instance.GetTextValue("q_l4_no1_value");tmp.activate = false;tmp.finished = false;listOfQuest.Add(tmp);
				Quest tmp2 = new Quest();
				tmp2.questID = 2;tmp2.questsName = LanguageManager.Instance.GetTextValue("q_l4_no2_name");tmp2.questDescription = LanguageManager.Instance.GetTextValue("q_l4_no2_value");tmp2.activate = false;tmp2.finished = false;listOfQuest.Add(tmp2);
				Quest tmp3 = new Quest();
				tmp3.questID = 3;tmp3.questsName = LanguageManager.Instance.GetTextValue("q_l4_no3_name");tmp3.questDescription = LanguageManager.Instance.GetTextValue("q_l4_no3_value");tmp3.activate = false;tmp3.finished = false;listOfQuest.Add(tmp3);
				Quest tmp4 = new Quest();
				tmp4.questID = 4;tmp4.questsName = LanguageManager.Instance.GetTextValue("q_l4_no4_name");tmp4.questDescription = LanguageManager.Instance.GetTextValue("q_l4_no4_value");tmp4.activate = false;tmp4.finished = false;listOfQuest.Add(tmp4);
			}
			break;
			case 5:
			{
				Quest tmp = new Quest();
				tmp.questID = 1;tmp.questsName = LanguageManager.Instance.GetTextValue("q_l5_no1_name");tmp.questDescription = LanguageManager.Instance.GetTextValue("q_l5_no1_value");tmp.activate = false;tmp.finished = false;listOfQuest.Add(tmp);
				Quest tmp2 = new Quest();
				tmp2.questID = 2;tmp2.questsName = LanguageManager.Instance.GetTextValue("q_l5_no2_name");tmp2.questDescription = LanguageManager.Instance.GetTextValue("q_l5_no2_value");tmp2.activate = false;tmp2.finished = false;listOfQuest.Add(tmp2);
				Quest tmp3 = new Quest();
				tmp3.questID = 3;tmp3.questsName = LanguageManager.Instance.GetTextValue("q_l5_no3_name");tmp3.questDescription = LanguageManager.Instance.GetTextValue("q_l5_no3_value");tmp3.activate = false;tmp3.finished = false;listOfQuest.Add(tmp3);					
				Quest tmp4 = new Quest();
				tmp4.questID = 4;tmp4.questsName = LanguageManager.Instance.GetTextValue("q_l5_no4_name");tmp4.questDescription = LanguageManager.Instance.GetTextValue("q_l5_no4_value");tmp4.activate = false;tmp4.finished = false;listOfQuest.Add(tmp4);				
			}
			break;
			case 6:
			{
				Quest tmp = new Quest();
				tmp.questID = 1;tmp.questsName = LanguageManager.Instance.GetTextValue("q_l6_no1_name");tmp.questDescription = LanguageManager.Instance.GetTextValue("q_l6_no1_value");tmp.activate = false;tmp.finished = false;listOfQuest.Add(tmp);
				Quest tmp2 = new Quest();
				tmp2.questID = 2;tmp2.questsName = LanguageManager.Instance.GetTextValue("q_l6_no2_name");tmp2.questDescription = LanguageManager.Instance.GetTextValue("q_l6_no2_value");tmp2.activate = false;tmp2.finished = false;listOfQuest.Add(tmp2);
				Quest tmp3 = new Quest();
				tmp3.questID = 3;tmp3.questsName = LanguageManager.Instance.GetTextValue("q_l6_no3_name");tmp3.questDescription = LanguageManager.Instance.GetTextValue("q_l6_no3_value");tmp3.activate = false;tmp3.finished = false;listOfQuest.Add(tmp3);					
				Quest tmp4 = new Quest();
				tmp4.questID = 4;tmp4.questsName = LanguageManager.Instance.GetTextValue("q_l6_no4_name");tmp4.questDescription = LanguageManager.Instance.GetTextValue("q_l6_no4_value");tmp4.activate = false;tmp4.finished = false;listOfQuest.Add(tmp4);
			}
			break;
			// Level 7 defines five quests, with IDs 1 to 5.
			case 7:
			{
				Quest tmp = new Quest();
				tmp.questID = 1;tmp.questsName = LanguageManager.Instance.GetTextValue("q_l7_no1_name");tmp.questDescription = LanguageManager.Instance.GetTextValue("q_l7_no1_value");tmp.activate = false;tmp.finished = false;listOfQuest.Add(tmp);
				Quest tmp2 = new Quest();
				tmp2.questID = 2;tmp2.questsName = LanguageManager.Instance.GetTextValue("q_l7_no2_name");tmp2.questDescription = LanguageManager.Instance.GetTextValue("q_l7_no2_value");tmp2.activate = false;tmp2.finished = false;listOfQuest.Add(tmp2);
				Quest tmp3 = new Quest();
				tmp3.questID = 3;tmp3.questsName = LanguageManager.Instance.GetTextValue("q_l7_no3_name");tmp3.questDescription = LanguageManager.Instance.GetTextValue("q_l7_no3_value");tmp3.activate = false;tmp3.finished = false;listOfQuest.Add(tmp3);					
				Quest tmp4 = new Quest();
				tmp4.questID = 4;tmp4.questsName = LanguageManager.Instance.GetTextValue("q_l7_no4_name");tmp4.questDescription = LanguageManager.Instance.GetTextValue("q_l7_no4_value");tmp4.activate = false;tmp4.finished = false;listOfQuest.Add(tmp4);				
				Quest tmp5 = new Quest();
				tmp5.questID = 5;tmp5.questsName = LanguageManager.Instance.GetTextValue("q_l7_no5_name");tmp5.questDescription = LanguageManager.Instance.GetTextValue("q_l7_no5_value");tmp5.activate = false;tmp5.finished = false;listOfQuest.Add(tmp5);
			}
			break;
			// Level 8 has the most quests: ten, with IDs 1 to 10. Its keys use the level number
			// directly, so quest 10 reads q_l8_no10_name.
			case 8:
			{
				Quest tmp = new Quest();
				tmp.questID = 1;tmp.questsName = LanguageManager.Instance.GetTextValue("q_l8_no1_name");tmp.questDescription = LanguageManager.Instance.GetTextValue("q_l8_no1_value");tmp.activate = false;tmp.finished = false;listOfQuest.Add(tmp);
				Quest tmp2 = new Quest();
				tmp2.questID = 2;tmp2.questsName = LanguageManager.Instance.GetTextValue("q_l8_no2_name");tmp2.questDescription = LanguageManager.Instance.GetTextValue("q_l8_no2_value");tmp2.activate = false;tmp2.finished = false;listOfQuest.Add(tmp2);
				Quest tmp3 = new Quest();
				tmp3.questID = 3;tmp3.questsName = LanguageManager.Instance.GetTextValue("q_l8_no3_name");tmp3.questDescription = LanguageManager.Instance.GetTextValue("q_l8_no3_value");tmp3.activate = false;tmp3.finished = false;listOfQuest.Add(tmp3);					
				Quest tmp4 = new Quest();
				tmp4.questID = 4;tmp4.questsName = LanguageManager.Instance.GetTextValue("q_l8_no4_name");tmp4.questDescription = LanguageManager.Instance.GetTextValue("q_l8_no4_value");tmp4.activate = false;tmp4.finished = false;listOfQuest.Add(tmp4);				
				Quest tmp5 = new Quest();
				tmp5.questID = 5;tmp5.questsName = LanguageManager.Instance.GetTextValue("q_l8_no5_name");tmp5.questDescription = LanguageManager.Instance.GetTextValue("q_l8_no5_value");tmp5.activate = false;tmp5.finished = false;listOfQuest.Add(tmp5);
				Quest tmp6 = new Quest();
				tmp6.questID = 6;tmp6.questsName = LanguageManager.Instance.GetTextValue("q_l8_no6_name");tmp6.questDescription = LanguageManager.Instance.GetTextValue("q_l8_no6_value");tmp6.activate = false;tmp6.finished = false;listOfQuest.Add(tmp6);
				Quest tmp7 = new Quest();
				tmp7.questID = 7;tmp7.questsName = LanguageManager.Instance.GetTextValue("q_l8_no7_name");tmp7.questDescription = LanguageManager.Instance.GetTextValue("q_l8_no7_value");tmp7.activate = false;tmp7.finished = false;listOfQuest.Add(tmp7);					
				Quest tmp8 = new Quest();
				tmp8.questID = 8;tmp8.questsName = LanguageManager.Instance.GetTextValue("q_l8_no8_name");tmp8.questDescription = LanguageManager.Instance.GetTextValue("q_l8_no8_value");tmp8.activate = false;tmp8.finished = false;listOfQuest.Add(tmp8);				
				Quest tmp9 = new Quest();
				tmp9.questID = 9;tmp9.questsName = LanguageManager.Instance.GetTextValue("q_l8_no9_name");tmp9.questDescription = LanguageManager.Instance.GetTextValue("q_l8_no9_value");tmp9.activate = false;tmp9.finished = false;listOfQuest.Add(tmp9);
				Quest tmp10 = new Quest();
				tmp10.questID = 10;tmp10.questsName = LanguageManager.Instance.GetTextValue("q_l8_no10_name");tmp10.questDescription = LanguageManager.Instance.GetTextValue("q_l8_no10_value");tmp10.activate = false;tmp10.finished = false;listOfQuest.Add(tmp10);	
			}
			break;
			// Level 9 defines three quests, with IDs 1 to 3.
			case 9:
			{
				Quest tmp = new Quest();
				tmp.questID = 1;tmp.questsName = LanguageManager.Instance.GetTextValue("q_l9_no1_name");tmp.questDescription = LanguageManager.Instance.GetTextValue("q_l9_no1_value");tmp.activate = false;tmp.finished = false;listOfQuest.Add(tmp);
				Quest tmp2 = new Quest();
				tmp2.questID = 2;tmp2.questsName = LanguageManager.Instance.GetTextValue("q_l9_no2_name");tmp2.questDescription = LanguageManager.Instance.GetTextValue("q_l9_no2_value");tmp2.activate = false;tmp2.finished = false;listOfQuest.Add(tmp2);
				Quest tmp3 = new Quest();
				tmp3.questID = 3;tmp3.questsName = LanguageManager.Instance.GetTextValue("q_l9_no3_name");tmp3.questDescription = LanguageManager.Instance.GetTextValue("q_l9_no3_value");tmp3.activate = false;tmp3.finished = false;listOfQuest.Add(tmp3);						
			}
			break;
			// Level 10 defines six quests. Its keys start with q_l10, so key prefixes are not a
			// fixed length.
			case 10:
			{
				Quest tmp = new Quest();
				tmp.questID = 1;tmp.questsName = LanguageManager.Instance.GetTextValue("q_l10_no1_name");tmp.questDescription = LanguageManager.Instance.GetTextValue("q_l10_no1_value");tmp.activate = false;tmp.finished = false;listOfQuest.Add(tmp);
				Quest tmp2 = new Quest();
				tmp2.questID = 2;tmp2.questsName = LanguageManager.Instance.GetTextValue("q_l10_no2_name");tmp2.questDescription = LanguageManager.Instance.GetTextValue("q_l10_no2_value");tmp2.activate = false;tmp2.finished = false;listOfQuest.Add(tmp2);
				Quest tmp3 = new Quest();
				tmp3.questID = 3;tmp3.questsName = LanguageManager.Instance.GetTextValue("q_l10_no3_name");tmp3.questDescription = LanguageManager.Instance.GetTextValue("q_l10_no3_value");tmp3.activate = false;tmp3.finished = false;listOfQuest.Add(tmp3);				
				Quest tmp4 = new Quest();
				tmp4.questID = 4;tmp4.questsName = LanguageManager.Instance.GetTextValue("q_l10_no4_name");tmp4.questDescription = LanguageManager.Instance.GetTextValue("q_l10_no4_value");tmp4.activate = false;tmp4.finished = false;listOfQuest.Add(tmp4);				
				Quest tmp5 = new Quest();
				tmp5.questID = 5;tmp5.questsName = LanguageManager.Instance.GetTextValue("q_l10_no5_name");tmp5.questDescription = LanguageManager.Instance.GetTextValue("q_l10_no5_value");tmp5.activate = false;tmp5.finished = false;listOfQuest.Add(tmp5);
				Quest tmp6 = new Quest();
				tmp6.questID = 6;tmp6.questsName = LanguageManager.Instance.GetTextValue("q_l10_no6_name");tmp6.questDescription = LanguageManager.Instance.GetTextValue("q_l10_no6_value");tmp6.activate = false;tmp6.finished = false;listOfQuest.Add(tmp6);
			}
			break;
		}
		
		// Returning the same reference is what lets SetLevel change the live list through the
		// returned value.
		return listOfQuest;
	}
	
}

/// <summary>
/// Plain data record for one quest. It has no constructor, so unset fields default to 0, null and
/// false.
/// </summary>
public class Quest
{
	/// <summary>
	/// Unique only within one level, because every level numbers its quests from 1.
	/// </summary>
	public int questID;
	public string questsName;
	public string questDescription;
	public bool finished;
	/// <summary>
	/// Independent of finished. The code does not link the two, so any combination of the flags can
	/// occur.
	/// </summary>
	public bool activate;
}
