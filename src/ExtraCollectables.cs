/*
 * Spawns pickups and scene props from prefabs loaded through Resources, each at a position and an
 * Euler rotation given as six floats. Coins are recycled: an existing Coins object marked
 * invisible is moved and reused before a new one is loaded. Most other methods instantiate one
 * prefab; some strip the "(Clone)" suffix so the object carries the prefab's name, and a few
 * configure the copy, handing a special item and an armor flag to InstantiateCollOnGround, a name
 * to Pergament, or adding a CollectableEffect. No state is kept between calls.
 */
using UnityEngine;

public class ExtraCollectables : MonoBehaviour {
	
	/// <summary>
	/// The amount goes to the coin unchanged, whether it is reused or newly loaded.
	/// </summary>
	public  void  InstantiateCoinsOnGround ( int amount, float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		GameObject instanceOfCoin = null;
		
		int returnedI = 0;
		bool existsInvisibleCoinOK = false;
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		// FindObjectsOfType returns only active objects, so an invisible coin can be reused only
		// while it stays active.
		Coins[] CoinObjects  = FindObjectsOfType(typeof(Coins)) as Coins[];
		
		// Picks the first invisible coin: with visible flags true, false, false, returnedI ends as
		// 1, since later matches are ignored once the flag is set.
		for(int i = 0; i < CoinObjects.Length; i++){
			if(!existsInvisibleCoinOK){
				if(CoinObjects[i].visible == false){
					existsInvisibleCoinOK = true;
					returnedI = i;
				}
			}
		}

		// The reused coin is moved and rotated; whatever money it held is replaced by SetMoney
		// below.
		if(existsInvisibleCoinOK){

			instanceOfCoin = CoinObjects[returnedI].gameObject;
			instanceOfCoin.transform.position = new Vector3(positionCollX,positionCollY,positionCollZ);
			instanceOfCoin.transform.rotation = rotation;
			
		}else{

			// No invisible coin: load a new one, and Remove cuts the last seven characters,
			// turning "coin(Clone)" into "coin".
			instanceOfCoin = Instantiate(Resources.Load("Extra/Collectables/coin"), position, rotation) as GameObject;
			instanceOfCoin.name = instanceOfCoin.name.Remove(instanceOfCoin.name.Length - "(Clone)".Length);
		}

		instanceOfCoin.GetComponent<Coins>().SetMoney(amount);

		// Visibility is set after the amount, for both reused and new coins.
		instanceOfCoin.GetComponent<Coins>().SetVisibleOrNot(true);
		
	}
	
	/// <summary>
	/// Loads one Map copy at the given pose and renames it to the prefab name.
	/// </summary>
	public  void InstantiateMapOnGround ( float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
	
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		GameObject instanceOfMapCollectable = Instantiate(Resources.Load("Extra/Collectables/Map"), position, rotation) as GameObject;
		instanceOfMapCollectable.name = instanceOfMapCollectable.name.Remove(instanceOfMapCollectable.name.Length - "(Clone)".Length);
		
	}

	/// <summary>
	/// Same pattern with the IndianaJones prefab, renamed without the clone suffix.
	/// </summary>
	public  void InstantiateIndianaJonesOnGround ( float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		GameObject instanceOfMapCollectable = Instantiate(Resources.Load("Extra/Collectables/IndianaJones"), position, rotation) as GameObject;
		instanceOfMapCollectable.name = instanceOfMapCollectable.name.Remove(instanceOfMapCollectable.name.Length - "(Clone)".Length);
		
	}
	
	
	/// <summary>
	/// Same pattern with the OpenTunel prefab, also renamed.
	/// </summary>
	public  void InstantiateOpenTunelOnGround ( float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		GameObject instanceOfMapCollectable = Instantiate(Resources.Load("Extra/Collectables/OpenTunel"), position, rotation) as GameObject;
		instanceOfMapCollectable.name = instanceOfMapCollectable.name.Remove(instanceOfMapCollectable.name.Length - "(Clone)".Length);
		
	}
	
	
	
	/// <summary>
	/// Loads the BlockGate prefab and strips its clone suffix.
	/// </summary>
	public  void InstantiateThunderTriggerOnGround ( float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		GameObject instanceOfTrigger = Instantiate(Resources.Load("Extra/Collectables/BlockGate"), position, rotation) as GameObject;
		instanceOfTrigger.name = instanceOfTrigger.name.Remove(instanceOfTrigger.name.Length - "(Clone)".Length);
		
	}

