/*
 * Applies a preset table of states to the TriggerTerenParts components in the inspector-filled
 * triggers array, then destroys this object's root hierarchy. This runs when the hero enters this
 * trigger, or when LoadTerenChild forwards an entry from a child collider. The table is chosen by
 * the level number read in Start and by this GameObject's name. Levels 3 and 4 set indices 0 to 4,
 * and any other level uses the "teren-10_" names and indices 0 to 10. Each state is a pair of
 * booleans passed to SetStateFromLoad, and an unmatched name sets nothing but still destroys the
 * root.
 */
using UnityEngine;

public class LoadTeren3 : MonoBehaviour 
{
	//ovde se definisu svi triggeri za load
	//u zavisnosti od levela koji je u spilu, trazi se trigger i poziva funkcija za load posecenog dela
	private int lvlNum;
	
	/// <summary>
	/// Filled in the inspector, and order matters because cases address entries by index. Levels 3
	/// and 4 need at least 5 entries and other levels at least 11, each with a TriggerTerenParts
	/// component. A shorter array throws at the first missing index, after the earlier entries in
	/// that case have already been set.
	/// </summary>
	public GameObject[] triggers;
	
	void Start()
	{
		// Requires a GameObject tagged "GameCoordinator" with a gameManager component in the scene
		// when Start runs. Later changes to levelNum are not seen here.
		lvlNum = GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().levelNum;
	}
	
