/*
 * Loops the Robijas idle animation on each prisoner and removes the prisoner half a second after
 * the Quests component on the main camera reports quest 4 finished.
 */
using UnityEngine;

public class Prisoners : MonoBehaviour
{
	private float idleAnimSpeed = 10f;
	
	// Use this for initialization
	void Awake () {
		// A range of 0.5 to 1 gives each prisoner its own pace, so the group does not animate in
		// step.
		idleAnimSpeed = Random.Range(0.5f,1f);
		animation["Robijas"].speed = idleAnimSpeed;
		animation.CrossFade("Robijas");
		animation["Robijas"].wrapMode = WrapMode.Loop;
	}
	void Start () {
	}
	
	// Update is called once per frame
	void Update () 
	{
		Quests quests = Camera.main.GetComponent<Quests>();
		if(quests.IsFinishedQuest(4))
		{
			Invoke("DestroyPrisoners",0.5f);
		}
	}
	
	void DestroyPrisoners()
	{
		GameObject[] zatvorenikObjekti;
		zatvorenikObjekti = GameObject.FindGameObjectsWithTag("prisoner");
		int brojacZatvorenika = 0;
		foreach(GameObject zatvorenik in zatvorenikObjekti)
		{
			if(zatvorenik.name.StartsWith("Prisoner"))
				brojacZatvorenika++;
		}
		if(brojacZatvorenika ==1)
			Destroy(gameObject);
		else
			Destroy(gameObject);	
	}
	
	int NumberForChanceToHit()
	{
		return Random.Range(1,100);
	}
	bool RandomBool()
	{
		return Random.Range(1,100) % 2 == 0;
	}
}
