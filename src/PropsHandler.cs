/*
 * Snapshots every object tagged "props" that is not inside the hero's hierarchy as a propData
 * entry in an ArrayList. Each entry holds the position, the local Euler angles and three values
 * read from its InstantiateCollOnGround component. LoadProps replays that list through
 * PlaseOfCollControlers and then empties it. ClearAllProps destroys the tagged scene objects.
 * getPropsArray and setPropsArray let the list be taken out and put back, and putting it back
 * loads it at once. Awake creates an empty list, so loading or clearing before any save finds a
 * list rather than null.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// Propses the handler. It Stores positions and orientation of all props and load them if
/// requestd. Prop examples are barels from city or church. The main idea is to get array
/// like object or position and orientation of props.
/// </summary>
public class PropsHandler : MonoBehaviour
{

	//array of all props
	ArrayList propsInArray;

	//single prop
	propData tProps;

	//_____________________________________________________________________________Do

	/// <summary>
	/// Saves the positions and orientations of all Props in array.
	/// </summary>
	public void SaveProps(){

		// A new list replaces the reference, so a list handed out earlier by getPropsArray keeps
		// the older snapshot.
		propsInArray = new ArrayList();

		//find all props in scene
		GameObject[] props = GameObject.FindGameObjectsWithTag("props");
		// Comparing the root's tag leaves out props anywhere under the hero. Every other tagged
		// object must carry InstantiateCollOnGround, or GetComponent returns null and the field
		// access throws.
		foreach (GameObject i in props) {
						//skip props that are under main character
						if(i.transform.root.tag != "Hero" ){
							//store all data from singel prop
			                tProps = new propData( 				                                      
				                      i.transform.position.x,
				                      i.transform.position.y,
				                      i.transform.position.z,
				                      i.transform.localEulerAngles.x,
				                      i.transform.localEulerAngles.y,
				                      i.transform.localEulerAngles.z,
			                          i.GetComponent<InstantiateCollOnGround>().creatureID,
				                      i.GetComponent<InstantiateCollOnGround>().specialItem,
			                          i.GetComponent<InstantiateCollOnGround>().autoArmor						                                      
				                      );
							//adde singl prop to array
			                    propsInArray.Add(tProps);
						}
				}

	}//end SaveProps



	/// <summary>
	/// Loads the props. Currently works for chests and barels.
	/// </summary>
	public void LoadProps(){
		// Every item must be a propData or the foreach cast throws. Entries whose type is neither
		// 50 nor 75 spawn nothing but are still dropped by the Clear below.
		foreach(propData loadIt in propsInArray){
			//load chests
     	if(loadIt.propType == 50){
			//set loader positions
      PlaseOfCollControlers.SetPositionOfExtraLoaders();
			// Arguments follow the order SaveProps stored them in: special item, auto armor, then
			// x, y, z position and x, y, z angles.
			PlaseOfCollControlers.extraCollectables.InstantiateKovceg(loadIt.propSpecialItem, loadIt.propAutoArmor , loadIt.propPosition[0] , loadIt.propPosition[1] , loadIt.propPosition[2] , loadIt.propOrientation[0] , loadIt.propOrientation[1] , loadIt.propOrientation[2]);
	
     	}
		//load barels
    else if(loadIt.propType == 75){
			//set loader positions
      PlaseOfCollControlers.SetPositionOfExtraLoaders();
     	PlaseOfCollControlers.extraCollectables.InstantiateBure(loadIt.propSpecialItem, loadIt.propAutoArmor , loadIt.propPosition[0] , loadIt.propPosition[1] , loadIt.propPosition[2] , loadIt.propOrientation[0] , loadIt.propOrientation[1] , loadIt.propOrientation[2]);
	
     	}
		}
		//clear saved properies after instantiation
		propsInArray.Clear();

	}//end LoadProps

	/// <summary>
	/// Clears all props from scene. It is required that you have saved all props befor - do it on your own risk.
	/// </summary>
	public void ClearAllProps(){
				//find all props in scene
		GameObject[] props = GameObject.FindGameObjectsWithTag("props");
		// Unlike SaveProps, this also destroys tagged objects under the hero.
		foreach (GameObject i in props) {
			Destroy(i);
		}
		//clear saved properies
		propsInArray.Clear();
	}

	/// <summary>
	/// Gets the props array.
	/// </summary>
	/// <returns>The array with all props.</returns>
	public ArrayList getPropsArray(){
		// This is the live list rather than a copy, so a holder sees it emptied by LoadProps,
		// ClearAllProps or purgeArrayList.
		return propsInArray;
	}

	/// <summary>
	/// Sets the array with props befor. Load props is included in call.
	/// </summary>
	/// <param name="atran">Array with props.</param>
	public void setPropsArray(ArrayList atran){
		// The list is taken by reference and then emptied by LoadProps, so the caller's own list
		// ends up empty after loading.
		propsInArray = atran;
		LoadProps();
	}

	/// <summary>
	/// Purges the array list of props.
	/// </summary>
	public void purgeArrayList(){
		if(propsInArray != null){
		propsInArray.Clear();
		}
	}
	//_____________________________________________________________________________End Do

	void Awake(){
		propsInArray = new ArrayList();
	}

}
