/*
 * Holds a coin's money value and visibility; while visible, Update spins it about the up axis at
 * 300 degrees per second and, after EffectUp, also lifts it 5 units per second.
 */
using UnityEngine;

public class Coins : MonoBehaviour {

	public bool visible;
	public bool effectUP;
	public int money = 1;

	public int ReturnMoney()
	{
		return money;
	}
	public void SetMoney(int Tmoney)
	{
		money = Tmoney;
	}

	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Hiding also clears the rising effect, turns the first child's collider on and disables
	/// whatever GetComponent&lt;Behaviour&gt; returns.
	/// </summary>
	public void SetVisibleOrNot(bool vis)
	{
		visible = vis;
		
		// ->vise nece da se rotira
		if(visible){
			transform.GetComponent<Behaviour>().enabled = true;
			renderer.enabled = true;
		} else {
			renderer.enabled = false;
			effectUP = false; // ->za svaki slucaj
			transform.GetChild(0).collider.enabled = true;
			transform.GetComponent<Behaviour>().enabled = false;
		}
	}

	// Update is called once per frame
	void Update () {
		if(visible){
			transform.Rotate(Vector3.up * Time.deltaTime *300);
			if(effectUP){
				transform.position = new Vector3(transform.position.x,transform.position.y + 5* Time.deltaTime, transform.position.z);
			}
		}
	}
	
	public void EffectUp()
	{
		if(visible){
			effectUP = true;
		}
	}
}
