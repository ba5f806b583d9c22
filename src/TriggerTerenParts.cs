/*
 * Swaps sets of terrain parts depending on which side the hero leaves through. Two child triggers
 * set trigerOneEnter and trigerTwoEnter. When the hero exits this outer trigger while still inside
 * only trigger one, parts are hidden and partsOff shown; inside only trigger two does the reverse;
 * both or neither changes nothing. SetStateFromLoad applies the same rule to saved flags.
 */
using UnityEngine;

public class TriggerTerenParts : MonoBehaviour {
	
	public bool trigerOneEnter;
	public bool trigerTwoEnter;
	public bool trigerterenParts;

	public GameObject[] parts;
	public GameObject[] partsOff;
	public GameObject[] defaultPartsOff;

	void Start()
	{
		// Objects listed in defaultPartsOff are hidden once at Start.
		if(defaultPartsOff!=null)
		{
			foreach (GameObject o in defaultPartsOff)
			{
				o.SetActive(false);
			}
        }
    }

	void OnTriggerEnter(Collider other)
	{
		if(other.transform.root.tag == "Hero")
		{
			trigerterenParts=true;
		}
	}


	void OnTriggerExit(Collider other)
	{
		if(other.transform.root.tag == "Hero")
		{
			trigerterenParts=false;
			// For example, leaving while only trigger one is true hides every object in parts and
			// shows every object in partsOff.
			if(trigerOneEnter && !trigerTwoEnter)
			{
				foreach (GameObject o in parts)
				{
					o.SetActive(false);
				}
				foreach (GameObject o in partsOff)
				{
					o.SetActive(true);
				}
			}
			else if (!trigerOneEnter && trigerTwoEnter)
			{
				foreach (GameObject o in parts)
				{
					o.SetActive(true);
				}
				foreach (GameObject o in partsOff)
				{
					o.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Applies the exit rule without checking for a hero and without storing the given flags.
	/// </summary>
	public void SetStateFromLoad(bool trigerOne, bool trigerTwo)
	{
		if (trigerOne && !trigerTwo)
		{
			foreach (GameObject o in parts)
			{
				o.SetActive(false);
			}
			foreach (GameObject o in partsOff)
			{
				o.SetActive(true);
			}
		}
		else if (!trigerOne && trigerTwo)
		{
			foreach (GameObject o in parts)
			{
				o.SetActive(true);
			}
			foreach (GameObject o in partsOff)
			{
				o.SetActive(false);
			}
		}

	}

}