	/// <summary>
	/// Unity calls this when another collider enters this object's trigger collider; one of the two
	/// needs a Rigidbody for the event to fire.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// Comparing the root's tag lets any collider in the hero's hierarchy count. Several hero
		// colliders can enter before the delayed destroy runs, so DoYourThing may run more than
		// once, and each run reapplies the same states.
		if(((Transform)other.transform.root).tag=="Hero")
		{
			DoYourThing();
		}
	}
		
	/// <summary>
	/// Public so LoadTerenChild can forward a hero entering a child collider to this parent.
	/// </summary>
	public void DoYourThing()
	{
		//svaki nivo ima neke specificnosti za load
		//ovde se opisuju te specifinosti, po nivoima, po load triggerima, zasto takve "switch case" pertlje unutar "if-else-if"...
		//neke pertlje zadovoljavaju imena na nivou, neke na bazi suzavanja (update-a) polja tipa triggeri
		//u bazi dolaze podaci azurirani za update nivoa, da li su load triggeri aktivni ili ne
		//to se postize tako sto se aktiviraju kolajderi u ovim pertljama (u svakoj pertlji se zove funkcija u triggeru koja aktivira kolajder)
		
		if(lvlNum==3)
		{
		// Level 3 tables build on each other in the listed order load5, load4, load6, load3,
		// load2, load1, with each case adding one more non-default pair to the previous case.
		// Indices 2 and 0 get (false, true), while indices 4, 3 and 1 get (true, false); no pair
		// is ever (true, true).
		switch(transform.name)
		{
		// Base case: all five parts get (false, false).
		case "teren-3_load5":
			triggers[0+2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[0+4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[0+3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[0+1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			break;
			
		// Adds index 2 at (false, true); the rest stay (false, false).
		case "teren-3_load4":
			triggers[0+2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[0+4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[0+3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[0+1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			break;
			
		// Same as load4, plus index 4 at (true, false).
		case "teren-3_load6":
			triggers[0+2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[0+4].GetComponent<TriggerTerenParts>().SetStateFromLoad(true,false);
			triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[0+3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[0+1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			break;
			
		// Same as load6, plus index 0 at (false, true).
		case "teren-3_load3":
			triggers[0+2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[0+4].GetComponent<TriggerTerenParts>().SetStateFromLoad(true,false);
			triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[0+3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[0+1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			break;
			
		// Worked example: "teren-3_load2" leaves only index 1 at (false, false), with 2 and 0 at
		// (false, true) and 4 and 3 at (true, false).
		case "teren-3_load2":
			triggers[0+2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[0+4].GetComponent<TriggerTerenParts>().SetStateFromLoad(true,false);
			triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[0+3].GetComponent<TriggerTerenParts>().SetStateFromLoad(true,false);
			triggers[0+1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			break;
			
		// Load1 sets the last remaining index, 1, to (true, false), so no part keeps the default
		// pair.
		case "teren-3_load1":
			triggers[0+2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[0+4].GetComponent<TriggerTerenParts>().SetStateFromLoad(true,false);
			triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[0+3].GetComponent<TriggerTerenParts>().SetStateFromLoad(true,false);
			triggers[0+1].GetComponent<TriggerTerenParts>().SetStateFromLoad(true,false);
			break;
		}
		}
		else if(lvlNum==4) //podaci za load u cetvrtom nivou!!!
		{
		// Level 4 reuses the "teren-3_" object names but maps them to a different table, so the
		// same object name gives different states depending on lvlNum. These cases are not all
		// cumulative: load4 returns index 1 to (false, false).
		switch(transform.name)
		{
		// Base case: all five parts get (false, false).
		case "teren-3_load1":
			triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			break;
		// Only index 1 gets (false, true).
		case "teren-3_load2":
			triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			break;
		// Keeps index 1 from load2 and adds index 3 at (false, true).
		case "teren-3_load3":
			triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			break;
		// Load4 and load5 produce identical states: indices 2, 3 and 4 at (false, true), and
		// indices 0 and 1 at (false, false).
		case "teren-3_load4":
			triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			break;
		case "teren-3_load5":
			triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			break;
		// The only level 4 case that sets the first flag: index 0 gets (true, false), while 1 and
		// 3 get (false, true).
		case "teren-3_load6":
			triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
			triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(true,false);
			triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
			break;
		}
		}
		else //podaci za load u desetom levelu
		{
			// Taken for every lvlNum other than 3 or 4, including 0 before Start has run, but only
			// "teren-10_" names match. Index 4 is always set last, and the first flag is false in
			// every call of this branch.
			switch(transform.name)
			{
			// Base case: all eleven parts get (false, false).
			case "teren-10_load1":
				triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[5].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[6].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[7].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[8].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[9].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[10].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				break;
			// From load2 to load4, one more index per step gets (false, true), starting at 0:
			// load2 sets 0, load3 adds 1, load4 adds 2.
			case "teren-10_load2":
				triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[5].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[6].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[7].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[8].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[9].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[10].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				break;
			case "teren-10_load3":
				triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[5].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[6].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[7].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[8].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[9].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[10].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				break;
			case "teren-10_load4":
				triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[5].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[6].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[7].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[8].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[9].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[10].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				break;
			// Load5 returns index 2 to (false, false) and sets index 3 instead. From load6 to
			// load10, indices 5 through 9 are added one per step.
			case "teren-10_load5":
				triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[5].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[6].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[7].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[8].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[9].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[10].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				break;
			case "teren-10_load6":
				triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[5].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[6].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[7].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[8].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[9].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[10].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				break;
			case "teren-10_load7":
				triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[5].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[6].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[7].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[8].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[9].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[10].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				break;
			// Worked example: "teren-10_load8" gives (false, true) on indices 0, 1, 3, 5, 6 and 7,
			// and (false, false) on 2, 4, 8, 9 and 10.
			case "teren-10_load8":
				triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[5].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[6].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[7].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[8].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[9].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[10].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				break;
			case "teren-10_load9":
				triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[5].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[6].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[7].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[8].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[9].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[10].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				break;
			// Load10 adds index 9, leaving 2, 4 and 10 as the only indices at (false, false).
			case "teren-10_load10":
				triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[5].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[6].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[7].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[8].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[9].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[10].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				break;
			// Load11 sets indices 10 and 4 to (false, true) but returns index 5 to (false, false).
			case "teren-10_load11":
				triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[5].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[6].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[7].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[8].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[9].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[10].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				break;
			// Load12 sets every index except 2 to (false, true).
			case "teren-10_load12":
				triggers[0].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[1].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[2].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,false);
				triggers[3].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[5].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[6].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[7].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[8].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[9].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[10].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				triggers[4].GetComponent<TriggerTerenParts>().SetStateFromLoad(false,true);
				break;
			}
		}
		
		// Runs after every branch, including when no case matched the name.
		KillAllLoadTriggers();
	}
	
	//poziva se pred kraj, da se sklone triggeri za load
	private void KillAllLoadTriggers()
	{
		// Destroys the whole root GameObject, including this trigger and everything under the same
		// root, after a 0.2 second delay; until then OnTriggerEnter can still fire.
		Destroy(this.transform.root.gameObject,0.2f);
	}
}
