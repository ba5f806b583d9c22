/*
 * Places one random bottle pickup at one of this object's child positions, then removes itself. In
 * its first Update it gathers the children as candidate points. Only while quest 0 is active and
 * not finished does it ask the shared other loader to spawn a random mana or health bottle at the
 * chosen point. In every case the object is destroyed at the end of that Update, so the work
 * happens once.
 */
using UnityEngine;

public class PositionOfBottles : MonoBehaviour {

    public Transform[] positions;
    string[] healthbag = { "HealthBottleSmall", "HealthBottleLarge" };
    string[] manabag = { "ManaBottleSmall", "ManaBottleLarge" };
	// Update is called once per frame
	void Update () {
        Quests quests = Camera.main.GetComponent<Quests>();
        // At least one child is needed while the quest is active: with none, Random.Range(0, 0)
        // returns 0 and positions[0] is out of range.
        int positionsValue = base.transform.GetChildCount();
        positions = new Transform[positionsValue];

        for(int i = 0; i < positionsValue; i++)
        {
            positions[i] = base.transform.GetChild(i);
        }

        int random = UnityEngine.Random.Range(0,positions.Length);

        bool manaHeal = RandomBool();

        if (quests.IsActivateQuest(0) && !quests.IsFinishedQuest(0))
        {

            if (manaHeal)
            {
                int randomMana = UnityEngine.Random.Range(0, manabag.Length);
                PlaseOfCollControlers.SetPositionOfOtherLoaders();

                // The rotation values are passed along, but OtherLoader.SetTransform uses only the
                // position.
                PlaseOfCollControlers.otherLoader.SetTransform(
                                                                positions[random].position.x,
                                                                positions[random].position.y,
                                                                positions[random].position.z,
                                                                positions[random].localEulerAngles.x,
                                                                positions[random].localEulerAngles.y,
                                                                positions[random].localEulerAngles.z );
                PlaseOfCollControlers.otherLoader.TypeOFOther(manabag[randomMana]);
            }
            else
            {
                int randomHealth = UnityEngine.Random.Range(0, healthbag.Length);
                PlaseOfCollControlers.SetPositionOfOtherLoaders();

                PlaseOfCollControlers.otherLoader.SetTransform(
                                                                positions[random].position.x,
                                                                positions[random].position.y,
                                                                positions[random].position.z,
                                                                positions[random].localEulerAngles.x,
                                                                positions[random].localEulerAngles.y,
                                                                positions[random].localEulerAngles.z);
                PlaseOfCollControlers.otherLoader.TypeOFOther(healthbag[randomHealth]);
            }
        }

        // Destroying this object also removes its child position points, which does not matter
        // because their coordinates were already copied out as floats above.
        Destroy(base.gameObject);
	}

    bool RandomBool()
    {
        // Random.Range with ints excludes the upper bound, giving 1 to 99; 49 of those 99 values
        // are even, so mana is chosen about 49.5% of the time.
        return UnityEngine.Random.Range(1, 100)%2 == 0;
    }

}
