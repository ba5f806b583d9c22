/**
 * Purpose: Match up stats with respective enemies and characters based on level and level diffiuclty.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Each hero or monster object carries this component next to a separate stat component.
/// SetCharStats writes four whole-number attributes into that stat component: Strength, Dexterity,
/// Vitality and AstralEnergy. The values come from literal tables, picked in this order: the
/// object's tag, then (for monsters) the difficulty in constants.LEVEL_HARDNESS, then the id
/// returned by enemyPrefabSave.getEID, and last the stage number cached in Awake. Nothing is
/// computed, so rebalancing means editing the matching case. Rows below are written as
/// Strength/Dexterity/Vitality/AstralEnergy.
/// </summary>
public class CharLevelStats : MonoBehaviour {

	private int levelNum;
    /// <summary>
    /// Holds the stage index read from the coordinator in Awake. The starting value -1 is a
    /// sentinel. If it is still -1 when SetCharStats runs, every monster branch skips its per-stage
    /// switch and uses the fixed values in its else block. That happens when no coordinator was
    /// found, or when SetCharStats runs before Awake. The stage switches have rows only for 0
    /// through 10. Any other value takes the stage branch but matches no case, so the stat
    /// component keeps whatever values it already had.
    /// </summary>
    private int levelNumber = -1;
    /// <summary>
    /// Runs once when the object is loaded. It only caches the stage number. Stats are written
    /// later by SetCharStats, so that call must come after Awake for the per-stage rows to be used.
    /// </summary>
    void Awake()
    {
		// Finds the coordinator by tag. FindGameObjectWithTag returns the first active object with
		// the tag, or null when there is none, for example when a monster is placed in a scene
		// that has no coordinator.
		GameObject gm = GameObject.FindGameObjectWithTag ("GameCoordinator");
		// If the coordinator is missing, both fields keep their initial values. levelNumber then
		// stays -1, so every monster later gets its stage-less default row.
		if (gm != null) {
			levelNum = gm.GetComponent<gameManager> ().levelNum;
			// The coordinator object must carry a gameManager component, because levelNum is read
			// from the GetComponent result without a check. Its value is copied into levelNumber,
			// the field every monster branch tests against -1.
			levelNumber = gm.GetComponent<gameManager> ().levelNum;
		}
    }

	/// <summary>
	/// Maps the object name of a Hero-tagged object to an index for the hero switch. The lookup
	/// uses the default string comparer, which is exact and case-sensitive. An object whose name is
	/// not exactly "Hero", "Heroine" or "Dwarf" finds no entry and gets no stats. A Unity clone
	/// named with a "(Clone)" suffix is one such case. The capacity of 3 matches the three entries.
	/// </summary>
	private static readonly Dictionary<string, int> mi = new Dictionary<string, int>(3)
	{
		{"Hero", 0},
		{"Heroine", 1},
		{"Dwarf", 2}
	};

	/// <summary>
	/// The single entry point. It returns nothing and only assigns the four attributes on one stat
	/// component of this object. The object must carry the component each branch expects: HeroInit
	/// for heroes, and enemyPrefabSave plus the kind-specific component for monsters. Each branch
	/// fetches the component with GetComponent and assigns to it without a null check. Combinations
	/// the tables do not cover leave the existing values untouched: an unlisted hero name, a
	/// difficulty outside 0 to 2, an id above 24, or a stage missing from a table.
	/// </summary>
	public void SetCharStats()
	{
		// Receives the hero index from the TryGetValue call below. It is read only when the lookup
		// succeeds.
		int temp;
		// Only the exact tag "Hero" is treated as a player character. Every other tag, including
		// untagged objects, goes to the default branch and is handled as a monster.
		switch (transform.tag)
		{
		// All three player characters share the "Hero" tag and are told apart by object name
		// through mi. Their stats depend neither on difficulty nor on stage.
		case "Hero":
			string name=this.transform.name;
			// The null check comes first because Dictionary.TryGetValue throws on a null key. When
			// the name is not in mi, the inner switch is skipped and nothing is assigned. The if
			// has no braces, so the following switch is its whole body.
			if(name!=null && mi.TryGetValue(name,out temp))
			switch (temp)
			{
			// Index 0 ("Hero"). All three hero cases set the same row, 10/12/19/15. Giving one
			// character different numbers means editing only its own case.
			case 0: 
				HeroInit heroInit0 = transform.GetComponent<HeroInit>();
				//strength
				heroInit0.Strength = 10;
				//dexterity
				heroInit0.Dexterity = 12;
				//vitatlity
				heroInit0.Vitality = 19;
				//Astral Energy
				heroInit0.AstralEnergy = 15;
				break;
			// Index 1 ("Heroine"). It sets the same 10/12/19/15 row as index 0 through its own
			// HeroInit lookup, so that object must also carry HeroInit.
			case 1:
				HeroInit heroInit1 = transform.GetComponent<HeroInit>();
				//strength
				heroInit1.Strength = 10;
				//dexterity
				heroInit1.Dexterity = 12;
				//vitatlity
				heroInit1.Vitality = 19;
				//Astral Energy
				heroInit1.AstralEnergy = 15;
				break;
			// Index 2 ("Dwarf"). Same 10/12/19/15 row again.
			case 2:
				HeroInit heroInit2 = transform.GetComponent<HeroInit>();
				//strength
				heroInit2.Strength = 10;
				//dexterity
				heroInit2.Dexterity = 12;
				//vitatlity
				heroInit2.Vitality = 19;
				//Astral Energy
				heroInit2.AstralEnergy = 15;
				break;
			}	
			// Ends the hero branch. Heroes never read the difficulty or levelNumber.
			break;
		// Monster path. It first picks a difficulty table, then the monster kind from getEID, then
		// the stage row. If the object lacks the component a case asks for, GetComponent returns
		// null and the first assignment throws, leaving the other attributes unchanged.
		default:
			// The difficulty is read once per call, so a change to LEVEL_HARDNESS only affects
			// monsters whose SetCharStats runs after it. 0 is Easy, 1 Medium and 2 Hard. Any other
			// value matches no case, and the monster's stats stay as they were.
			int difficulty = constants.LEVEL_HARDNESS;
			switch (difficulty)
			{
				//Easy
			case 0:
				// Monster id; the tables cover 0 through 24. Four kinds appear under two ids, each
				// with its own table: White Wolf (5 and 14), Skeleton Warrior (4 and 15), Archer
				// (2 and 16) and Wolf (3 and 17). The higher id of each pair has a flatter stage
				// curve. For example, Easy wolves with id 3 reach Strength 15 at stage 4, while id
				// 17 wolves stay at 5 at every stage.
				int level00 = transform.GetComponent<enemyPrefabSave>().getEID();
				switch (level00)
				{
				// Id 0, OrcInit, Easy rows. Stages 0–2 give 7/5/16/12, stage 3 gives 21/7/18/12,
				// stage 4 gives 25/5/20/12, and stages 5–10 all give 29/14/22/12. AstralEnergy
				// stays 12 throughout. Dexterity rises to 7 at stage 3, drops back to 5 at stage
				// 4, then jumps to 14.
				case 0:
					// The per-stage switch runs only when Awake found a stage. With the sentinel
					// -1, the else block applies the stage 0 row instead.
					if (levelNumber != -1)
					{
						OrcInit orcInit = transform.GetComponent<OrcInit>();
						// The switch covers stages 0 through 10. A larger stage number (or any
						// negative other than -1) matches no case and leaves the orc's attributes
						// untouched.
						switch (levelNumber) 
						{
						case 0:
							orcInit.Strength = 7;
							orcInit.Dexterity = 5;
							orcInit.Vitality = 16;
							orcInit.AstralEnergy = 12;
							break;
						case 1:
							orcInit.Strength = 7;
							orcInit.Dexterity = 5;
							orcInit.Vitality = 16;
							orcInit.AstralEnergy = 12;
							break;
						case 2:
							orcInit.Strength = 7;
							orcInit.Dexterity = 5;
							orcInit.Vitality = 16;
							orcInit.AstralEnergy = 12;
							break;
						// The first stage where the Easy orc leaves its base row: Strength goes
						// from 7 to 21, Dexterity from 5 to 7, Vitality from 16 to 18.
						case 3:
							orcInit.Strength = 21;
							orcInit.Dexterity = 7;
							orcInit.Vitality = 18;
							orcInit.AstralEnergy = 12;
							break;
						case 4:
							orcInit.Strength = 25;
							orcInit.Dexterity = 5;
							orcInit.Vitality = 20;
							orcInit.AstralEnergy = 12;
							break;	
						// From stage 5 the Easy orc stays at this row. Stages 6 through 10 repeat
						// 29/14/22/12 unchanged.
						case 5:
							orcInit.Strength = 29;
							orcInit.Dexterity = 14;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 12;
							break;
						case 6:
							orcInit.Strength = 29;
							orcInit.Dexterity = 14;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 12;
							break;
						case 7:
							orcInit.Strength = 29;
							orcInit.Dexterity = 14;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 12;
							break;
						case 8:
							orcInit.Strength = 29;
							orcInit.Dexterity = 14;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 12;
							break;
						case 9:
							orcInit.Strength = 29;
							orcInit.Dexterity = 14;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 12;
							break;
						case 10:
							orcInit.Strength = 29;
							orcInit.Dexterity = 14;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 12;
							break;
						}
					}
					else {
						// Fallback when no stage is known. It equals the stage 0 row, 7/5/16/12,
						// so an orc in a scene without the coordinator gets the weakest Easy
						// values.
						OrcInit orcInit = transform.GetComponent<OrcInit>();
						//strength
						orcInit.Strength = 7;
						//dexterity
						orcInit.Dexterity = 5;
						//vitatlity
						orcInit.Vitality = 16;
						//Astral Energy
						orcInit.AstralEnergy = 12;
					}
					break;
				// Id 1, ShamanInit, Easy rows. The base row 7/5/16/12 applies at stages 0–3 and
				// again at 6–10. Only stage 4 (25/15/21/12) and stage 5 (29/17/23/12) are
				// stronger, so the shaman's strength is not monotonic in the stage.
				case 1:
					//Shaman
					if (levelNumber != -1)
					{
						ShamanInit shamanInit = transform.GetComponent<ShamanInit>();
						switch (levelNumber)
						{
						case 0:
							shamanInit.Strength = 7;
							shamanInit.Dexterity = 5;
							shamanInit.Vitality = 16;
							shamanInit.AstralEnergy = 12;
							break;
						case 1:
							shamanInit.Strength = 7;
							shamanInit.Dexterity = 5;
							shamanInit.Vitality = 16;
							shamanInit.AstralEnergy = 12;
							break;
						case 2:
							shamanInit.Strength = 7;
							shamanInit.Dexterity = 5;
							shamanInit.Vitality = 16;
							shamanInit.AstralEnergy = 12;
							break;
						case 3:
							shamanInit.Strength = 7;
							shamanInit.Dexterity = 5;
							shamanInit.Vitality = 16;
							shamanInit.AstralEnergy = 12;
							break;
						case 4:
							shamanInit.Strength = 25;
							shamanInit.Dexterity = 15;
							shamanInit.Vitality = 21;
							shamanInit.AstralEnergy = 12;
							break;
						case 5:
							shamanInit.Strength = 29;
							shamanInit.Dexterity = 17;
							shamanInit.Vitality = 23;
							shamanInit.AstralEnergy = 12;
							break;
						case 6:
							shamanInit.Strength = 7;
							shamanInit.Dexterity = 5;
							shamanInit.Vitality = 16;
							shamanInit.AstralEnergy = 12;
							break;
						case 7:
							shamanInit.Strength = 7;
							shamanInit.Dexterity = 5;
							shamanInit.Vitality = 16;
							shamanInit.AstralEnergy = 12;
							break;
						case 8:
							shamanInit.Strength = 7;
							shamanInit.Dexterity = 5;
							shamanInit.Vitality = 16;
							shamanInit.AstralEnergy = 12;
							break;
						case 9:
							shamanInit.Strength = 7;
							shamanInit.Dexterity = 5;
							shamanInit.Vitality = 16;
							shamanInit.AstralEnergy = 12;
							break;
						case 10:
							shamanInit.Strength = 7;
							shamanInit.Dexterity = 5;
							shamanInit.Vitality = 16;
							shamanInit.AstralEnergy = 12;
							break;
						}
					}
					else {
						// Default for an unknown stage is the base row, 7/5/16/12.
						ShamanInit shamanInit = transform.GetComponent<ShamanInit>();
						//strength
						shamanInit.Strength = 7;
						//dexterity
						shamanInit.Dexterity = 5;
						//vitatlity
						shamanInit.Vitality = 16;
						//Astral Energy
						shamanInit.AstralEnergy = 12;
					}
					break;
				// Id 2, OrcBowman, Easy rows. Dexterity stays 2 and AstralEnergy stays 22 at every
				// stage. Strength and Vitality go from 15/22 at stages 0–1 to 17/25, 19/27, 22/29
				// and 24/31 at stages 2 through 5. Stages 6–10 drop back to the base 15/2/22/22.
				case 2:
					//Archer
					if (levelNumber != -1)
					{
						OrcBowman orcBowman = transform.GetComponent<OrcBowman>();
						switch (levelNumber)
						{
						case 0:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 1:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 2:
							orcBowman.Strength = 17;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 22;
							break;
						case 3:
							orcBowman.Strength = 19;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 27;
							orcBowman.AstralEnergy = 22;
							break;
						case 4:
							orcBowman.Strength = 22;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 29;
							orcBowman.AstralEnergy = 22;
							break;
						case 5:
							orcBowman.Strength = 24;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 31;
							orcBowman.AstralEnergy = 22;
							break;
						case 6:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 7:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 8:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 9:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 10:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						}
					}
					else {
						// Default is 15/2/22/22, the same as stage 0.
						OrcBowman orcBowman = transform.GetComponent<OrcBowman>();
						//strength
						orcBowman.Strength = 15;
						//dexterity
						orcBowman.Dexterity = 2;
						//vitatlity
						orcBowman.Vitality = 22;
						//Astral Energy
						orcBowman.AstralEnergy = 22;
					}
					break;
				// Id 3, WolfInit, Easy rows. Stages 0–1 and 6–10 use 5/1/4/1. Stage 2 gives
				// 9/3/9/1, stage 3 gives 13/5/10/1, stage 4 gives 15/7/7/1 and stage 5 gives
				// 13/9/4/1. Vitality peaks at stage 3 and falls back while Dexterity keeps rising
				// through stage 5.
				case 3:
					//Wolf
					if (levelNumber != -1)
					{
						WolfInit wolfInit = transform.GetComponent<WolfInit>();
						switch (levelNumber)
						{
						case 0:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 1:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 2:
							wolfInit.Strength = 9;
							wolfInit.Dexterity = 3;
							wolfInit.Vitality = 9;
							wolfInit.AstralEnergy = 1;
							break;
						case 3:
							wolfInit.Strength = 13;
							wolfInit.Dexterity = 5;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 1;
							break;
						case 4:
							wolfInit.Strength = 15;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 5:
							wolfInit.Strength = 13;
							wolfInit.Dexterity = 9;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 6:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 7:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 8:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 9:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 10:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						}
					}
					else
					{
						// Default 5/1/4/1, the base wolf row.
						WolfInit wolfInit = transform.GetComponent<WolfInit>();
						//strength
						wolfInit.Strength = 5;
						//dexterity
						wolfInit.Dexterity = 1;
						//vitatlity
						wolfInit.Vitality = 4;
						//Astral Energy
						wolfInit.AstralEnergy = 1;
					}
					break;
				// Id 4, SkeletorInit, Easy rows. The base is 5/5/6/1 at stages 0–1, rising to
				// 7/7/9/1, 9/9/17/1 and 11/11/21/1 at stages 2–4. Stage 5 sets 2/2/3/1, below the
				// base, and stages 6–10 return to the base. Strength and Dexterity are equal in
				// every row.
				case 4:
					//Skeleton Warrior
					if (levelNumber != -1)
					{
						SkeletorInit skeletorInit = transform.GetComponent<SkeletorInit>();
						switch (levelNumber)
						{
						case 0:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 1:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 2:
							skeletorInit.Strength = 7;
							skeletorInit.Dexterity = 7;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy = 1;
							break;
						case 3:
							skeletorInit.Strength = 9;
							skeletorInit.Dexterity = 9;
							skeletorInit.Vitality = 17;
							skeletorInit.AstralEnergy = 1;
							break;
						case 4:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 21;
							skeletorInit.AstralEnergy = 1;
							break;
						case 5:
							skeletorInit.Strength = 2;
							skeletorInit.Dexterity = 2;
							skeletorInit.Vitality = 3;
							skeletorInit.AstralEnergy = 1;
							break;
						case 6:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 7:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 8:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 9:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 10:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						}
					}
					else
					{
						// Default is the base 5/5/6/1.
						SkeletorInit skeletorInit = transform.GetComponent<SkeletorInit>();
						//strength
						skeletorInit.Strength = 5;
						//dexterity
						skeletorInit.Dexterity = 5;
						//vitatlity
						skeletorInit.Vitality = 6;
						//Astral Energy
						skeletorInit.AstralEnergy = 1;
					}
					break;
				// Id 5, WolfWhite, Easy rows. The base is 7/3/7/2 at stages 0–1 and 4–10. Stage 2
				// gives 9/5/8/2 and stage 3 gives 10/7/9/2. AstralEnergy is 2 everywhere.
				case 5:
					//White Wold
					if (levelNumber != -1)
					{
						WolfWhite wolfWInit = transform.GetComponent<WolfWhite>();
						switch (levelNumber)
						{
						case 0:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 1:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 2:
							wolfWInit.Strength = 9;
							wolfWInit.Dexterity = 5;
							wolfWInit.Vitality = 8;
							wolfWInit.AstralEnergy = 2;
							break;
						case 3:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 7;
							wolfWInit.Vitality = 9;
							wolfWInit.AstralEnergy = 2;
							break;
						case 4:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 5:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 6:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 7:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 8:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 9:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 10:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						}
					}
					else 
					{
						// Default 7/3/7/2, the same as stage 0.
						WolfWhite wolfWInit = transform.GetComponent<WolfWhite>();
						//strength
						wolfWInit.Strength = 7;
						//dexterity
						wolfWInit.Dexterity = 3;
						//vitatlity
						wolfWInit.Vitality = 7;
						//Astral Energy
						wolfWInit.AstralEnergy = 2;
					}
					break;
				// Id 6, SkeletonGeneralInit, Easy rows. Every stage uses 12/5/12/11 except stage
				// 4, which sets 29/10/25/11, more than double the base Strength and Vitality.
				case 6:
					//Skeleton General
					if (levelNumber != -1)
					{
						SkeletonGeneralInit skeletonInit = transform.GetComponent<SkeletonGeneralInit>();
						switch (levelNumber)
						{
						case 0:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 11;
							break;	
						case 1:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 11;
							break;
						case 2:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 11;
							break;
						case 3:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 11;
							break;
						case 4:
							skeletonInit.Strength = 29;
							skeletonInit.Dexterity = 10;
							skeletonInit.Vitality = 25;
							skeletonInit.AstralEnergy = 11;
							break;
						case 5:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 11;
							break;
						case 6:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 11;
							break;
						case 7:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 11;
							break;
						case 8:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 11;
							break;
						case 9:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 11;
							break;
						case 10:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 11;
							break;
						}
					}
					else 
					{
						// Default 12/5/12/11.
						SkeletonGeneralInit skeletonInit = transform.GetComponent<SkeletonGeneralInit>();
						//strength
						skeletonInit.Strength = 12;
						//dexterity
						skeletonInit.Dexterity = 5;
						//vitatlity
						skeletonInit.Vitality = 12;
						//Astral Energy
						skeletonInit.AstralEnergy = 11;
					}
					break;
				// Id 7, SpiderBlack, Easy rows. The base 7/5/5/12 applies at stages 0–2, 5 and
				// 7–10. Stage 3 gives 23/16/2/12, with Vitality below the base. Stage 4 gives
				// 27/17/5/12 and stage 6 gives 30/17/7/12.
				case 7:
					//Spider Black
					if (levelNumber != -1)
					{
						SpiderBlack spiderBInit = transform.GetComponent<SpiderBlack>();
						switch (levelNumber)
						{
						case 0:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 5;
							spiderBInit.AstralEnergy = 12;
							break;
						case 1:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 5;
							spiderBInit.AstralEnergy = 12;
							break;
						case 2:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 5;
							spiderBInit.AstralEnergy = 12;
							break;
						case 3:
							spiderBInit.Strength = 23;
							spiderBInit.Dexterity = 16;
							spiderBInit.Vitality = 2;
							spiderBInit.AstralEnergy = 12;
							break;
						case 4:
							spiderBInit.Strength = 27;
							spiderBInit.Dexterity = 17;
							spiderBInit.Vitality = 5;
							spiderBInit.AstralEnergy = 12;
							break;
						case 5:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 5;
							spiderBInit.AstralEnergy = 12;
							break;
						case 6:
							spiderBInit.Strength = 30;
							spiderBInit.Dexterity = 17;
							spiderBInit.Vitality = 7;
							spiderBInit.AstralEnergy = 12;
							break;
						case 7:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 5;
							spiderBInit.AstralEnergy = 12;
							break;
						case 8:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 5;
							spiderBInit.AstralEnergy = 12;
							break;
						case 9:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 5;
							spiderBInit.AstralEnergy = 12;
							break;
						case 10:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 5;
							spiderBInit.AstralEnergy = 12;
							break;
						}
					}
					else
					{
						// Default 7/5/5/12.
						SpiderBlack spiderBInit = transform.GetComponent<SpiderBlack>();
						//strength
						spiderBInit.Strength = 7;
						//dexterity
						spiderBInit.Dexterity = 5;
						//vitatlity
						spiderBInit.Vitality = 5;
						//Astral Energy
						spiderBInit.AstralEnergy = 12;
					}
					break;
				// Id 8, SpiderRed, Easy rows. The base is 7/2/7/1. Stage 2 gives 6/6/7/1, trading
				// one point of Strength for four of Dexterity. Stage 3 gives 12/7/8/1, stage 4
				// gives 14/8/10/1 and stage 6 gives 14/10/13/1. Stages 5 and 7–10 use the base.
				case 8:
					//Spider Red
					if (levelNumber != -1)
					{
						SpiderRed spiderRInit = transform.GetComponent<SpiderRed>();
						switch (levelNumber)
						{
						case 0:
							spiderRInit.Strength = 7;
							spiderRInit.Dexterity = 2;
							spiderRInit.Vitality = 7;
							spiderRInit.AstralEnergy = 1;
							break;
						case 1:
							spiderRInit.Strength = 7;
							spiderRInit.Dexterity = 2;
							spiderRInit.Vitality = 7;
							spiderRInit.AstralEnergy = 1;
							break;
						case 2:
							spiderRInit.Strength = 6;
							spiderRInit.Dexterity = 6;
							spiderRInit.Vitality = 7;
							spiderRInit.AstralEnergy = 1;
							break;
						case 3:
							spiderRInit.Strength = 12;
							spiderRInit.Dexterity = 7;
							spiderRInit.Vitality = 8;
							spiderRInit.AstralEnergy = 1;
							break;
						case 4:
							spiderRInit.Strength = 14;
							spiderRInit.Dexterity = 8;
							spiderRInit.Vitality = 10;
							spiderRInit.AstralEnergy = 1;
							break;
						case 5:
							spiderRInit.Strength = 7;
							spiderRInit.Dexterity = 2;
							spiderRInit.Vitality = 7;
							spiderRInit.AstralEnergy = 1;
							break;
						case 6:
							spiderRInit.Strength = 14;
							spiderRInit.Dexterity = 10;
							spiderRInit.Vitality = 13;
							spiderRInit.AstralEnergy = 1;
							break;
						case 7:
							spiderRInit.Strength = 7;
							spiderRInit.Dexterity = 2;
							spiderRInit.Vitality = 7;
							spiderRInit.AstralEnergy = 1;
							break;
						case 8:
							spiderRInit.Strength = 7;
							spiderRInit.Dexterity = 2;
							spiderRInit.Vitality = 7;
							spiderRInit.AstralEnergy = 1;
							break;
						case 9:
							spiderRInit.Strength = 7;
							spiderRInit.Dexterity = 2;
							spiderRInit.Vitality = 7;
							spiderRInit.AstralEnergy = 1;
							break;
						case 10:
							spiderRInit.Strength = 7;
							spiderRInit.Dexterity = 2;
							spiderRInit.Vitality = 7;
							spiderRInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						// Default 7/2/7/1.
						SpiderRed spiderRInit = transform.GetComponent<SpiderRed>();
						//strength
						spiderRInit.Strength = 7;
						//dexterity
						spiderRInit.Dexterity = 2;
						//vitatlity
						spiderRInit.Vitality = 7;
						//Astral Energy
						spiderRInit.AstralEnergy = 1;
					}
					break;
				// Id 9, SpiderBlue, Easy rows. The base is 7/2/7/1. Only stages 3, 4 and 6 are
				// stronger: 14/6/11/1, 16/7/12/1 and 16/8/14/1.
				case 9:
					//Spider Blue
					if (levelNumber != -1)
					{
						SpiderBlue spiderBInit = transform.GetComponent<SpiderBlue>();
						switch (levelNumber)
						{
						case 0:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 2;
							spiderBInit.Vitality = 7;
							spiderBInit.AstralEnergy = 1;
							break;
						case 1:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 2;
							spiderBInit.Vitality = 7;
							spiderBInit.AstralEnergy = 1;
							break;
						case 2:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 2;
							spiderBInit.Vitality = 7;
							spiderBInit.AstralEnergy = 1;
							break;
						case 3:
							spiderBInit.Strength = 14;
							spiderBInit.Dexterity = 6;
							spiderBInit.Vitality = 11;
							spiderBInit.AstralEnergy = 1;
							break;
						case 4:
							spiderBInit.Strength = 16;
							spiderBInit.Dexterity = 7;
							spiderBInit.Vitality = 12;
							spiderBInit.AstralEnergy = 1;
							break;
						case 5:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 2;
							spiderBInit.Vitality = 7;
							spiderBInit.AstralEnergy = 1;
							break;
						case 6:
							spiderBInit.Strength = 16;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 14;
							spiderBInit.AstralEnergy = 1;
							break;
						case 7:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 2;
							spiderBInit.Vitality = 7;
							spiderBInit.AstralEnergy = 1;
							break;
						case 8:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 2;
							spiderBInit.Vitality = 7;
							spiderBInit.AstralEnergy = 1;
							break;
						case 9:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 2;
							spiderBInit.Vitality = 7;
							spiderBInit.AstralEnergy = 1;
							break;
						case 10:
							spiderBInit.Strength = 7;
							spiderBInit.Dexterity = 2;
							spiderBInit.Vitality = 7;
							spiderBInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						// Default 7/2/7/1.
						SpiderBlue spiderBInit = transform.GetComponent<SpiderBlue>();
						//strength
						spiderBInit.Strength = 7;
						//dexterity
						spiderBInit.Dexterity = 2;
						//vitatlity
						spiderBInit.Vitality = 7;
						//Astral Energy
						spiderBInit.AstralEnergy = 1;
					}
					break;
				// Id 10, SkeletonGhost, Easy rows. The base 9/5/9/1 applies at stages 0–3 and
				// 7–10. Stage 4 gives 21/3/9/1 (Dexterity below the base), stage 5 gives 25/5/9/1
				// and stage 6 gives 25/7/13/1.
				case 10:
					//Skeleton Ghost
					if (levelNumber != -1)
					{
						SkeletonGhost skeletonInit = transform.GetComponent<SkeletonGhost>();
						switch (levelNumber)
						{
						case 0:
							skeletonInit.Strength = 9;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 9;
							skeletonInit.AstralEnergy = 1;
							break;	
						case 1:
							skeletonInit.Strength = 9;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 9;
							skeletonInit.AstralEnergy = 1;
							break;
						case 2:
							skeletonInit.Strength = 9;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 9;
							skeletonInit.AstralEnergy = 1;
							break;
						case 3:
							skeletonInit.Strength = 9;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 9;
							skeletonInit.AstralEnergy = 1;
							break;
						case 4:
							skeletonInit.Strength = 21;
							skeletonInit.Dexterity = 3;
							skeletonInit.Vitality = 9;
							skeletonInit.AstralEnergy = 1;
							break;
						case 5:
							skeletonInit.Strength = 25;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 9;
							skeletonInit.AstralEnergy = 1;
							break;
						case 6:
							skeletonInit.Strength = 25;
							skeletonInit.Dexterity = 7;
							skeletonInit.Vitality = 13;
							skeletonInit.AstralEnergy = 1;
							break;
						case 7:
							skeletonInit.Strength = 9;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 9;
							skeletonInit.AstralEnergy = 1;
							break;
						case 8:
							skeletonInit.Strength = 9;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 9;
							skeletonInit.AstralEnergy = 1;
							break;
						case 9:
							skeletonInit.Strength = 9;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 9;
							skeletonInit.AstralEnergy = 1;
							break;
						case 10:
							skeletonInit.Strength = 9;
							skeletonInit.Dexterity = 5;
							skeletonInit.Vitality = 9;
							skeletonInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						// Unlike most kinds, the stage-less default here is the stage 5 row
						// (25/5/9/1) rather than the stage 0 row. A ghost with no known stage
						// therefore starts with Strength 25 instead of 9.
						SkeletonGhost skeletonInit = transform.GetComponent<SkeletonGhost>();
						//strength
						skeletonInit.Strength = 25;
						//dexterity
						skeletonInit.Dexterity = 5;
						//vitatlity
						skeletonInit.Vitality = 9;
						//Astral Energy
						skeletonInit.AstralEnergy = 1;
					}
					break;
				// Id 11, SpiderBlackBoss, Easy rows. Every stage uses 13/5/10/1 except stage 6,
				// which sets 47/9/11/1, the same numbers the Ogr (id 19) uses in Easy.
				case 11:
					//Spider Boss
					if (levelNumber != -1)
					{
						SpiderBlackBoss spiderBInit = transform.GetComponent<SpiderBlackBoss>();
						switch (levelNumber)
						{
						case 0:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 1:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 2:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 3:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 4:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 5:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 6:
							spiderBInit.Strength = 47;
							spiderBInit.Dexterity = 9;
							spiderBInit.Vitality = 11;
							spiderBInit.AstralEnergy = 1;
							break;
						case 7:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 8:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 9:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 10:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						// Default 13/5/10/1, the base boss row.
						SpiderBlackBoss spiderBInit = transform.GetComponent<SpiderBlackBoss>();
						//strength
						spiderBInit.Strength = 13;
						//dexterity
						spiderBInit.Dexterity = 5;
						//vitatlity
						spiderBInit.Vitality = 10;
						//Astral Energy
						spiderBInit.AstralEnergy = 1;
					}
					break;
				// Id 12, UndeadWraith, Easy rows. Every stage uses 5/5/7/1; only stage 6 differs,
				// with 28/9/8/1.
				case 12:
					//Undead Wraith
					if (levelNumber != -1)
					{
						UndeadWraith undeadInit = transform.GetComponent<UndeadWraith>();
						switch (levelNumber)
						{
						case 0:
							undeadInit.Strength = 5;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 7;
							undeadInit.AstralEnergy = 1;
							break;
						case 1:
							undeadInit.Strength = 5;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 7;
							undeadInit.AstralEnergy = 1;
							break;
						case 2:
							undeadInit.Strength = 5;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 7;
							undeadInit.AstralEnergy = 1;
							break;
						case 3:
							undeadInit.Strength = 5;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 7;
							undeadInit.AstralEnergy = 1;
							break;
						case 4:
							undeadInit.Strength = 5;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 7;
							undeadInit.AstralEnergy = 1;
							break;
						case 5:
							undeadInit.Strength = 5;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 7;
							undeadInit.AstralEnergy = 1;
							break;
						case 6:
							undeadInit.Strength = 28;
							undeadInit.Dexterity = 9;
							undeadInit.Vitality = 8;
							undeadInit.AstralEnergy = 1;
							break;
						case 7:
							undeadInit.Strength = 5;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 7;
							undeadInit.AstralEnergy = 1;
							break;
						case 8:
							undeadInit.Strength = 5;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 7;
							undeadInit.AstralEnergy = 1;
							break;
						case 9:
							undeadInit.Strength = 5;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 7;
							undeadInit.AstralEnergy = 1;
							break;
						case 10:
							undeadInit.Strength = 5;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 7;
							undeadInit.AstralEnergy = 1;
							break;
						}
					}
					else
					{
						// Default 5/5/7/1.
						UndeadWraith undeadInit = transform.GetComponent<UndeadWraith>();
						//strength
						undeadInit.Strength = 5;
						//dexterity
						undeadInit.Dexterity = 5;
						//vitatlity
						undeadInit.Vitality = 7;
						//Astral Energy
						undeadInit.AstralEnergy = 1;
					}
					break;
				// Id 13, UndeadChampionWraith, Easy rows. Every stage uses 9/5/9/1; only stage 6
				// differs, with 32/12/9/1.
				case 13:
					//Undead Champion
					if (levelNumber != -1)
					{
						UndeadChampionWraith undeadInit = transform.GetComponent<UndeadChampionWraith>();
						switch (levelNumber)
						{
						case 0:
							undeadInit.Strength = 9;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 9;
							undeadInit.AstralEnergy = 1;
							break;
						case 1:
							undeadInit.Strength = 9;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 9;
							undeadInit.AstralEnergy = 1;
							break;
						case 2:
							undeadInit.Strength = 9;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 9;
							undeadInit.AstralEnergy = 1;
							break;
						case 3:
							undeadInit.Strength = 9;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 9;
							undeadInit.AstralEnergy = 1;
							break;
						case 4:
							undeadInit.Strength = 9;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 9;
							undeadInit.AstralEnergy = 1;
							break;
						case 5:
							undeadInit.Strength = 9;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 9;
							undeadInit.AstralEnergy = 1;
							break;
						case 6:
							undeadInit.Strength = 32;
							undeadInit.Dexterity = 12;
							undeadInit.Vitality = 9;
							undeadInit.AstralEnergy = 1;
							break;
						case 7:
							undeadInit.Strength = 9;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 9;
							undeadInit.AstralEnergy = 1;
							break;
						case 8:
							undeadInit.Strength = 9;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 9;
							undeadInit.AstralEnergy = 1;
							break;
						case 9:
							undeadInit.Strength = 9;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 9;
							undeadInit.AstralEnergy = 1;
							break;
						case 10:
							undeadInit.Strength = 9;
							undeadInit.Dexterity = 5;
							undeadInit.Vitality = 9;
							undeadInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						// Default 9/5/9/1.
						UndeadChampionWraith undeadInit = transform.GetComponent<UndeadChampionWraith>();
						//strength
						undeadInit.Strength = 9;
						//dexterity
						undeadInit.Dexterity = 5;
						//vitatlity
						undeadInit.Vitality = 9;
						//Astral Energy
						undeadInit.AstralEnergy = 1;
					}
					break;
				// Id 14 uses the same WolfWhite component as id 5, but its Easy table is flat. It
				// is 7/3/7/2 at every stage 0 through 10 and in the default, while id 5 rises at
				// stages 2 and 3.
				case 14:
					//White Wold
					if (levelNumber != -1)
					{
						WolfWhite wolfWInit = transform.GetComponent<WolfWhite>();
						switch (levelNumber)
						{
						case 0:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 1:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 2:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 3:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 4:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 5:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 6:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 7:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 8:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 9:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						case 10:
							wolfWInit.Strength = 7;
							wolfWInit.Dexterity = 3;
							wolfWInit.Vitality = 7;
							wolfWInit.AstralEnergy = 2;
							break;
						}
					}
					else 
					{
						WolfWhite wolfWInit = transform.GetComponent<WolfWhite>();
						//strength
						wolfWInit.Strength = 7;
						//dexterity
						wolfWInit.Dexterity = 3;
						//vitatlity
						wolfWInit.Vitality = 7;
						//Astral Energy
						wolfWInit.AstralEnergy = 2;
					}
					break;
				// Id 15 uses SkeletorInit like id 4. Its Easy table is 5/5/6/1 everywhere except
				// stage 3, which sets 9/9/8/1. It has none of id 4's climb over stages 2–4 and
				// none of its stage 5 dip.
				case 15:
					//Skeleton Warrior
					if (levelNumber != -1)
					{
						SkeletorInit skeletorInit = transform.GetComponent<SkeletorInit>();
						switch (levelNumber)
						{
						case 0:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 1:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 2:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 3:
							skeletorInit.Strength = 9;
							skeletorInit.Dexterity = 9;
							skeletorInit.Vitality = 8;
							skeletorInit.AstralEnergy = 1;
							break;
						case 4:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 5:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 6:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 7:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 8:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 9:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						case 10:
							skeletorInit.Strength = 5;
							skeletorInit.Dexterity = 5;
							skeletorInit.Vitality = 6;
							skeletorInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						SkeletorInit skeletorInit = transform.GetComponent<SkeletorInit>();
						//strength
						skeletorInit.Strength = 5;
						//dexterity
						skeletorInit.Dexterity = 5;
						//vitatlity
						skeletorInit.Vitality = 6;
						//Astral Energy
						skeletorInit.AstralEnergy = 1;
					}
					break;
				// Id 16 uses OrcBowman like id 2. Its Easy table is 15/2/22/22 at every stage
				// except 5, which sets 24/2/29/22. The id 2 table sets 24/2/31/22 at that stage.
				case 16:
					//Archer
					if (levelNumber != -1)
					{
						OrcBowman orcBowman = transform.GetComponent<OrcBowman>();
						switch (levelNumber)
						{
						case 0:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 1:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 2:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 3:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 4:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 5:
							orcBowman.Strength = 24;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 29;
							orcBowman.AstralEnergy = 22;
							break;
						case 6:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 7:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 8:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 9:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						case 10:
							orcBowman.Strength = 15;
							orcBowman.Dexterity = 2;
							orcBowman.Vitality = 22;
							orcBowman.AstralEnergy = 22;
							break;
						}
					}
					else 
					{
						OrcBowman orcBowman = transform.GetComponent<OrcBowman>();
						//strength
						orcBowman.Strength = 15;
						//dexterity
						orcBowman.Dexterity = 2;
						//vitatlity
						orcBowman.Vitality = 22;
						//Astral Energy
						orcBowman.AstralEnergy = 22;
					}
					break;
				// Id 17 uses WolfInit like id 3. It stays at 5/1/4/1 in every stage row and in the
				// default, so its stats do not depend on the stage.
				case 17:
					//Wolf
					if (levelNumber != -1)
					{
						WolfInit wolfInit = transform.GetComponent<WolfInit>();
						switch (levelNumber)
						{
						case 0:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 1:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 2:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 3:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 4:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 5:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 6:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 7:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 8:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 9:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						case 10:
							wolfInit.Strength = 5;
							wolfInit.Dexterity = 1;
							wolfInit.Vitality = 4;
							wolfInit.AstralEnergy = 1;
							break;
						}
					}
					else
					{
						WolfInit wolfInit = transform.GetComponent<WolfInit>();
						//strength
						wolfInit.Strength = 5;
						//dexterity
						wolfInit.Dexterity = 1;
						//vitatlity
						wolfInit.Vitality = 4;
						//Astral Energy
						wolfInit.AstralEnergy = 1;
					}
					break;
				// Id 18, OrcGeneralInit, Easy rows. Stages 0–5 match the Easy orc of id 0, from
				// 7/5/16/12 up to 29/14/22/12. Stage 6 falls back to 7/5/16/12, stage 7 peaks at
				// 33/17/25/12, and stages 8–10 use the base again.
				case 18:
					//Orc General
					if (levelNumber != -1)
					{
						OrcGeneralInit orcInit = transform.GetComponent<OrcGeneralInit>();
						switch (levelNumber) 
						{
						case 0:
							orcInit.Strength = 7;
							orcInit.Dexterity = 5;
							orcInit.Vitality = 16;
							orcInit.AstralEnergy = 12;
							break;
						case 1:
							orcInit.Strength = 7;
							orcInit.Dexterity = 5;
							orcInit.Vitality = 16;
							orcInit.AstralEnergy = 12;
							break;
						case 2:
							orcInit.Strength = 7;
							orcInit.Dexterity = 5;
							orcInit.Vitality = 16;
							orcInit.AstralEnergy = 12;
							break;
						case 3:
							orcInit.Strength = 21;
							orcInit.Dexterity = 7;
							orcInit.Vitality = 18;
							orcInit.AstralEnergy = 12;
							break;
						case 4:
							orcInit.Strength = 25;
							orcInit.Dexterity = 5;
							orcInit.Vitality = 20;
							orcInit.AstralEnergy = 12;
							break;	
						case 5:
							orcInit.Strength = 29;
							orcInit.Dexterity = 14;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 12;
							break;
						case 6:
							orcInit.Strength = 7;
							orcInit.Dexterity = 5;
							orcInit.Vitality = 16;
							orcInit.AstralEnergy = 12;
							break;
						case 7:
							orcInit.Strength = 33;
							orcInit.Dexterity = 17;
							orcInit.Vitality = 25;
							orcInit.AstralEnergy = 12;
							break;
						case 8:
							orcInit.Strength = 7;
							orcInit.Dexterity = 5;
							orcInit.Vitality = 16;
							orcInit.AstralEnergy = 12;
							break;
						case 9:
							orcInit.Strength = 7;
							orcInit.Dexterity = 5;
							orcInit.Vitality = 16;
							orcInit.AstralEnergy = 12;
							break;
						case 10:
							orcInit.Strength = 7;
							orcInit.Dexterity = 5;
							orcInit.Vitality = 16;
							orcInit.AstralEnergy = 12;
							break;
						}
					}
					else 
					{
						// The stage-less default is the stage 7 peak row, 33/17/25/12, not the
						// base row. An Orc General with no known stage gets its strongest Easy
						// values.
						OrcGeneralInit orcInit = transform.GetComponent<OrcGeneralInit>();
						//strength
						orcInit.Strength = 33;
						//dexterity
						orcInit.Dexterity = 17;
						//vitatlity
						orcInit.Vitality = 25;
						//Astral Energy
						orcInit.AstralEnergy = 12;
					}
					break;
				// Id 19, OgrInit. The stage switch has rows only for stages 7 through 10, all
				// 47/9/11/1. At stages 0–6 no case matches and the component keeps whatever values
				// it already had.
				case 19:
					if (levelNumber != -1)
					{
						OgrInit ogrInit = transform.GetComponent<OgrInit>();
						switch (levelNumber) 
						{
						case 7:
							ogrInit.Strength = 47;
							ogrInit.Dexterity = 9;
							ogrInit.Vitality = 11;
							ogrInit.AstralEnergy = 1;
							break;
						case 8:
							ogrInit.Strength = 47;
							ogrInit.Dexterity = 9;
							ogrInit.Vitality = 11;
							ogrInit.AstralEnergy = 1;
							break;
						case 9:
							ogrInit.Strength = 47;
							ogrInit.Dexterity = 9;
							ogrInit.Vitality = 11;
							ogrInit.AstralEnergy = 1;
							break;
						case 10:
							ogrInit.Strength = 47;
							ogrInit.Dexterity = 9;
							ogrInit.Vitality = 11;
							ogrInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						// The default for an unknown stage is the same 47/9/11/1 row as stages
						// 7–10.
						OgrInit ogrInit = transform.GetComponent<OgrInit>();
						//strength
						ogrInit.Strength = 47;
						//dexterity
						ogrInit.Dexterity = 9;
						//vitatlity
						ogrInit.Vitality = 11;
						//Astral Energy
						ogrInit.AstralEnergy = 1;
					}
					break;
				// Id 20, PantherInit, Easy rows. Stages 0–1 give 5/1/4/1, stage 2 gives 9/3/9/1,
				// stage 3 gives 13/5/10/1, and every stage from 4 through 10 gives 15/7/7/1.
				// Unlike the id 3 wolf, the panther never falls back to its base at later stages.
				case 20:
					//Panther
					if (levelNumber != -1)
					{
						PantherInit pantherInit = transform.GetComponent<PantherInit>();
						switch (levelNumber)
						{
						case 0:
							pantherInit.Strength = 5;
							pantherInit.Dexterity = 1;
							pantherInit.Vitality = 4;
							pantherInit.AstralEnergy = 1;
							break;
						case 1:
							pantherInit.Strength = 5;
							pantherInit.Dexterity = 1;
							pantherInit.Vitality = 4;
							pantherInit.AstralEnergy = 1;
							break;
						case 2:
							pantherInit.Strength = 9;
							pantherInit.Dexterity = 3;
							pantherInit.Vitality = 9;
							pantherInit.AstralEnergy = 1;
							break;
						case 3:
							pantherInit.Strength = 13;
							pantherInit.Dexterity = 5;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 4:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 5:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 6:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 7:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 8:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 9:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 10:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						// Default 5/1/4/1, the stage 0 row.
						PantherInit pantherInit = transform.GetComponent<PantherInit>();
						//strength
						pantherInit.Strength = 5;
						//dexterity
						pantherInit.Dexterity = 1;
						//vitatlity
						pantherInit.Vitality = 4;
						//Astral Energy
						pantherInit.AstralEnergy = 1;
					}
					break;
				// Id 21, TigerInit, with the same Easy numbers as the Panther: 5/1/4/1, 9/3/9/1,
				// 13/5/10/1, then 15/7/7/1 from stage 4. The local is named pantherInit but holds
				// the TigerInit component.
				case 21:
					//Tiger
					if (levelNumber != -1)
					{
						TigerInit pantherInit = transform.GetComponent<TigerInit>();
						switch (levelNumber)
						{
						case 0:
							pantherInit.Strength = 5;
							pantherInit.Dexterity = 1;
							pantherInit.Vitality = 4;
							pantherInit.AstralEnergy = 1;
							break;
						case 1:
							pantherInit.Strength = 5;
							pantherInit.Dexterity = 1;
							pantherInit.Vitality = 4;
							pantherInit.AstralEnergy = 1;
							break;
						case 2:
							pantherInit.Strength = 9;
							pantherInit.Dexterity = 3;
							pantherInit.Vitality = 9;
							pantherInit.AstralEnergy = 1;
							break;
						case 3:
							pantherInit.Strength = 13;
							pantherInit.Dexterity = 5;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 4:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 5:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 6:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 7:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 8:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 9:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 10:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						// Default 5/1/4/1, written to the TigerInit component.
						TigerInit pantherInit = transform.GetComponent<TigerInit>();
						//strength
						pantherInit.Strength = 5;
						//dexterity
						pantherInit.Dexterity = 1;
						//vitatlity
						pantherInit.Vitality = 4;
						//Astral Energy
						pantherInit.AstralEnergy = 1;
					}
					break;
				// Id 22, PigInit, Easy rows. They follow the Panther curve (5/1/4/1, 9/3/9/1,
				// 13/5/10/1) except at stage 4, whose Strength is 16 instead of 15. Stages 5–10
				// are 15/7/7/1.
				case 22:
					//Pig
					if (levelNumber != -1)
					{
						PigInit pantherInit = transform.GetComponent<PigInit>();
						switch (levelNumber)
						{
						case 0:
							pantherInit.Strength = 5;
							pantherInit.Dexterity = 1;
							pantherInit.Vitality = 4;
							pantherInit.AstralEnergy = 1;
							break;
						case 1:
							pantherInit.Strength = 5;
							pantherInit.Dexterity = 1;
							pantherInit.Vitality = 4;
							pantherInit.AstralEnergy = 1;
							break;
						case 2:
							pantherInit.Strength = 9;
							pantherInit.Dexterity = 3;
							pantherInit.Vitality = 9;
							pantherInit.AstralEnergy = 1;
							break;
						case 3:
							pantherInit.Strength = 13;
							pantherInit.Dexterity = 5;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 4:
							pantherInit.Strength = 16;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 5:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 6:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 7:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 8:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 9:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 10:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						PigInit pantherInit = transform.GetComponent<PigInit>();
						//strength
						pantherInit.Strength = 5;
						//dexterity
						pantherInit.Dexterity = 1;
						//vitatlity
						pantherInit.Vitality = 4;
						//Astral Energy
						pantherInit.AstralEnergy = 1;
					}
					break;
				// Id 23 writes to PigBigInit in its stage switch. It is the only Easy table with
				// its own stage 1 row, 7/3/6/1, between stage 0's 5/1/4/1 and stage 2's 9/3/9/1.
				// From stage 4 it is 15/7/7/1 like the Panther.
				case 23:
					//Pig
					if (levelNumber != -1)
					{
						PigBigInit pantherInit = transform.GetComponent<PigBigInit>();
						switch (levelNumber)
						{
						case 0:
							pantherInit.Strength = 5;
							pantherInit.Dexterity = 1;
							pantherInit.Vitality = 4;
							pantherInit.AstralEnergy = 1;
							break;
						case 1:
							pantherInit.Strength = 7;
							pantherInit.Dexterity = 3;
							pantherInit.Vitality = 6;
							pantherInit.AstralEnergy = 1;
							break;
						case 2:
							pantherInit.Strength = 9;
							pantherInit.Dexterity = 3;
							pantherInit.Vitality = 9;
							pantherInit.AstralEnergy = 1;
							break;
						case 3:
							pantherInit.Strength = 13;
							pantherInit.Dexterity = 5;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 4:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 5:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 6:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 7:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 8:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 9:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 10:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						PigBigInit pantherInit = transform.GetComponent<PigBigInit>();
						//strength
						pantherInit.Strength = 5;
						//dexterity
						pantherInit.Dexterity = 1;
						//vitatlity
						pantherInit.Vitality = 4;
						//Astral Energy
						pantherInit.AstralEnergy = 1;
					}
					break;
				// Id 24, LohNesInit, Easy rows. Only stage 10 has a row, 40/5/2/3. With any other
				// known stage the component is left unchanged. With no known stage the default
				// 30/17/25/15 applies, which has far higher Dexterity, Vitality and AstralEnergy
				// than the stage 10 row.
				case 24:
					//Loh Nes
					if (levelNumber != -1)
					{
						LohNesInit initLohNes = transform.GetComponent<LohNesInit>();
						switch (levelNumber)
						{
						case 10:
							initLohNes.Strength = 40;
							initLohNes.Dexterity = 5;
							initLohNes.Vitality = 2;
							initLohNes.AstralEnergy = 3;
							break;
						}
					}
					else 
					{
						LohNesInit initLohNes = transform.GetComponent<LohNesInit>();
						//strength
						initLohNes.Strength = 30;
						//dexterity
						initLohNes.Dexterity = 17;
						//vitatlity
						initLohNes.Vitality = 25;
						//Astral Energy
						initLohNes.AstralEnergy = 15;
					}
					break;
				}
				// Ends the Easy table. A monster whose id is above 24 matched no case, so it keeps
				// its existing stats.
				break;
			// Medium tables. Most base rows are the Easy rows plus 3 on each attribute: the Easy
			// orc 7/5/16/12 becomes 10/8/19/15, and its stage 3 row 21/7/18/12 becomes
			// 24/10/21/15. Where Easy has AstralEnergy 1, Medium often keeps 1 (wolves, red and
			// blue spiders, panther family, Ogr, spider boss). Skeletons, ghosts and wraiths go to
			// 4.
			case 1:
				//Medium
				int level10 = transform.GetComponent<enemyPrefabSave>().getEID();
				// Same ids 0 through 24 as Easy, each mapped to the same component type; only the
				// numbers differ.
				switch (level10)
				{
				// Id 0, OrcInit, Medium rows. Stages 0–2 give 10/8/19/15, stage 3 gives
				// 24/10/21/15, stage 4 gives 28/8/23/15, and stages 5–10 give 32/17/25/15. Each
				// row is the Easy row with 3 added to every attribute.
				case 0:
					// As in Easy, -1 means no stage was cached. The else block then applies the
					// base row instead of a stage row.
					if (levelNumber != -1)
					{
						OrcInit orcInit = transform.GetComponent<OrcInit>();
						switch (levelNumber)
						{
						case 0:
							orcInit.Strength = 10;
							orcInit.Dexterity = 8;
							orcInit.Vitality = 19;
							orcInit.AstralEnergy = 15;
							break;
						case 1:
							orcInit.Strength = 10;
							orcInit.Dexterity = 8;
							orcInit.Vitality = 19;
							orcInit.AstralEnergy = 15;
							break;
						case 2:
							orcInit.Strength = 10;
							orcInit.Dexterity = 8;
							orcInit.Vitality = 19;
							orcInit.AstralEnergy = 15;
							break;
						case 3:
							orcInit.Strength = 24;
							orcInit.Dexterity = 10;
							orcInit.Vitality = 21;
							orcInit.AstralEnergy = 15;
							break;
						case 4:
							orcInit.Strength = 28;
							orcInit.Dexterity = 8;
							orcInit.Vitality = 23;
							orcInit.AstralEnergy = 15;
							break;	
						case 5:
							orcInit.Strength = 32;
							orcInit.Dexterity = 17;
							orcInit.Vitality = 25;
							orcInit.AstralEnergy = 15;
							break;
						case 6:
							orcInit.Strength = 32;
							orcInit.Dexterity = 17;
							orcInit.Vitality = 25;
							orcInit.AstralEnergy = 15;
							break;
						case 7:
							orcInit.Strength = 32;
							orcInit.Dexterity = 17;
							orcInit.Vitality = 25;
							orcInit.AstralEnergy = 15;
							break;
						case 8:
							orcInit.Strength = 32;
							orcInit.Dexterity = 17;
							orcInit.Vitality = 25;
							orcInit.AstralEnergy = 15;
							break;
						case 9:
							orcInit.Strength = 32;
							orcInit.Dexterity = 17;
							orcInit.Vitality = 25;
							orcInit.AstralEnergy = 15;
							break;
						case 10:
							orcInit.Strength = 32;
							orcInit.Dexterity = 17;
							orcInit.Vitality = 25;
							orcInit.AstralEnergy = 15;
							break;
						}
					}
					else 
					{
						// Default 10/8/19/15, the Medium stage 0 row.
						OrcInit orcInit = transform.GetComponent<OrcInit>();
						//strength
						orcInit.Strength = 10;
						//dexterity
						orcInit.Dexterity = 8;
						//vitatlity
						orcInit.Vitality = 19;
						//Astral Energy
						orcInit.AstralEnergy = 15;
					}
					break;
				// Id 1, ShamanInit, Medium rows. The base 10/8/19/15 applies at every stage except
				// 4 (28/18/24/15) and 5 (32/20/26/15). Each is the Easy row plus 3.
				case 1:
					//Shaman
					if (levelNumber != -1)
					{
						ShamanInit shamanInit = transform.GetComponent<ShamanInit>();
						switch (levelNumber)
						{
						case 0:
							shamanInit.Strength = 10;
							shamanInit.Dexterity = 8;
							shamanInit.Vitality = 19;
							shamanInit.AstralEnergy = 15;
							break;
						case 1:
							shamanInit.Strength = 10;
							shamanInit.Dexterity = 8;
							shamanInit.Vitality = 19;
							shamanInit.AstralEnergy = 15;
							break;
						case 2:
							shamanInit.Strength = 10;
							shamanInit.Dexterity = 8;
							shamanInit.Vitality = 19;
							shamanInit.AstralEnergy = 15;
							break;
						case 3:
							shamanInit.Strength = 10;
							shamanInit.Dexterity = 8;
							shamanInit.Vitality = 19;
							shamanInit.AstralEnergy = 15;
							break;
						case 4:
							shamanInit.Strength = 28;
							shamanInit.Dexterity = 18;
							shamanInit.Vitality = 24;
							shamanInit.AstralEnergy = 15;
							break;
						case 5:
							shamanInit.Strength = 32;
							shamanInit.Dexterity = 20;
							shamanInit.Vitality = 26;
							shamanInit.AstralEnergy = 15;
							break;
						case 6:
							shamanInit.Strength = 10;
							shamanInit.Dexterity = 8;
							shamanInit.Vitality = 19;
							shamanInit.AstralEnergy = 15;
							break;
						case 7:
							shamanInit.Strength = 10;
							shamanInit.Dexterity = 8;
							shamanInit.Vitality = 19;
							shamanInit.AstralEnergy = 15;
							break;
						case 8:
							shamanInit.Strength = 10;
							shamanInit.Dexterity = 8;
							shamanInit.Vitality = 19;
							shamanInit.AstralEnergy = 15;
							break;
						case 9:
							shamanInit.Strength = 10;
							shamanInit.Dexterity = 8;
							shamanInit.Vitality = 19;
							shamanInit.AstralEnergy = 15;
							break;
						case 10:
							shamanInit.Strength = 10;
							shamanInit.Dexterity = 8;
							shamanInit.Vitality = 19;
							shamanInit.AstralEnergy = 15;
							break;
						}
					}
					else 
					{
						// Default 10/8/19/15.
						ShamanInit shamanInit = transform.GetComponent<ShamanInit>();
						//strength
						shamanInit.Strength = 10;
						//dexterity
						shamanInit.Dexterity = 8;
						//vitatlity
						shamanInit.Vitality = 19;
						//Astral Energy
						shamanInit.AstralEnergy = 15;
					}
					break;
				// Id 2, OrcBowman, Medium rows. Dexterity stays 5 and AstralEnergy 25.
				// Strength/Vitality go 18/25 at stages 0–1, then 21/28, 23/30, 25/32 and 27/34 at
				// stages 2–5, and back to 18/25 for stages 6–10. Against Easy, Strength rises by 4
				// at stages 2 and 3 (17 to 21, 19 to 23) but by 3 elsewhere.
				case 2:
					//Archer
					if (levelNumber != -1)
					{
						OrcBowman orcBowman = transform.GetComponent<OrcBowman>();
						switch (levelNumber)
						{
						case 0:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 1:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 2:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 25;
							break;
						case 3:
							orcBowman.Strength = 23;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 30;
							orcBowman.AstralEnergy = 25;
							break;
						case 4:
							orcBowman.Strength = 25;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 32;
							orcBowman.AstralEnergy = 25;
							break;
						case 5:
							orcBowman.Strength = 27;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 34;
							orcBowman.AstralEnergy = 25;
							break;
						case 6:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 7:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 8:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 9:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 10:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						}
					}
					else 
					{
						// Default 18/5/25/25.
						OrcBowman orcBowman = transform.GetComponent<OrcBowman>();
						//strength
						orcBowman.Strength = 18;
						//dexterity
						orcBowman.Dexterity = 5;
						//vitatlity
						orcBowman.Vitality = 25;
						//Astral Energy
						orcBowman.AstralEnergy = 25;
					}
					break;
				// Id 3, WolfInit, Medium rows. The base is 8/4/7/1. Stages 2 through 5 give
				// 12/6/12/1, 16/8/13/1, 18/10/10/1 and 16/12/7/1. The first three attributes are
				// Easy plus 3, while AstralEnergy stays 1 as in Easy.
				case 3:
					//Wolf
					if (levelNumber != -1)
					{
						WolfInit wolfInit = transform.GetComponent<WolfInit>();
						switch (levelNumber)
						{
						case 0:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 1:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 2:
							wolfInit.Strength = 12;
							wolfInit.Dexterity = 6;
							wolfInit.Vitality = 12;
							wolfInit.AstralEnergy = 1;
							break;
						case 3:
							wolfInit.Strength = 16;
							wolfInit.Dexterity = 8;
							wolfInit.Vitality = 13;
							wolfInit.AstralEnergy = 1;
							break;
						case 4:
							wolfInit.Strength = 18;
							wolfInit.Dexterity = 10;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 1;
							break;
						case 5:
							wolfInit.Strength = 16;
							wolfInit.Dexterity = 12;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 6:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 7:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 8:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 9:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 10:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						}
					}
					else
					{
						// Default 8/4/7/1.
						WolfInit wolfInit = transform.GetComponent<WolfInit>();
						//strength
						wolfInit.Strength = 8;
						//dexterity
						wolfInit.Dexterity = 4;
						//vitatlity
						wolfInit.Vitality = 7;
						//Astral Energy
						wolfInit.AstralEnergy = 1;
					}
					break;
				// Id 4, SkeletorInit, Medium rows. The base is 8/8/9/4, with 10/10/12/4,
				// 12/12/20/4 and 14/14/24/4 at stages 2–4. Stage 5 uses the base here, whereas
				// Easy stage 5 set the weaker 2/2/3/1. AstralEnergy is 4 in every row, three more
				// than Easy's 1.
				case 4:
					//Skeleton Warrior
					if (levelNumber != -1)
					{
						SkeletorInit skeletorInit = transform.GetComponent<SkeletorInit>();
						switch (levelNumber)
						{
						case 0:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy =4;
							break;
						case 1:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy =4;
							break;
						case 2:
							skeletorInit.Strength = 10;
							skeletorInit.Dexterity = 10;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 4;
							break;
						case 3:
							skeletorInit.Strength = 12;
							skeletorInit.Dexterity = 12;
							skeletorInit.Vitality = 20;
							skeletorInit.AstralEnergy = 4;
							break;
						case 4:
							skeletorInit.Strength = 14;
							skeletorInit.Dexterity = 14;
							skeletorInit.Vitality = 24;
							skeletorInit.AstralEnergy = 4;
							break;
						case 5:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy =4;
							break;
						case 6:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy =4;
							break;
						case 7:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy =4;
							break;
						case 8:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy =4;
							break;
						case 9:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy =4;
							break;
						case 10:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy = 4;
							break;
						}
					}
					else 
					{
						// Default 8/8/9/4.
						SkeletorInit skeletorInit = transform.GetComponent<SkeletorInit>();
						//strength
						skeletorInit.Strength = 8;
						//dexterity
						skeletorInit.Dexterity = 8;
						//vitatlity
						skeletorInit.Vitality = 9;
						//Astral Energy
						skeletorInit.AstralEnergy = 4;
					}
					break;
				// Id 5, WolfWhite, Medium rows. The base is 10/6/10/2, with 12/8/11/2 at stage 2
				// and 13/10/12/2 at stage 3. AstralEnergy stays 2 as in Easy, while the other
				// attributes gain 3.
				case 5:
					//White Wold
					if (levelNumber != -1)
					{
						WolfWhite wolfWInit = transform.GetComponent<WolfWhite>();
						switch (levelNumber)
						{
						case 0:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 1:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 2:
							wolfWInit.Strength = 12;
							wolfWInit.Dexterity = 8;
							wolfWInit.Vitality = 11;
							wolfWInit.AstralEnergy = 2;
							break;
						case 3:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 10;
							wolfWInit.Vitality = 12;
							wolfWInit.AstralEnergy = 2;
							break;
						case 4:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 5:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 6:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 7:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 8:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 9:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 10:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						}
					}
					else 
					{
						// Default 10/6/10/2.
						WolfWhite wolfWInit = transform.GetComponent<WolfWhite>();
						//strength
						wolfWInit.Strength = 10;
						//dexterity
						wolfWInit.Dexterity = 6;
						//vitatlity
						wolfWInit.Vitality = 10;
						//Astral Energy
						wolfWInit.AstralEnergy = 2;
					}
					break;
				// Id 6, SkeletonGeneralInit, Medium rows. Every stage uses 15/8/15/14 except stage
				// 4, which gives 32/13/28/14.
				case 6:
					//Skeleton General
					if (levelNumber != -1)
					{
						SkeletonGeneralInit skeletonInit = transform.GetComponent<SkeletonGeneralInit>();
						switch (levelNumber)
						{
						case 0:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 14;
							break;	
						case 1:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 14;
							break;
						case 2:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 14;
							break;
						case 3:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 14;
							break;
						case 4:
							skeletonInit.Strength = 32;
							skeletonInit.Dexterity = 13;
							skeletonInit.Vitality = 28;
							skeletonInit.AstralEnergy = 14;
							break;
						case 5:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 14;
							break;
						case 6:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 14;
							break;
						case 7:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 14;
							break;
						case 8:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 14;
							break;
						case 9:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 14;
							break;
						case 10:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 14;
							break;
						}
					}
					else 
					{
						// Default 15/8/15/14.
						SkeletonGeneralInit skeletonInit = transform.GetComponent<SkeletonGeneralInit>();
						//strength
						skeletonInit.Strength = 15;
						//dexterity
						skeletonInit.Dexterity = 8;
						//vitatlity
						skeletonInit.Vitality = 15;
						//Astral Energy
						skeletonInit.AstralEnergy = 14;
					}
					break;
				// Id 7, SpiderBlack, Medium rows. The base is 10/8/8/15. Stage 3 gives 26/19/5/15,
				// stage 4 gives 30/20/8/15 and stage 6 gives 33/20/10/15. All are Easy plus 3.
				case 7:
					//Spider Black
					if (levelNumber != -1)
					{
						SpiderBlack spiderBInit = transform.GetComponent<SpiderBlack>();
						switch (levelNumber)
						{
						case 0:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 8;
							spiderBInit.AstralEnergy = 15;
							break;
						case 1:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 8;
							spiderBInit.AstralEnergy = 15;
							break;
						case 2:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 8;
							spiderBInit.AstralEnergy = 15;
							break;
						case 3:
							spiderBInit.Strength = 26;
							spiderBInit.Dexterity = 19;
							spiderBInit.Vitality = 5;
							spiderBInit.AstralEnergy = 15;
							break;
						case 4:
							spiderBInit.Strength = 30;
							spiderBInit.Dexterity = 20;
							spiderBInit.Vitality = 8;
							spiderBInit.AstralEnergy = 15;
							break;
						case 5:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 8;
							spiderBInit.AstralEnergy = 15;
							break;
						case 6:
							spiderBInit.Strength = 33;
							spiderBInit.Dexterity = 20;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 15;
							break;
						case 7:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 8;
							spiderBInit.AstralEnergy = 15;
							break;
						case 8:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 8;
							spiderBInit.AstralEnergy = 15;
							break;
						case 9:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 8;
							spiderBInit.AstralEnergy = 15;
							break;
						case 10:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 8;
							spiderBInit.AstralEnergy = 15;
							break;
						}
					}
					else 
					{
						// Default 10/8/8/15.
						SpiderBlack spiderBInit = transform.GetComponent<SpiderBlack>();
						//strength
						spiderBInit.Strength = 10;
						//dexterity
						spiderBInit.Dexterity = 8;
						//vitatlity
						spiderBInit.Vitality = 8;
						//Astral Energy
						spiderBInit.AstralEnergy = 15;
					}
					break;
				// Id 8, SpiderRed, Medium rows. The base is 10/5/10/1. Stages 2, 3, 4 and 6 give
				// 9/9/10/1, 15/10/11/1, 17/11/13/1 and 17/13/16/1. AstralEnergy stays 1.
				case 8:
					//Spider Red
					if (levelNumber != -1)
					{
						SpiderRed spiderRInit = transform.GetComponent<SpiderRed>();
						switch (levelNumber)
						{
						case 0:
							spiderRInit.Strength = 10;
							spiderRInit.Dexterity = 5;
							spiderRInit.Vitality = 10;
							spiderRInit.AstralEnergy = 1;
							break;
						case 1:
							spiderRInit.Strength = 10;
							spiderRInit.Dexterity = 5;
							spiderRInit.Vitality = 10;
							spiderRInit.AstralEnergy = 1;
							break;
						case 2:
							spiderRInit.Strength = 9;
							spiderRInit.Dexterity = 9;
							spiderRInit.Vitality = 10;
							spiderRInit.AstralEnergy = 1;
							break;
						case 3:
							spiderRInit.Strength = 15;
							spiderRInit.Dexterity = 10;
							spiderRInit.Vitality = 11;
							spiderRInit.AstralEnergy = 1;
							break;
						case 4:
							spiderRInit.Strength = 17;
							spiderRInit.Dexterity = 11;
							spiderRInit.Vitality = 13;
							spiderRInit.AstralEnergy = 1;
							break;
						case 5:
							spiderRInit.Strength = 10;
							spiderRInit.Dexterity = 5;
							spiderRInit.Vitality = 10;
							spiderRInit.AstralEnergy = 1;
							break;
						case 6:
							spiderRInit.Strength = 17;
							spiderRInit.Dexterity = 13;
							spiderRInit.Vitality = 16;
							spiderRInit.AstralEnergy = 1;
							break;
						case 7:
							spiderRInit.Strength = 10;
							spiderRInit.Dexterity = 5;
							spiderRInit.Vitality = 10;
							spiderRInit.AstralEnergy = 1;
							break;
						case 8:
							spiderRInit.Strength = 10;
							spiderRInit.Dexterity = 5;
							spiderRInit.Vitality = 10;
							spiderRInit.AstralEnergy = 1;
							break;
						case 9:
							spiderRInit.Strength = 10;
							spiderRInit.Dexterity = 5;
							spiderRInit.Vitality = 10;
							spiderRInit.AstralEnergy = 1;
							break;
						case 10:
							spiderRInit.Strength = 10;
							spiderRInit.Dexterity = 5;
							spiderRInit.Vitality = 10;
							spiderRInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						// Default 10/5/10/1.
						SpiderRed spiderRInit = transform.GetComponent<SpiderRed>();
						//strength
						spiderRInit.Strength = 10;
						//dexterity
						spiderRInit.Dexterity = 5;
						//vitatlity
						spiderRInit.Vitality = 10;
						//Astral Energy
						spiderRInit.AstralEnergy = 1;
					}
					break;
				// Id 9, SpiderBlue, Medium rows. The base is 10/5/10/1. Stages 3, 4 and 6 give
				// 17/9/14/1, 19/10/15/1 and 19/11/17/1.
				case 9:
					//Spider Blue
					if (levelNumber != -1)
					{
						SpiderBlue spiderBInit = transform.GetComponent<SpiderBlue>();
						switch (levelNumber)
						{
						case 0:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 1:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 2:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 3:
							spiderBInit.Strength = 17;
							spiderBInit.Dexterity = 9;
							spiderBInit.Vitality = 14;
							spiderBInit.AstralEnergy = 1;
							break;
						case 4:
							spiderBInit.Strength = 19;
							spiderBInit.Dexterity = 10;
							spiderBInit.Vitality = 15;
							spiderBInit.AstralEnergy = 1;
							break;
						case 5:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 6:
							spiderBInit.Strength = 19;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 17;
							spiderBInit.AstralEnergy = 1;
							break;
						case 7:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 8:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 9:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						case 10:
							spiderBInit.Strength = 10;
							spiderBInit.Dexterity = 5;
							spiderBInit.Vitality = 10;
							spiderBInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						// Default 10/5/10/1.
						SpiderBlue spiderBInit = transform.GetComponent<SpiderBlue>();
						//strength
						spiderBInit.Strength = 10;
						//dexterity
						spiderBInit.Dexterity = 5;
						//vitatlity
						spiderBInit.Vitality = 10;
						//Astral Energy
						spiderBInit.AstralEnergy = 1;
					}
					break;
				// Id 10, SkeletonGhost, Medium rows. The base is 12/8/12/4 at stages 0–3 and 7–10.
				// Stage 4 gives 24/6/12/4, stage 5 gives 28/8/12/4 and stage 6 gives 28/10/16/4.
				case 10:
					//Skeleton Ghost
					if (levelNumber != -1)
					{
						SkeletonGhost skeletonInit = transform.GetComponent<SkeletonGhost>();
						switch (levelNumber)
						{
						case 0:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 4;
							break;	
						case 1:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 4;
							break;
						case 2:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 4;
							break;
						case 3:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 4;
							break;
						case 4:
							skeletonInit.Strength = 24;
							skeletonInit.Dexterity = 6;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 4;
							break;
						case 5:
							skeletonInit.Strength = 28;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 4;
							break;
						case 6:
							skeletonInit.Strength = 28;
							skeletonInit.Dexterity = 10;
							skeletonInit.Vitality = 16;
							skeletonInit.AstralEnergy = 4;
							break;
						case 7:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 4;
							break;
						case 8:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 4;
							break;
						case 9:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 4;
							break;
						case 10:
							skeletonInit.Strength = 12;
							skeletonInit.Dexterity = 8;
							skeletonInit.Vitality = 12;
							skeletonInit.AstralEnergy = 4;
							break;
						}
					}
					else 
					{
						// As in Easy, the stage-less ghost default is the stage 5 row (28/8/12/4),
						// not the base.
						SkeletonGhost skeletonInit = transform.GetComponent<SkeletonGhost>();
						//strength
						skeletonInit.Strength = 28;
						//dexterity
						skeletonInit.Dexterity = 8;
						//vitatlity
						skeletonInit.Vitality = 12;
						//Astral Energy
						skeletonInit.AstralEnergy = 4;
					}
					break;
				// Id 11, SpiderBlackBoss, Medium rows. Every stage uses 16/8/13/1 except stage 6,
				// which sets 50/12/14/1, the same as the Medium Ogr row.
				case 11:
					//Spider Boss
					if (levelNumber != -1)
					{
						SpiderBlackBoss spiderBInit = transform.GetComponent<SpiderBlackBoss>();
						switch (levelNumber)
						{
						case 0:
							spiderBInit.Strength = 16;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 1;
							break;
						case 1:
							spiderBInit.Strength = 16;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 1;
							break;
						case 2:
							spiderBInit.Strength = 16;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 1;
							break;
						case 3:
							spiderBInit.Strength = 16;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 1;
							break;
						case 4:
							spiderBInit.Strength = 16;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 1;
							break;
						case 5:
							spiderBInit.Strength = 16;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 1;
							break;
						case 6:
							spiderBInit.Strength = 50;
							spiderBInit.Dexterity = 12;
							spiderBInit.Vitality = 14;
							spiderBInit.AstralEnergy = 1;
							break;
						case 7:
							spiderBInit.Strength = 16;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 1;
							break;
						case 8:
							spiderBInit.Strength = 16;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 1;
							break;
						case 9:
							spiderBInit.Strength = 16;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 1;
							break;
						case 10:
							spiderBInit.Strength = 16;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						// Default 16/8/13/1.
						SpiderBlackBoss spiderBInit = transform.GetComponent<SpiderBlackBoss>();
						//strength
						spiderBInit.Strength = 16;
						//dexterity
						spiderBInit.Dexterity = 8;
						//vitatlity
						spiderBInit.Vitality = 13;
						//Astral Energy
						spiderBInit.AstralEnergy =1;
					}
					break;
				// Id 12, UndeadWraith, Medium rows. Every stage uses 8/8/10/4 except stage 6,
				// 31/12/11/4. AstralEnergy is 4 here against Easy's 1.
				case 12:
					//Undead Wraith
					if (levelNumber != -1)
					{
						UndeadWraith undeadInit = transform.GetComponent<UndeadWraith>();
						switch (levelNumber)
						{
						case 0:
							undeadInit.Strength = 8;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 10;
							undeadInit.AstralEnergy = 4;
							break;
						case 1:
							undeadInit.Strength = 8;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 10;
							undeadInit.AstralEnergy = 4;
							break;
						case 2:
							undeadInit.Strength = 8;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 10;
							undeadInit.AstralEnergy = 4;
							break;
						case 3:
							undeadInit.Strength = 8;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 10;
							undeadInit.AstralEnergy = 4;
							break;
						case 4:
							undeadInit.Strength = 8;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 10;
							undeadInit.AstralEnergy = 4;
							break;
						case 5:
							undeadInit.Strength = 8;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 10;
							undeadInit.AstralEnergy = 4;
							break;
						case 6:
							undeadInit.Strength = 31;
							undeadInit.Dexterity = 12;
							undeadInit.Vitality = 11;
							undeadInit.AstralEnergy = 4;
							break;
						case 7:
							undeadInit.Strength = 8;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 10;
							undeadInit.AstralEnergy = 4;
							break;
						case 8:
							undeadInit.Strength = 8;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 10;
							undeadInit.AstralEnergy = 4;
							break;
						case 9:
							undeadInit.Strength = 8;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 10;
							undeadInit.AstralEnergy = 4;
							break;
						case 10:
							undeadInit.Strength = 8;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 10;
							undeadInit.AstralEnergy = 4;
							break;
						}
					}
					else
					{
						// Default 8/8/10/4.
						UndeadWraith undeadInit = transform.GetComponent<UndeadWraith>();
						//strength
						undeadInit.Strength = 8;
						//dexterity
						undeadInit.Dexterity = 8;
						//vitatlity
						undeadInit.Vitality = 10;
						//Astral Energy
						undeadInit.AstralEnergy = 4;
					}
					break;
				// Id 13, UndeadChampionWraith, Medium rows. Every stage uses 12/8/12/4 except
				// stage 6, 35/15/12/4.
				case 13:
					//Undead Champion
					if (levelNumber != -1)
					{
						UndeadChampionWraith undeadInit = transform.GetComponent<UndeadChampionWraith>();
						switch (levelNumber)
						{
						case 0:
							undeadInit.Strength = 12;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 12;
							undeadInit.AstralEnergy = 4;
							break;
						case 1:
							undeadInit.Strength = 12;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 12;
							undeadInit.AstralEnergy = 4;
							break;
						case 2:
							undeadInit.Strength = 12;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 12;
							undeadInit.AstralEnergy = 4;
							break;
						case 3:
							undeadInit.Strength = 12;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 12;
							undeadInit.AstralEnergy = 4;
							break;
						case 4:
							undeadInit.Strength = 12;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 12;
							undeadInit.AstralEnergy = 4;
							break;
						case 5:
							undeadInit.Strength = 12;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 12;
							undeadInit.AstralEnergy = 4;
							break;
						case 6:
							undeadInit.Strength = 35;
							undeadInit.Dexterity = 15;
							undeadInit.Vitality = 12;
							undeadInit.AstralEnergy = 4;
							break;
						case 7:
							undeadInit.Strength = 12;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 12;
							undeadInit.AstralEnergy = 4;
							break;
						case 8:
							undeadInit.Strength = 12;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 12;
							undeadInit.AstralEnergy = 4;
							break;
						case 9:
							undeadInit.Strength = 12;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 12;
							undeadInit.AstralEnergy = 4;
							break;
						case 10:
							undeadInit.Strength = 12;
							undeadInit.Dexterity = 8;
							undeadInit.Vitality = 12;
							undeadInit.AstralEnergy = 4;
							break;
						}
					}
					else 
					{
						// Default 12/8/12/4.
						UndeadChampionWraith undeadInit = transform.GetComponent<UndeadChampionWraith>();
						//strength
						undeadInit.Strength = 12;
						//dexterity
						undeadInit.Dexterity = 8;
						//vitatlity
						undeadInit.Vitality = 12;
						//Astral Energy
						undeadInit.AstralEnergy = 4;
					}
					break;
				// Id 14, WolfWhite, Medium: flat 10/6/10/2 at every stage and in the default.
				case 14:
					//White Wold
					if (levelNumber != -1)
					{
						WolfWhite wolfWInit = transform.GetComponent<WolfWhite>();
						switch (levelNumber)
						{
						case 0:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 1:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 2:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 3:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 4:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 5:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 6:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 7:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 8:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 9:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						case 10:
							wolfWInit.Strength = 10;
							wolfWInit.Dexterity = 6;
							wolfWInit.Vitality = 10;
							wolfWInit.AstralEnergy = 2;
							break;
						}
					}
					else 
					{
						WolfWhite wolfWInit = transform.GetComponent<WolfWhite>();
						//strength
						wolfWInit.Strength = 10;
						//dexterity
						wolfWInit.Dexterity = 6;
						//vitatlity
						wolfWInit.Vitality = 10;
						//Astral Energy
						wolfWInit.AstralEnergy = 2;
					}
					break;
				// Id 15, SkeletorInit, Medium: 8/8/9/4 at every stage except 3, which sets
				// 12/12/11/4.
				case 15:
					//Skeleton Warrior
					if (levelNumber != -1)
					{
						SkeletorInit skeletorInit = transform.GetComponent<SkeletorInit>();
						switch (levelNumber)
						{
						case 0:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy = 4;
							break;
						case 1:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy = 4;
							break;
						case 2:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy = 4;
							break;
						case 3:
							skeletorInit.Strength = 12;
							skeletorInit.Dexterity = 12;
							skeletorInit.Vitality = 11;
							skeletorInit.AstralEnergy = 4;
							break;
						case 4:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy = 4;
							break;
						case 5:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy = 4;
							break;
						case 6:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy = 4;
							break;
						case 7:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy = 4;
							break;
						case 8:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy = 4;
							break;
						case 9:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy = 4;
							break;
						case 10:
							skeletorInit.Strength = 8;
							skeletorInit.Dexterity = 8;
							skeletorInit.Vitality = 9;
							skeletorInit.AstralEnergy = 4;
							break;
						}
					}
					else 
					{
						SkeletorInit skeletorInit = transform.GetComponent<SkeletorInit>();
						//strength
						skeletorInit.Strength = 8;
						//dexterity
						skeletorInit.Dexterity = 8;
						//vitatlity
						skeletorInit.Vitality = 9;
						//Astral Energy
						skeletorInit.AstralEnergy = 4;
					}
					break;
				// Id 16, OrcBowman, Medium: 18/5/25/25 at every stage except 5, which sets
				// 27/5/34/25. In Medium this equals id 2's stage 5 row, unlike in Easy.
				case 16:
					//Archer
					if (levelNumber != -1)
					{
						OrcBowman orcBowman = transform.GetComponent<OrcBowman>();
						switch (levelNumber)
						{
						case 0:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 1:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 2:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 3:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 4:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 5:
							orcBowman.Strength = 27;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 34;
							orcBowman.AstralEnergy = 25;
							break;
						case 6:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 7:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 8:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 9:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						case 10:
							orcBowman.Strength = 18;
							orcBowman.Dexterity = 5;
							orcBowman.Vitality = 25;
							orcBowman.AstralEnergy = 25;
							break;
						}
					}
					else 
					{
						OrcBowman orcBowman = transform.GetComponent<OrcBowman>();
						//strength
						orcBowman.Strength = 18;
						//dexterity
						orcBowman.Dexterity = 5;
						//vitatlity
						orcBowman.Vitality = 25;
						//Astral Energy
						orcBowman.AstralEnergy = 25;
					}
					break;
				// Id 17, WolfInit, Medium: flat 8/4/7/1 at every stage and in the default.
				case 17:
					//Wolf
					if (levelNumber != -1)
					{
						WolfInit wolfInit = transform.GetComponent<WolfInit>();
						switch (levelNumber)
						{
						case 0:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 1:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 2:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 3:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 4:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 5:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 6:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 7:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 8:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 9:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy = 1;
							break;
						case 10:
							wolfInit.Strength = 8;
							wolfInit.Dexterity = 4;
							wolfInit.Vitality = 7;
							wolfInit.AstralEnergy =1;
							break;
						}
					}
					else
					{
						WolfInit wolfInit = transform.GetComponent<WolfInit>();
						//strength
						wolfInit.Strength = 8;
						//dexterity
						wolfInit.Dexterity = 4;
						//vitatlity
						wolfInit.Vitality = 7;
						//Astral Energy
						wolfInit.AstralEnergy = 1;
					}
					break;
				// Id 18, OrcGeneralInit, Medium rows. Stages 0–5 follow the Medium orc, from
				// 10/8/19/15 up to 32/17/25/15. Stage 6 is the base, stage 7 peaks at 36/20/28/15,
				// and stages 8–10 are the base.
				case 18:
					//Orc General
					if (levelNumber != -1)
					{
						OrcGeneralInit orcInit = transform.GetComponent<OrcGeneralInit>();
						switch (levelNumber) 
						{
						case 0:
							orcInit.Strength = 10;
							orcInit.Dexterity = 8;
							orcInit.Vitality = 19;
							orcInit.AstralEnergy = 15;
							break;
						case 1:
							orcInit.Strength = 10;
							orcInit.Dexterity = 8;
							orcInit.Vitality = 19;
							orcInit.AstralEnergy = 15;
							break;
						case 2:
							orcInit.Strength = 10;
							orcInit.Dexterity = 8;
							orcInit.Vitality = 19;
							orcInit.AstralEnergy = 15;
							break;
						case 3:
							orcInit.Strength = 24;
							orcInit.Dexterity = 10;
							orcInit.Vitality = 21;
							orcInit.AstralEnergy = 15;
							break;
						case 4:
							orcInit.Strength = 28;
							orcInit.Dexterity = 8;
							orcInit.Vitality = 23;
							orcInit.AstralEnergy = 15;
							break;	
						case 5:
							orcInit.Strength = 32;
							orcInit.Dexterity = 17;
							orcInit.Vitality = 25;
							orcInit.AstralEnergy = 15;
							break;
						case 6:
							orcInit.Strength = 10;
							orcInit.Dexterity = 8;
							orcInit.Vitality = 19;
							orcInit.AstralEnergy = 15;
							break;
						case 7:
							orcInit.Strength = 36;
							orcInit.Dexterity = 20;
							orcInit.Vitality = 28;
							orcInit.AstralEnergy = 15;
							break;
						case 8:
							orcInit.Strength = 10;
							orcInit.Dexterity = 8;
							orcInit.Vitality = 19;
							orcInit.AstralEnergy = 15;
							break;
						case 9:
							orcInit.Strength = 10;
							orcInit.Dexterity = 8;
							orcInit.Vitality = 19;
							orcInit.AstralEnergy = 15;
							break;
						case 10:
							orcInit.Strength = 10;
							orcInit.Dexterity = 8;
							orcInit.Vitality = 19;
							orcInit.AstralEnergy = 15;
							break;
						}
					}
					else 
					{
						// The stage-less default is again the stage 7 peak row, 36/20/28/15.
						OrcGeneralInit orcInit = transform.GetComponent<OrcGeneralInit>();
						//strength
						orcInit.Strength = 36;
						//dexterity
						orcInit.Dexterity = 20;
						//vitatlity
						orcInit.Vitality = 28;
						//Astral Energy
						orcInit.AstralEnergy = 15;
					}
					break;
				// Id 19, OgrInit, Medium: 50/12/14/1 at stages 7–10 and in the default. At stages
				// 0–6 no case matches and the values are left as they were.
				case 19:
					if (levelNumber != -1)
					{
						OgrInit ogrInit = transform.GetComponent<OgrInit>();
						switch (levelNumber) 
						{
						case 7:
							ogrInit.Strength = 50;
							ogrInit.Dexterity = 12;
							ogrInit.Vitality = 14;
							ogrInit.AstralEnergy = 1;
							break;
						case 8:
							ogrInit.Strength = 50;
							ogrInit.Dexterity = 12;
							ogrInit.Vitality = 14;
							ogrInit.AstralEnergy = 1;
							break;
						case 9:
							ogrInit.Strength = 50;
							ogrInit.Dexterity = 12;
							ogrInit.Vitality = 14;
							ogrInit.AstralEnergy = 1;
							break;
						case 10:
							ogrInit.Strength = 50;
							ogrInit.Dexterity = 12;
							ogrInit.Vitality = 14;
							ogrInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						OgrInit ogrInit = transform.GetComponent<OgrInit>();
						//strength
						ogrInit.Strength = 50;
						//dexterity
						ogrInit.Dexterity = 12;
						//vitatlity
						ogrInit.Vitality = 14;
						//Astral Energy
						ogrInit.AstralEnergy = 1;
					}
					break;
				// Id 20, PantherInit, Medium rows. Stages 0–1 give 8/4/7/1, stage 2 gives
				// 12/6/12/1, stage 3 gives 16/8/13/1, then stages 4–10 give 18/10/10/1.
				// AstralEnergy stays 1.
				case 20:
					//Panther
					if (levelNumber != -1)
					{
						PantherInit pantherInit = transform.GetComponent<PantherInit>();
						switch (levelNumber)
						{
						case 0:
							pantherInit.Strength = 8;
							pantherInit.Dexterity = 4;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 1:
							pantherInit.Strength = 8;
							pantherInit.Dexterity = 4;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 2:
							pantherInit.Strength = 12;
							pantherInit.Dexterity = 6;
							pantherInit.Vitality = 12;
							pantherInit.AstralEnergy = 1;
							break;
						case 3:
							pantherInit.Strength = 16;
							pantherInit.Dexterity = 8;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 1;
							break;
						case 4:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 5:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 6:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 7:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 8:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 9:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 10:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						// Default 8/4/7/1.
						PantherInit pantherInit = transform.GetComponent<PantherInit>();
						//strength
						pantherInit.Strength = 8;
						//dexterity
						pantherInit.Dexterity = 4;
						//vitatlity
						pantherInit.Vitality = 7;
						//Astral Energy
						pantherInit.AstralEnergy = 1;
					}
					break;
				// Id 21, TigerInit, Medium: the same rows as the Medium Panther, written to the
				// TigerInit component.
				case 21:
					//Tiger
					if (levelNumber != -1)
					{
						TigerInit pantherInit = transform.GetComponent<TigerInit>();
						switch (levelNumber)
						{
						case 0:
							pantherInit.Strength = 8;
							pantherInit.Dexterity = 4;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 1:
							pantherInit.Strength = 8;
							pantherInit.Dexterity = 4;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 2:
							pantherInit.Strength = 12;
							pantherInit.Dexterity = 6;
							pantherInit.Vitality = 12;
							pantherInit.AstralEnergy = 1;
							break;
						case 3:
							pantherInit.Strength = 16;
							pantherInit.Dexterity = 8;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 1;
							break;
						case 4:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 5:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 6:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 7:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 8:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 9:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 10:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						// Default 8/4/7/1.
						TigerInit pantherInit = transform.GetComponent<TigerInit>();
						//strength
						pantherInit.Strength = 8;
						//dexterity
						pantherInit.Dexterity = 4;
						//vitatlity
						pantherInit.Vitality = 7;
						//Astral Energy
						pantherInit.AstralEnergy = 1;
					}
					break;
				// Id 22, PigInit, Medium: the same rows as the Medium Panther. Unlike Easy, stage
				// 4 here uses the same Strength (18) as stages 5–10.
				case 22:
					//Pig
					if (levelNumber != -1)
					{
						PigInit pantherInit = transform.GetComponent<PigInit>();
						switch (levelNumber)
						{
						case 0:
							pantherInit.Strength = 8;
							pantherInit.Dexterity = 4;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 1:
							pantherInit.Strength = 8;
							pantherInit.Dexterity = 4;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 2:
							pantherInit.Strength = 12;
							pantherInit.Dexterity = 6;
							pantherInit.Vitality = 12;
							pantherInit.AstralEnergy = 1;
							break;
						case 3:
							pantherInit.Strength = 16;
							pantherInit.Dexterity = 8;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 1;
							break;
						case 4:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 5:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 6:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 7:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 8:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 9:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 10:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						// Default 8/4/7/1.
						PigInit pantherInit = transform.GetComponent<PigInit>();
						//strength
						pantherInit.Strength = 8;
						//dexterity
						pantherInit.Dexterity = 4;
						//vitatlity
						pantherInit.Vitality = 7;
						//Astral Energy
						pantherInit.AstralEnergy = 1;
					}
					break;
				// Id 23, PigBigInit, Medium rows. Stage 0 gives 8/4/7/1 and stage 1 gives its own
				// 10/6/9/1. After that it follows the Panther: 12/6/12/1, 16/8/13/1, then
				// 18/10/10/1.
				case 23:
					//Pig
					if (levelNumber != -1)
					{
						PigBigInit pantherInit = transform.GetComponent<PigBigInit>();
						switch (levelNumber)
						{
						case 0:
							pantherInit.Strength = 8;
							pantherInit.Dexterity = 4;
							pantherInit.Vitality = 7;
							pantherInit.AstralEnergy = 1;
							break;
						case 1:
							pantherInit.Strength = 10;
							pantherInit.Dexterity = 6;
							pantherInit.Vitality = 9;
							pantherInit.AstralEnergy = 1;
							break;
						case 2:
							pantherInit.Strength = 12;
							pantherInit.Dexterity = 6;
							pantherInit.Vitality = 12;
							pantherInit.AstralEnergy = 1;
							break;
						case 3:
							pantherInit.Strength = 16;
							pantherInit.Dexterity = 8;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 1;
							break;
						case 4:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 5:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 6:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 7:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 8:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 9:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						case 10:
							pantherInit.Strength = 18;
							pantherInit.Dexterity = 10;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 1;
							break;
						}
					}
					else 
					{
						PigBigInit pantherInit = transform.GetComponent<PigBigInit>();
						//strength
						pantherInit.Strength = 8;
						//dexterity
						pantherInit.Dexterity = 4;
						//vitatlity
						pantherInit.Vitality = 7;
						//Astral Energy
						pantherInit.AstralEnergy = 1;
					}
					break;
				// Id 24, LohNesInit, Medium: only stage 10 has a row, 40/5/3/4, and the default is
				// 33/20/28/18. At stage 10, Strength 40 and Dexterity 5 are the same in all three
				// difficulties; only Vitality and AstralEnergy go up by one per difficulty step.
				case 24:
					//Loh Nes
					if (levelNumber != -1)
					{
						LohNesInit initLohNes = transform.GetComponent<LohNesInit>();
						switch (levelNumber)
						{
						case 10:
							initLohNes.Strength = 40;
							initLohNes.Dexterity = 5;
							initLohNes.Vitality = 3;
							initLohNes.AstralEnergy = 4;
							break;
						}
					}
					else 
					{
						LohNesInit initLohNes = transform.GetComponent<LohNesInit>();
						//strength
						initLohNes.Strength = 33;
						//dexterity
						initLohNes.Dexterity = 20;
						//vitatlity
						initLohNes.Vitality = 28;
						//Astral Energy
						initLohNes.AstralEnergy = 18;
					}
					break;
				}
				// Ends the Medium table. Ids above 24 keep their existing values.
				break;
			// Hard tables. Most base rows are 3 more than Medium on each attribute, so Easy plus
			// 6: the orc base 7/5/16/12 becomes 13/11/22/18. AstralEnergy that was 1 in both Easy
			// and Medium usually becomes 4 here, as for wolves, spiders, the panther family and
			// the Ogr.
			case 2:

				//Hard
				int level20 = transform.GetComponent<enemyPrefabSave>().getEID();
				// Same id-to-component mapping as the Easy and Medium tables.
				switch (level20)
				{
				// Id 0, OrcInit, Hard rows. Stages 0–2 give 13/11/22/18, stage 3 gives
				// 27/13/24/18, stage 4 gives 31/11/26/18, and stages 5–10 give 35/20/28/18. Each
				// is the Medium row plus 3.
				case 0:
					if (levelNumber != -1)
					{
						OrcInit orcInit = transform.GetComponent<OrcInit>();
						switch (levelNumber) 
						{
						case 0:
							orcInit.Strength = 13;
							orcInit.Dexterity = 11;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 18;
							break;
						case 1:
							orcInit.Strength = 13;
							orcInit.Dexterity = 11;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 18;
							break;
						case 2:
							orcInit.Strength = 13;
							orcInit.Dexterity = 11;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 18;
							break;
						case 3:
							orcInit.Strength = 27;
							orcInit.Dexterity = 13;
							orcInit.Vitality = 24;
							orcInit.AstralEnergy = 18;
							break;
						case 4:
							orcInit.Strength = 31;
							orcInit.Dexterity = 11;
							orcInit.Vitality = 26;
							orcInit.AstralEnergy = 18;
							break;	
						case 5:
							orcInit.Strength = 35;
							orcInit.Dexterity = 20;
							orcInit.Vitality = 28;
							orcInit.AstralEnergy = 18;
							break;
						case 6:
							orcInit.Strength = 35;
							orcInit.Dexterity = 20;
							orcInit.Vitality = 28;
							orcInit.AstralEnergy = 18;
							break;
						case 7:
							orcInit.Strength = 35;
							orcInit.Dexterity = 20;
							orcInit.Vitality = 28;
							orcInit.AstralEnergy = 18;
							break;
						case 8:
							orcInit.Strength = 35;
							orcInit.Dexterity = 20;
							orcInit.Vitality = 28;
							orcInit.AstralEnergy = 18;
							break;
						case 9:
							orcInit.Strength = 35;
							orcInit.Dexterity = 20;
							orcInit.Vitality = 28;
							orcInit.AstralEnergy = 18;
							break;
						case 10:
							orcInit.Strength = 35;
							orcInit.Dexterity = 20;
							orcInit.Vitality = 28;
							orcInit.AstralEnergy = 18;
							break;
						}
					}
					else 
					{
						// Default 13/11/22/18.
						OrcInit orcInit = transform.GetComponent<OrcInit>();
						//strength
						orcInit.Strength = 13;
						//dexterity
						orcInit.Dexterity = 11;
						//vitatlity
						orcInit.Vitality = 22;
						//Astral Energy
						orcInit.AstralEnergy = 18;
					}
					break;
				// Id 1, ShamanInit, Hard rows. The base is 13/11/22/18, with 31/21/27/18 at stage
				// 4 and 35/23/29/18 at stage 5. Stage 6 sets Strength 18 with the other attributes
				// at the base, so Hard differs from Medium there by 8 Strength rather than 3.
				case 1:
					//Shaman
					if (levelNumber != -1)
					{
						ShamanInit shamanInit = transform.GetComponent<ShamanInit>();
						switch (levelNumber)
						{
						case 0:
							shamanInit.Strength = 13;
							shamanInit.Dexterity = 11;
							shamanInit.Vitality = 22;
							shamanInit.AstralEnergy = 18;
							break;
						case 1:
							shamanInit.Strength = 13;
							shamanInit.Dexterity = 11;
							shamanInit.Vitality = 22;
							shamanInit.AstralEnergy = 18;
							break;
						case 2:
							shamanInit.Strength = 13;
							shamanInit.Dexterity = 11;
							shamanInit.Vitality = 22;
							shamanInit.AstralEnergy = 18;
							break;
						case 3:
							shamanInit.Strength = 13;
							shamanInit.Dexterity = 11;
							shamanInit.Vitality = 22;
							shamanInit.AstralEnergy = 18;
							break;
						case 4:
							shamanInit.Strength = 31;
							shamanInit.Dexterity = 21;
							shamanInit.Vitality = 27;
							shamanInit.AstralEnergy = 18;
							break;
						case 5:
							shamanInit.Strength = 35;
							shamanInit.Dexterity = 23;
							shamanInit.Vitality = 29;
							shamanInit.AstralEnergy = 18;
							break;
						case 6:
							shamanInit.Strength = 18;
							shamanInit.Dexterity = 11;
							shamanInit.Vitality = 22;
							shamanInit.AstralEnergy = 18;
							break;
						case 7:
							shamanInit.Strength = 13;
							shamanInit.Dexterity = 11;
							shamanInit.Vitality = 22;
							shamanInit.AstralEnergy = 18;
							break;
						case 8:
							shamanInit.Strength = 13;
							shamanInit.Dexterity = 11;
							shamanInit.Vitality = 22;
							shamanInit.AstralEnergy = 18;
							break;
						case 9:
							shamanInit.Strength = 13;
							shamanInit.Dexterity = 11;
							shamanInit.Vitality = 22;
							shamanInit.AstralEnergy = 18;
							break;
						case 10:
							shamanInit.Strength = 13;
							shamanInit.Dexterity = 11;
							shamanInit.Vitality = 22;
							shamanInit.AstralEnergy = 18;
							break;
						}
					}
					else 
					{
						// Default 13/11/22/18.
						ShamanInit shamanInit = transform.GetComponent<ShamanInit>();
						//strength
						shamanInit.Strength = 13;
						//dexterity
						shamanInit.Dexterity = 11;
						//vitatlity
						shamanInit.Vitality = 22;
						//Astral Energy
						shamanInit.AstralEnergy = 18;
					}
					break;
				// Id 2, OrcBowman, Hard rows. Dexterity stays 8 and AstralEnergy 28.
				// Strength/Vitality go 21/28 at stages 0–1, then 24/31, 26/33, 28/35 and 30/37 at
				// stages 2–5, and back to 21/28 afterwards.
				case 2:
					//Archer
					if (levelNumber != -1)
					{
						OrcBowman orcBowman = transform.GetComponent<OrcBowman>();
						switch (levelNumber)
						{
						case 0:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 1:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 2:
							orcBowman.Strength = 24;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 31;
							orcBowman.AstralEnergy = 28;
							break;
						case 3:
							orcBowman.Strength = 26;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 33;
							orcBowman.AstralEnergy = 28;
							break;
						case 4:
							orcBowman.Strength = 28;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 35;
							orcBowman.AstralEnergy = 28;
							break;
						case 5:
							orcBowman.Strength = 30;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 37;
							orcBowman.AstralEnergy = 28;
							break;
						case 6:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 7:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 8:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 9:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 10:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						}
					}
					else 
					{
						// Default 21/8/28/28.
						OrcBowman orcBowman = transform.GetComponent<OrcBowman>();
						//strength
						orcBowman.Strength = 21;
						//dexterity
						orcBowman.Dexterity = 8;
						//vitatlity
						orcBowman.Vitality = 28;
						//Astral Energy
						orcBowman.AstralEnergy = 28;
					}
					break;
				// Id 3, WolfInit, Hard rows. The base is 11/7/10/4. Stages 2–5 give 15/9/15/4,
				// 19/11/16/4, 21/13/13/4 and 19/15/10/4. AstralEnergy jumps from Medium's 1 to 4.
				case 3:
					//Wolf
					if (levelNumber != -1)
					{
						WolfInit wolfInit = transform.GetComponent<WolfInit>();
						switch (levelNumber)
						{
						case 0:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 1:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 2:
							wolfInit.Strength = 15;
							wolfInit.Dexterity = 9;
							wolfInit.Vitality = 15;
							wolfInit.AstralEnergy = 4;
							break;
						case 3:
							wolfInit.Strength = 19;
							wolfInit.Dexterity = 11;
							wolfInit.Vitality = 16;
							wolfInit.AstralEnergy = 4;
							break;
						case 4:
							wolfInit.Strength = 21;
							wolfInit.Dexterity = 13;
							wolfInit.Vitality = 13;
							wolfInit.AstralEnergy = 4;
							break;
						case 5:
							wolfInit.Strength = 19;
							wolfInit.Dexterity = 15;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 6:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 7:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 8:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 9:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 10:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						}
					}
					else
					{
						// Default 11/7/10/4.
						WolfInit wolfInit = transform.GetComponent<WolfInit>();
						//strength
						wolfInit.Strength = 11;
						//dexterity
						wolfInit.Dexterity = 7;
						//vitatlity
						wolfInit.Vitality = 10;
						//Astral Energy
						wolfInit.AstralEnergy = 4;
					}
					break;
				// Id 4, SkeletorInit, Hard rows. The base is 11/11/12/7. Stages 2–4 give
				// 13/13/15/7, 15/15/23/7 and 17/17/27/7, and stage 5 uses the base as in Medium.
				case 4:
					//Skeleton Warrior
					if (levelNumber != -1)
					{
						SkeletorInit skeletorInit = transform.GetComponent<SkeletorInit>();
						switch (levelNumber)
						{
						case 0:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 1:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 2:
							skeletorInit.Strength = 13;
							skeletorInit.Dexterity = 13;
							skeletorInit.Vitality = 15;
							skeletorInit.AstralEnergy = 7;
							break;
						case 3:
							skeletorInit.Strength = 15;
							skeletorInit.Dexterity = 15;
							skeletorInit.Vitality = 23;
							skeletorInit.AstralEnergy = 7;
							break;
						case 4:
							skeletorInit.Strength = 17;
							skeletorInit.Dexterity = 17;
							skeletorInit.Vitality = 27;
							skeletorInit.AstralEnergy = 7;
							break;
						case 5:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 6:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 7:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 8:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 9:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 10:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						}
					}
					else 
					{
						// Default 11/11/12/7.
						SkeletorInit skeletorInit = transform.GetComponent<SkeletorInit>();
						//strength
						skeletorInit.Strength = 11;
						//dexterity
						skeletorInit.Dexterity = 11;
						//vitatlity
						skeletorInit.Vitality = 12;
						//Astral Energy
						skeletorInit.AstralEnergy = 7;
					}
					break;
				// Id 5, WolfWhite, Hard rows. The base is 13/9/13/5, with 15/11/14/5 at stage 2
				// and 16/13/15/5 at stage 3. AstralEnergy rises from 2 to 5 only at this
				// difficulty.
				case 5:
					//White Wold
					if (levelNumber != -1)
					{
						WolfWhite wolfWInit = transform.GetComponent<WolfWhite>();
						switch (levelNumber)
						{
						case 0:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 1:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 2:
							wolfWInit.Strength = 15;
							wolfWInit.Dexterity = 11;
							wolfWInit.Vitality = 14;
							wolfWInit.AstralEnergy = 5;
							break;
						case 3:
							wolfWInit.Strength = 16;
							wolfWInit.Dexterity = 13;
							wolfWInit.Vitality = 15;
							wolfWInit.AstralEnergy = 5;
							break;
						case 4:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 5:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 6:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 7:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 8:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 9:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 10:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						}
					}
					else 
					{
						// Default 13/9/13/5.
						WolfWhite wolfWInit = transform.GetComponent<WolfWhite>();
						//strength
						wolfWInit.Strength = 13;
						//dexterity
						wolfWInit.Dexterity = 9;
						//vitatlity
						wolfWInit.Vitality = 13;
						//Astral Energy
						wolfWInit.AstralEnergy = 5;
					}
					break;
				// Id 6, SkeletonGeneralInit, Hard: 18/11/18/17 at every stage except 4, which sets
				// 35/16/31/17.
				case 6:
					//Skeleton General
					if (levelNumber != -1)
					{
						SkeletonGeneralInit skeletonInit = transform.GetComponent<SkeletonGeneralInit>();
						switch (levelNumber)
						{
						case 0:
							skeletonInit.Strength = 18;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 18;
							skeletonInit.AstralEnergy = 17;
							break;	
						case 1:
							skeletonInit.Strength = 18;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 18;
							skeletonInit.AstralEnergy = 17;
							break;
						case 2:
							skeletonInit.Strength = 18;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 18;
							skeletonInit.AstralEnergy = 17;
							break;
						case 3:
							skeletonInit.Strength = 18;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 18;
							skeletonInit.AstralEnergy = 17;
							break;
						case 4:
							skeletonInit.Strength = 35;
							skeletonInit.Dexterity = 16;
							skeletonInit.Vitality = 31;
							skeletonInit.AstralEnergy = 17;
							break;
						case 5:
							skeletonInit.Strength = 18;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 18;
							skeletonInit.AstralEnergy = 17;
							break;
						case 6:
							skeletonInit.Strength = 18;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 18;
							skeletonInit.AstralEnergy = 17;
							break;
						case 7:
							skeletonInit.Strength = 18;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 18;
							skeletonInit.AstralEnergy = 17;
							break;
						case 8:
							skeletonInit.Strength = 18;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 18;
							skeletonInit.AstralEnergy = 17;
							break;
						case 9:
							skeletonInit.Strength = 18;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 18;
							skeletonInit.AstralEnergy = 17;
							break;
						case 10:
							skeletonInit.Strength = 18;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 18;
							skeletonInit.AstralEnergy = 17;
							break;
						}
					}
					else 
					{
						// Default 18/11/18/17.
						SkeletonGeneralInit skeletonInit = transform.GetComponent<SkeletonGeneralInit>();
						//strength
						skeletonInit.Strength = 18;
						//dexterity
						skeletonInit.Dexterity = 11;
						//vitatlity
						skeletonInit.Vitality = 18;
						//Astral Energy
						skeletonInit.AstralEnergy = 17;
					}
					break;
				// Id 7, SpiderBlack, Hard rows. The base is 13/11/11/18. Stage 3 gives 29/22/8/18,
				// stage 4 gives 33/23/11/18 and stage 6 gives 36/23/13/18.
				case 7:
					//Spider Black
					if (levelNumber != -1)
					{
						SpiderBlack spiderBInit = transform.GetComponent<SpiderBlack>();
						switch (levelNumber)
						{
						case 0:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 11;
							spiderBInit.AstralEnergy = 18;
							break;
						case 1:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 11;
							spiderBInit.AstralEnergy = 18;
							break;
						case 2:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 11;
							spiderBInit.AstralEnergy = 18;
							break;
						case 3:
							spiderBInit.Strength = 29;
							spiderBInit.Dexterity = 22;
							spiderBInit.Vitality = 8;
							spiderBInit.AstralEnergy = 18;
							break;
						case 4:
							spiderBInit.Strength = 33;
							spiderBInit.Dexterity = 23;
							spiderBInit.Vitality = 11;
							spiderBInit.AstralEnergy = 18;
							break;
						case 5:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 11;
							spiderBInit.AstralEnergy = 18;
							break;
						case 6:
							spiderBInit.Strength = 36;
							spiderBInit.Dexterity = 23;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 18;
							break;
						case 7:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 11;
							spiderBInit.AstralEnergy = 18;
							break;
						case 8:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 11;
							spiderBInit.AstralEnergy = 18;
							break;
						case 9:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 11;
							spiderBInit.AstralEnergy = 18;
							break;
						case 10:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 11;
							spiderBInit.AstralEnergy = 18;
							break;
						}
					}
					else 
					{
						// Default 13/11/11/18.
						SpiderBlack spiderBInit = transform.GetComponent<SpiderBlack>();
						//strength
						spiderBInit.Strength = 13;
						//dexterity
						spiderBInit.Dexterity = 11;
						//vitatlity
						spiderBInit.Vitality = 11;
						//Astral Energy
						spiderBInit.AstralEnergy = 18;
					}
					break;
				// Id 8, SpiderRed, Hard rows. The base is 13/8/13/4. Stages 2, 3, 4 and 6 give
				// 12/12/13/4, 18/13/14/4, 20/14/16/4 and 20/16/19/4.
				case 8:
					//Spider Red
					if (levelNumber != -1)
					{
						SpiderRed spiderRInit = transform.GetComponent<SpiderRed>();
						switch (levelNumber)
						{
						case 0:
							spiderRInit.Strength = 13;
							spiderRInit.Dexterity = 8;
							spiderRInit.Vitality = 13;
							spiderRInit.AstralEnergy = 4;
							break;
						case 1:
							spiderRInit.Strength = 13;
							spiderRInit.Dexterity = 8;
							spiderRInit.Vitality = 13;
							spiderRInit.AstralEnergy = 4;
							break;
						case 2:
							spiderRInit.Strength = 12;
							spiderRInit.Dexterity = 12;
							spiderRInit.Vitality = 13;
							spiderRInit.AstralEnergy = 4;
							break;
						case 3:
							spiderRInit.Strength = 18;
							spiderRInit.Dexterity = 13;
							spiderRInit.Vitality = 14;
							spiderRInit.AstralEnergy = 4;
							break;
						case 4:
							spiderRInit.Strength = 20;
							spiderRInit.Dexterity = 14;
							spiderRInit.Vitality = 16;
							spiderRInit.AstralEnergy = 4;
							break;
						case 5:
							spiderRInit.Strength = 13;
							spiderRInit.Dexterity = 8;
							spiderRInit.Vitality = 13;
							spiderRInit.AstralEnergy = 4;
							break;
						case 6:
							spiderRInit.Strength = 20;
							spiderRInit.Dexterity = 16;
							spiderRInit.Vitality = 19;
							spiderRInit.AstralEnergy = 4;
							break;
						case 7:
							spiderRInit.Strength = 13;
							spiderRInit.Dexterity = 8;
							spiderRInit.Vitality = 13;
							spiderRInit.AstralEnergy = 4;
							break;
						case 8:
							spiderRInit.Strength = 13;
							spiderRInit.Dexterity = 8;
							spiderRInit.Vitality = 13;
							spiderRInit.AstralEnergy = 4;
							break;
						case 9:
							spiderRInit.Strength = 13;
							spiderRInit.Dexterity = 8;
							spiderRInit.Vitality = 13;
							spiderRInit.AstralEnergy = 4;
							break;
						case 10:
							spiderRInit.Strength = 13;
							spiderRInit.Dexterity = 8;
							spiderRInit.Vitality = 13;
							spiderRInit.AstralEnergy = 4;
							break;
						}
					}
					else 
					{
						// Default 13/8/13/4.
						SpiderRed spiderRInit = transform.GetComponent<SpiderRed>();
						//strength
						spiderRInit.Strength = 13;
						//dexterity
						spiderRInit.Dexterity = 8;
						//vitatlity
						spiderRInit.Vitality = 13;
						//Astral Energy
						spiderRInit.AstralEnergy = 4;
					}
					break;
				// Id 9, SpiderBlue, Hard rows. The base is 13/8/13/4. Stages 3, 4 and 6 give
				// 20/12/17/4, 22/13/18/4 and 22/14/20/4.
				case 9:
					//Spider Blue
					if (levelNumber != -1)
					{
						SpiderBlue spiderBInit = transform.GetComponent<SpiderBlue>();
						switch (levelNumber)
						{
						case 0:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 4;
							break;
						case 1:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 4;
							break;
						case 2:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 4;
							break;
						case 3:
							spiderBInit.Strength = 20;
							spiderBInit.Dexterity = 12;
							spiderBInit.Vitality = 17;
							spiderBInit.AstralEnergy = 4;
							break;
						case 4:
							spiderBInit.Strength = 22;
							spiderBInit.Dexterity = 13;
							spiderBInit.Vitality = 18;
							spiderBInit.AstralEnergy = 4;
							break;
						case 5:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 4;
							break;
						case 6:
							spiderBInit.Strength = 22;
							spiderBInit.Dexterity = 14;
							spiderBInit.Vitality = 20;
							spiderBInit.AstralEnergy = 4;
							break;
						case 7:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 4;
							break;
						case 8:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 4;
							break;
						case 9:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 4;
							break;
						case 10:
							spiderBInit.Strength = 13;
							spiderBInit.Dexterity = 8;
							spiderBInit.Vitality = 13;
							spiderBInit.AstralEnergy = 4;
							break;
						}
					}
					else 
					{
						// Default 13/8/13/4.
						SpiderBlue spiderBInit = transform.GetComponent<SpiderBlue>();
						//strength
						spiderBInit.Strength = 13;
						//dexterity
						spiderBInit.Dexterity = 8;
						//vitatlity
						spiderBInit.Vitality = 13;
						//Astral Energy
						spiderBInit.AstralEnergy = 4;
					}
					break;
				// Id 10, SkeletonGhost, Hard rows. The base is 15/11/15/7. Stage 4 gives
				// 27/9/15/7, stage 5 gives 31/11/15/7 and stage 6 gives 31/13/19/7.
				case 10:
					//Skeleton Ghost
					if (levelNumber != -1)
					{
						SkeletonGhost skeletonInit = transform.GetComponent<SkeletonGhost>();
						switch (levelNumber)
						{
						case 0:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 7;
							break;	
						case 1:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 7;
							break;
						case 2:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 7;
							break;
						case 3:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 7;
							break;
						case 4:
							skeletonInit.Strength = 27;
							skeletonInit.Dexterity = 9;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 7;
							break;
						case 5:
							skeletonInit.Strength = 31;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 7;
							break;
						case 6:
							skeletonInit.Strength = 31;
							skeletonInit.Dexterity = 13;
							skeletonInit.Vitality = 19;
							skeletonInit.AstralEnergy = 7;
							break;
						case 7:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 7;
							break;
						case 8:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 7;
							break;
						case 9:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 7;
							break;
						case 10:
							skeletonInit.Strength = 15;
							skeletonInit.Dexterity = 11;
							skeletonInit.Vitality = 15;
							skeletonInit.AstralEnergy = 7;
							break;
						}
					}
					else 
					{
						// As at the other difficulties, the stage-less ghost default is the stage
						// 5 row, 31/11/15/7.
						SkeletonGhost skeletonInit = transform.GetComponent<SkeletonGhost>();
						//strength
						skeletonInit.Strength = 31;
						//dexterity
						skeletonInit.Dexterity = 11;
						//vitatlity
						skeletonInit.Vitality = 15;
						//Astral Energy
						skeletonInit.AstralEnergy = 7;
					}
					break;
				// Id 11, SpiderBlackBoss, Hard: 19/11/16/4 at every stage except 6, which sets
				// 53/15/17/4, equal to the Hard Ogr row.
				case 11:
					//Spider Boss
					if (levelNumber != -1)
					{
						SpiderBlackBoss spiderBInit = transform.GetComponent<SpiderBlackBoss>();
						switch (levelNumber)
						{
						case 0:
							spiderBInit.Strength = 19;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 16;
							spiderBInit.AstralEnergy = 4;
							break;
						case 1:
							spiderBInit.Strength = 19;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 16;
							spiderBInit.AstralEnergy = 4;
							break;
						case 2:
							spiderBInit.Strength = 19;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 16;
							spiderBInit.AstralEnergy = 4;
							break;
						case 3:
							spiderBInit.Strength = 19;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 16;
							spiderBInit.AstralEnergy = 4;
							break;
						case 4:
							spiderBInit.Strength = 19;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 16;
							spiderBInit.AstralEnergy = 4;
							break;
						case 5:
							spiderBInit.Strength = 19;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 16;
							spiderBInit.AstralEnergy = 4;
							break;
						case 6:
							spiderBInit.Strength = 53;
							spiderBInit.Dexterity = 15;
							spiderBInit.Vitality = 17;
							spiderBInit.AstralEnergy = 4;
							break;
						case 7:
							spiderBInit.Strength = 19;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 16;
							spiderBInit.AstralEnergy = 4;
							break;
						case 8:
							spiderBInit.Strength = 19;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 16;
							spiderBInit.AstralEnergy = 4;
							break;
						case 9:
							spiderBInit.Strength = 19;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 16;
							spiderBInit.AstralEnergy = 4;
							break;
						case 10:
							spiderBInit.Strength = 19;
							spiderBInit.Dexterity = 11;
							spiderBInit.Vitality = 16;
							spiderBInit.AstralEnergy = 4;
							break;
						}
					}
					else 
					{
						// Default 19/11/16/4.
						SpiderBlackBoss spiderBInit = transform.GetComponent<SpiderBlackBoss>();
						//strength
						spiderBInit.Strength = 19;
						//dexterity
						spiderBInit.Dexterity = 11;
						//vitatlity
						spiderBInit.Vitality = 16;
						//Astral Energy
						spiderBInit.AstralEnergy = 4;
					}
					break;
				// Id 12, UndeadWraith, Hard: 11/11/13/7 at every stage except 6, 34/15/14/7.
				case 12:
					//Undead Wraith
					if (levelNumber != -1)
					{
						UndeadWraith undeadInit = transform.GetComponent<UndeadWraith>();
						switch (levelNumber)
						{
						case 0:
							undeadInit.Strength = 11;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 13;
							undeadInit.AstralEnergy = 7;
							break;
						case 1:
							undeadInit.Strength = 11;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 13;
							undeadInit.AstralEnergy = 7;
							break;
						case 2:
							undeadInit.Strength = 11;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 13;
							undeadInit.AstralEnergy = 7;
							break;
						case 3:
							undeadInit.Strength = 11;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 13;
							undeadInit.AstralEnergy = 7;
							break;
						case 4:
							undeadInit.Strength = 11;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 13;
							undeadInit.AstralEnergy = 7;
							break;
						case 5:
							undeadInit.Strength = 11;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 13;
							undeadInit.AstralEnergy = 7;
							break;
						case 6:
							undeadInit.Strength = 34;
							undeadInit.Dexterity = 15;
							undeadInit.Vitality = 14;
							undeadInit.AstralEnergy = 7;
							break;
						case 7:
							undeadInit.Strength = 11;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 13;
							undeadInit.AstralEnergy = 7;
							break;
						case 8:
							undeadInit.Strength = 11;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 13;
							undeadInit.AstralEnergy = 7;
							break;
						case 9:
							undeadInit.Strength = 11;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 13;
							undeadInit.AstralEnergy = 7;
							break;
						case 10:
							undeadInit.Strength = 11;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 13;
							undeadInit.AstralEnergy = 7;
							break;
						}
					}
					else
					{
						// Default 11/11/13/7.
						UndeadWraith undeadInit = transform.GetComponent<UndeadWraith>();
						//strength
						undeadInit.Strength = 11;
						//dexterity
						undeadInit.Dexterity = 11;
						//vitatlity
						undeadInit.Vitality = 13;
						//Astral Energy
						undeadInit.AstralEnergy = 7;
					}
					break;
				// Id 13, UndeadChampionWraith, Hard: 15/11/15/7 at every stage except 6,
				// 38/18/15/7.
				case 13:
					//Undead Champion
					if (levelNumber != -1)
					{
						UndeadChampionWraith undeadInit = transform.GetComponent<UndeadChampionWraith>();
						switch (levelNumber)
						{
						case 0:
							undeadInit.Strength = 15;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 15;
							undeadInit.AstralEnergy = 7;
							break;
						case 1:
							undeadInit.Strength = 15;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 15;
							undeadInit.AstralEnergy = 7;
							break;
						case 2:
							undeadInit.Strength = 15;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 15;
							undeadInit.AstralEnergy = 7;
							break;
						case 3:
							undeadInit.Strength = 15;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 15;
							undeadInit.AstralEnergy = 7;
							break;
						case 4:
							undeadInit.Strength = 15;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 15;
							undeadInit.AstralEnergy = 7;
							break;
						case 5:
							undeadInit.Strength = 15;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 15;
							undeadInit.AstralEnergy = 7;
							break;
						case 6:
							undeadInit.Strength = 38;
							undeadInit.Dexterity = 18;
							undeadInit.Vitality = 15;
							undeadInit.AstralEnergy = 7;
							break;
						case 7:
							undeadInit.Strength = 15;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 15;
							undeadInit.AstralEnergy = 7;
							break;
						case 8:
							undeadInit.Strength = 15;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 15;
							undeadInit.AstralEnergy = 7;
							break;
						case 9:
							undeadInit.Strength = 15;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 15;
							undeadInit.AstralEnergy = 7;
							break;
						case 10:
							undeadInit.Strength = 15;
							undeadInit.Dexterity = 11;
							undeadInit.Vitality = 15;
							undeadInit.AstralEnergy = 7;
							break;
						}
					}
					else 
					{
						// Default 15/11/15/7.
						UndeadChampionWraith undeadInit = transform.GetComponent<UndeadChampionWraith>();
						//strength
						undeadInit.Strength = 15;
						//dexterity
						undeadInit.Dexterity = 11;
						//vitatlity
						undeadInit.Vitality = 15;
						//Astral Energy
						undeadInit.AstralEnergy = 7;
					}
					break;
				// Id 14, WolfWhite, Hard: flat 13/9/13/5 at every stage and in the default.
				case 14:
					//White Wold
					if (levelNumber != -1)
					{
						WolfWhite wolfWInit = transform.GetComponent<WolfWhite>();
						switch (levelNumber)
						{
						case 0:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 1:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 2:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 3:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 4:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 5:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 6:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 7:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 8:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 9:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						case 10:
							wolfWInit.Strength = 13;
							wolfWInit.Dexterity = 9;
							wolfWInit.Vitality = 13;
							wolfWInit.AstralEnergy = 5;
							break;
						}
					}
					else 
					{
						WolfWhite wolfWInit = transform.GetComponent<WolfWhite>();
						//strength
						wolfWInit.Strength = 13;
						//dexterity
						wolfWInit.Dexterity = 9;
						//vitatlity
						wolfWInit.Vitality = 13;
						//Astral Energy
						wolfWInit.AstralEnergy = 5;
					}
					break;
				// Id 15, SkeletorInit, Hard: 11/11/12/7 at every stage except 3, which sets
				// 15/15/14/7.
				case 15:
					//Skeleton Warrior
					if (levelNumber != -1)
					{
						SkeletorInit skeletorInit = transform.GetComponent<SkeletorInit>();
						switch (levelNumber)
						{
						case 0:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 1:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 2:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 3:
							skeletorInit.Strength = 15;
							skeletorInit.Dexterity = 15;
							skeletorInit.Vitality = 14;
							skeletorInit.AstralEnergy = 7;
							break;
						case 4:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 5:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 6:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 7:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 8:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 9:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						case 10:
							skeletorInit.Strength = 11;
							skeletorInit.Dexterity = 11;
							skeletorInit.Vitality = 12;
							skeletorInit.AstralEnergy = 7;
							break;
						}
					}
					else 
					{
						SkeletorInit skeletorInit = transform.GetComponent<SkeletorInit>();
						//strength
						skeletorInit.Strength = 11;
						//dexterity
						skeletorInit.Dexterity = 11;
						//vitatlity
						skeletorInit.Vitality = 12;
						//Astral Energy
						skeletorInit.AstralEnergy = 7;
					}
					break;
				// Id 16, OrcBowman, Hard: 21/8/28/28 at every stage except 5, which sets
				// 30/8/37/28, the same as id 2's Hard stage 5 row.
				case 16:
					//Archer
					if (levelNumber != -1)
					{
						OrcBowman orcBowman = transform.GetComponent<OrcBowman>();
						switch (levelNumber)
						{
						case 0:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 1:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 2:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 3:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 4:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 5:
							orcBowman.Strength = 30;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 37;
							orcBowman.AstralEnergy = 28;
							break;
						case 6:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 7:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 8:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 9:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						case 10:
							orcBowman.Strength = 21;
							orcBowman.Dexterity = 8;
							orcBowman.Vitality = 28;
							orcBowman.AstralEnergy = 28;
							break;
						}
					}
					else 
					{
						OrcBowman orcBowman = transform.GetComponent<OrcBowman>();
						//strength
						orcBowman.Strength = 21;
						//dexterity
						orcBowman.Dexterity = 8;
						//vitatlity
						orcBowman.Vitality = 28;
						//Astral Energy
						orcBowman.AstralEnergy = 28;
					}
					break;
				// Id 17, WolfInit, Hard: flat 11/7/10/4 at every stage and in the default.
				case 17:
					//Wolf
					if (levelNumber != -1)
					{
						WolfInit wolfInit = transform.GetComponent<WolfInit>();
						switch (levelNumber)
						{
						case 0:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 1:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 2:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 3:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 4:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 5:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 6:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 7:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 8:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 9:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy = 4;
							break;
						case 10:
							wolfInit.Strength = 11;
							wolfInit.Dexterity = 7;
							wolfInit.Vitality = 10;
							wolfInit.AstralEnergy =4;
							break;
						}
					}
					else
					{
						WolfInit wolfInit = transform.GetComponent<WolfInit>();
						//strength
						wolfInit.Strength = 11;
						//dexterity
						wolfInit.Dexterity = 7;
						//vitatlity
						wolfInit.Vitality = 10;
						//Astral Energy
						wolfInit.AstralEnergy = 4;
					}
					break;
				// Id 18, OrcGeneralInit, Hard rows. Stages 0–5 follow the Hard orc, from
				// 13/11/22/18 up to 35/20/28/18. Stage 6 is the base, stage 7 peaks at
				// 39/23/31/18, and stages 8–10 are the base.
				case 18:
					//Orc General
					if (levelNumber != -1)
					{
						OrcGeneralInit orcInit = transform.GetComponent<OrcGeneralInit>();
						switch (levelNumber) 
						{
						case 0:
							orcInit.Strength = 13;
							orcInit.Dexterity = 11;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 18;
							break;
						case 1:
							orcInit.Strength = 13;
							orcInit.Dexterity = 11;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 18;
							break;
						case 2:
							orcInit.Strength = 13;
							orcInit.Dexterity = 11;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 18;
							break;
						case 3:
							orcInit.Strength = 27;
							orcInit.Dexterity = 13;
							orcInit.Vitality = 24;
							orcInit.AstralEnergy = 18;
							break;
						case 4:
							orcInit.Strength = 31;
							orcInit.Dexterity = 11;
							orcInit.Vitality = 26;
							orcInit.AstralEnergy = 18;
							break;	
						case 5:
							orcInit.Strength = 35;
							orcInit.Dexterity = 20;
							orcInit.Vitality = 28;
							orcInit.AstralEnergy = 18;
							break;
						case 6:
							orcInit.Strength = 13;
							orcInit.Dexterity = 11;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 18;
							break;
						case 7:
							orcInit.Strength = 39;
							orcInit.Dexterity = 23;
							orcInit.Vitality = 31;
							orcInit.AstralEnergy = 18;
							break;
						case 8:
							orcInit.Strength = 13;
							orcInit.Dexterity = 11;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 18;
							break;
						case 9:
							orcInit.Strength = 13;
							orcInit.Dexterity = 11;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 18;
							break;
						case 10:
							orcInit.Strength = 13;
							orcInit.Dexterity = 11;
							orcInit.Vitality = 22;
							orcInit.AstralEnergy = 18;
							break;
						}
					}
					else 
					{
						// The stage-less default is again the stage 7 peak row, 39/23/31/18.
						OrcGeneralInit orcInit = transform.GetComponent<OrcGeneralInit>();
						//strength
						orcInit.Strength = 39;
						//dexterity
						orcInit.Dexterity = 23;
						//vitatlity
						orcInit.Vitality = 31;
						//Astral Energy
						orcInit.AstralEnergy = 18;
					}
					break;
				// Id 19, OgrInit, Hard: 53/15/17/4 at stages 7–10 and in the default. Stages 0–6
				// assign nothing.
				case 19:
					if (levelNumber != -1)
					{
						OgrInit ogrInit = transform.GetComponent<OgrInit>();
						switch (levelNumber) 
						{
						case 7:
							ogrInit.Strength = 53;
							ogrInit.Dexterity = 15;
							ogrInit.Vitality = 17;
							ogrInit.AstralEnergy = 4;
							break;
						case 8:
							ogrInit.Strength = 53;
							ogrInit.Dexterity = 15;
							ogrInit.Vitality = 17;
							ogrInit.AstralEnergy = 4;
							break;
						case 9:
							ogrInit.Strength = 53;
							ogrInit.Dexterity = 15;
							ogrInit.Vitality = 17;
							ogrInit.AstralEnergy = 4;
							break;
						case 10:
							ogrInit.Strength = 53;
							ogrInit.Dexterity = 15;
							ogrInit.Vitality = 17;
							ogrInit.AstralEnergy = 4;
							break;
						}
					}
					else 
					{
						OgrInit ogrInit = transform.GetComponent<OgrInit>();
						//strength
						ogrInit.Strength = 53;
						//dexterity
						ogrInit.Dexterity = 15;
						//vitatlity
						ogrInit.Vitality = 17;
						//Astral Energy
						ogrInit.AstralEnergy = 4;
					}
					break;
				// Id 20, PantherInit, Hard rows. Stages 0–1 give 11/7/11/4, stage 2 gives
				// 15/9/15/4, stage 3 gives 19/11/16/4, and stages 4–10 give 21/13/13/4. The base
				// Vitality of 11 is one more than the Hard Tiger and Pig base, which use 10.
				case 20:
					//Panther
					if (levelNumber != -1)
					{
						PantherInit pantherInit = transform.GetComponent<PantherInit>();
						switch (levelNumber)
						{
						case 0:
							pantherInit.Strength = 11;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 11;
							pantherInit.AstralEnergy = 4;
							break;
						case 1:
							pantherInit.Strength = 11;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 11;
							pantherInit.AstralEnergy = 4;
							break;
						case 2:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 9;
							pantherInit.Vitality = 15;
							pantherInit.AstralEnergy = 4;
							break;
						case 3:
							pantherInit.Strength = 19;
							pantherInit.Dexterity = 11;
							pantherInit.Vitality = 16;
							pantherInit.AstralEnergy = 4;
							break;
						case 4:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 5:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 6:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 7:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 8:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 9:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 10:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						}
					}
					else 
					{
						// Default 11/7/11/4.
						PantherInit pantherInit = transform.GetComponent<PantherInit>();
						//strength
						pantherInit.Strength = 11;
						//dexterity
						pantherInit.Dexterity = 7;
						//vitatlity
						pantherInit.Vitality = 11;
						//Astral Energy
						pantherInit.AstralEnergy = 4;
					}
					break;
				// Id 21, TigerInit, Hard rows. Stages 0–1 give 11/7/10/4; from stage 2 on the rows
				// equal the Hard Panther's.
				case 21:
					//Tiger
					if (levelNumber != -1)
					{
						TigerInit pantherInit = transform.GetComponent<TigerInit>();
						switch (levelNumber)
						{
						case 0:
							pantherInit.Strength = 11;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 4;
							break;
						case 1:
							pantherInit.Strength = 11;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 4;
							break;
						case 2:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 9;
							pantherInit.Vitality = 15;
							pantherInit.AstralEnergy = 4;
							break;
						case 3:
							pantherInit.Strength = 19;
							pantherInit.Dexterity = 11;
							pantherInit.Vitality = 16;
							pantherInit.AstralEnergy = 4;
							break;
						case 4:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 5:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 6:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 7:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 8:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 9:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 10:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						}
					}
					else 
					{
						// Default 11/7/10/4.
						TigerInit pantherInit = transform.GetComponent<TigerInit>();
						//strength
						pantherInit.Strength = 11;
						//dexterity
						pantherInit.Dexterity = 7;
						//vitatlity
						pantherInit.Vitality = 10;
						//Astral Energy
						pantherInit.AstralEnergy = 4;
					}
					break;
				// Id 22, PigInit, Hard: the same rows as the Hard Tiger, 11/7/10/4 at stages 0–1
				// up to 21/13/13/4 from stage 4.
				case 22:
					//Pig
					if (levelNumber != -1)
					{
						PigInit pantherInit = transform.GetComponent<PigInit>();
						switch (levelNumber)
						{
						case 0:
							pantherInit.Strength = 11;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 4;
							break;
						case 1:
							pantherInit.Strength = 11;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 4;
							break;
						case 2:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 9;
							pantherInit.Vitality = 15;
							pantherInit.AstralEnergy = 4;
							break;
						case 3:
							pantherInit.Strength = 19;
							pantherInit.Dexterity = 11;
							pantherInit.Vitality = 16;
							pantherInit.AstralEnergy = 4;
							break;
						case 4:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 5:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 6:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 7:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 8:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 9:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 10:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						}
					}
					else 
					{
						// Default 11/7/10/4.
						PigInit pantherInit = transform.GetComponent<PigInit>();
						//strength
						pantherInit.Strength = 11;
						//dexterity
						pantherInit.Dexterity = 7;
						//vitatlity
						pantherInit.Vitality = 10;
						//Astral Energy
						pantherInit.AstralEnergy = 4;
					}
					break;
				// Id 23, PigBigInit, Hard rows. Stage 0 gives 11/7/10/4 and stage 1 gives its own
				// 13/9/12/4. After that it follows the Tiger: 15/9/15/4, 19/11/16/4, then
				// 21/13/13/4.
				case 23:
					//Pig
					if (levelNumber != -1)
					{
						PigBigInit pantherInit = transform.GetComponent<PigBigInit>();
						switch (levelNumber)
						{
						case 0:
							pantherInit.Strength = 11;
							pantherInit.Dexterity = 7;
							pantherInit.Vitality = 10;
							pantherInit.AstralEnergy = 4;
							break;
						case 1:
							pantherInit.Strength = 13;
							pantherInit.Dexterity = 9;
							pantherInit.Vitality = 12;
							pantherInit.AstralEnergy = 4;
							break;
						case 2:
							pantherInit.Strength = 15;
							pantherInit.Dexterity = 9;
							pantherInit.Vitality = 15;
							pantherInit.AstralEnergy = 4;
							break;
						case 3:
							pantherInit.Strength = 19;
							pantherInit.Dexterity = 11;
							pantherInit.Vitality = 16;
							pantherInit.AstralEnergy = 4;
							break;
						case 4:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 5:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 6:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 7:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 8:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 9:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						case 10:
							pantherInit.Strength = 21;
							pantherInit.Dexterity = 13;
							pantherInit.Vitality = 13;
							pantherInit.AstralEnergy = 4;
							break;
						}
					}
					else 
					{
						PigBigInit pantherInit = transform.GetComponent<PigBigInit>();
						//strength
						pantherInit.Strength = 11;
						//dexterity
						pantherInit.Dexterity = 7;
						//vitatlity
						pantherInit.Vitality = 10;
						//Astral Energy
						pantherInit.AstralEnergy = 4;
					}
					break;
				// Id 24, LohNesInit, Hard: only stage 10 has a row, 40/5/4/5, and the default is
				// 36/23/31/21. Other known stages leave the component unchanged.
				case 24:
					//Loh Nes
					if (levelNumber != -1)
					{
						LohNesInit initLohNes = transform.GetComponent<LohNesInit>();
						switch (levelNumber)
						{
						case 10:
							initLohNes.Strength = 40;
							initLohNes.Dexterity = 5;
							initLohNes.Vitality = 4;
							initLohNes.AstralEnergy = 5;
							break;
						}
					}
					else 
					{
						LohNesInit initLohNes = transform.GetComponent<LohNesInit>();
						//strength
						initLohNes.Strength = 36;
						//dexterity
						initLohNes.Dexterity = 23;
						//vitatlity
						initLohNes.Vitality = 31;
						//Astral Energy
						initLohNes.AstralEnergy = 21;
					}
					break;
				}
				// Ends the Hard table. As at the other difficulties, an id above 24 assigns
				// nothing.
				break;
			}
			// Ends the monster branch. A difficulty other than 0, 1 or 2 reaches this point
			// without having assigned anything.
			break;
		
		}
	}
}