	/// <summary>
	/// The Key copy keeps its "(Clone)" suffix and nothing else is set on it.
	/// </summary>
	public  void InstantiateKeyOnGround ( float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		GameObject instanceOfKeyCollectable = Instantiate(Resources.Load("Extra/Collectables/Key"), position, rotation) as GameObject;
		
	}
	
	
	/// <summary>
	/// Adds a CollectableEffect without calling any of its methods, whereas dropped bows also get
	/// its Bow call.
	/// </summary>
	public  void InstantiateRingOnGround ( float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		GameObject instanceOfKeyCollectable = Instantiate(Resources.Load("Extra/Collectables/Prsten"), position, rotation) as GameObject;
		instanceOfKeyCollectable.AddComponent<CollectableEffect>();
		
	}

	/// <summary>
	/// Loads the same Key prefab as InstantiateKeyOnGround, with the same bare setup.
	/// </summary>
	public  void InstantiateSkullKeyOnGround ( float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		GameObject instanceOfKeyCollectable = Instantiate(Resources.Load("Extra/Collectables/Key"), position, rotation) as GameObject;
		
	}

	/// <summary>
	/// The name is handed to the copy's Pergament component through SetMagic, so the prefab must
	/// carry that component.
	/// </summary>
	public  void InstantiatePergamentOnGround (string name, float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		GameObject instanceOfPergamentCollectable = Instantiate(Resources.Load("Extra/Collectables/Pergament"), position, rotation) as GameObject;

		instanceOfPergamentCollectable.GetComponent<Pergament>().SetMagic(name);
		
	}
	
	/// <summary>
	/// The special item and armor flag are written right after Instantiate; Awake on that component
	/// has already run inside Instantiate, so only Start or later code sees these values.
	/// </summary>
	public  void InstantiateBure ( string propSpecialItem, bool propAutoArmor, float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		GameObject instantiateBure = Instantiate(Resources.Load("Extra/Collectables/bureXplode"), position, rotation) as GameObject;
        instantiateBure.GetComponent<InstantiateCollOnGround>().specialItem = propSpecialItem;
        instantiateBure.GetComponent<InstantiateCollOnGround>().autoArmor = propAutoArmor;

	}
	
	/// <summary>
	/// Same setup as InstantiateBure, applied to the TreasureChest prefab.
	/// </summary>
	public  void InstantiateKovceg ( string propSpecialItem, bool propAutoArmor, float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		GameObject instanceOfKovceg = Instantiate(Resources.Load("Extra/Collectables/TreasureChest"), position, rotation) as GameObject;
        instanceOfKovceg.GetComponent<InstantiateCollOnGround>().specialItem = propSpecialItem;
        instanceOfKovceg.GetComponent<InstantiateCollOnGround>().autoArmor = propAutoArmor;

	}
	
	/// <summary>
	/// Loads from the Bonus folder instead of Extra/Collectables; the copy is neither renamed nor
	/// configured.
	/// </summary>
	public void InstantiateBonus ( float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		GameObject instanceOfKovceg = Instantiate(Resources.Load("Bonus/BonusTask"), position, rotation) as GameObject;
		 
	}

	
	
	
	/// <summary>
	/// Same bare pattern with the RememberTask prefab from the Bonus folder.
	/// </summary>
	public void InstantiateRememberTask ( float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		GameObject instanceOfKovceg = Instantiate(Resources.Load("Bonus/RememberTask"), position, rotation) as GameObject;
		
	}
	
	/// <summary>
	/// The TargetLevel1 copy keeps its clone suffix.
	/// </summary>
	public void InstantiateTargetLevel1 ( float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		GameObject instanceOfKovceg = Instantiate(Resources.Load("Extra/Collectables/TargetLevel1"), position, rotation) as GameObject;
		
	}

	/// <summary>
	/// Loads the Bunar prefab and renames the copy to drop the clone suffix.
	/// </summary>
	public  void InstantiateBunarOnGround ( float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		Vector3 position = new Vector3(positionCollX,positionCollY,positionCollZ);
		Quaternion rotation = Quaternion.Euler(rotationCollX,rotationCollY,rotationCollZ);
		
		GameObject instanceOfKeyCollectable = Instantiate(Resources.Load("Extra/Collectables/Bunar"), position, rotation) as GameObject;
		instanceOfKeyCollectable.name = instanceOfKeyCollectable.name.Remove(instanceOfKeyCollectable.name.Length - "(Clone)".Length);
		
	}

}
