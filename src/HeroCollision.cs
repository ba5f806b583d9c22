/*
 * Tracks what the hero's trigger collider touches: enemies within fighting range, NPCs, breakable
 * props, and items or coins to pick up. OnTriggerEnter sorts each contact first by tag and then by
 * collider name. Enemies are added to a list, NPCs set the talk flag, and pickups go into the
 * inventory or are equipped through the loaders on the LoadCollectables object. OnTriggerExit
 * clears the matching state, and other components read it through CloseToFight, CloserEnemy,
 * EnemyHitHero and IsTalk. While Combo1 runs it sets inCombo, and FreeHeroWhenDead then nulls
 * entries instead of removing them, leaving Combo1 to compact the list afterwards.
 */
using System.Collections;
using UnityEngine;

public class HeroCollision : MonoBehaviour 
{
	private GameObject enemyName;
	private GameObject props;
	private bool heroEnterFight = false;
	private bool EnemyWeaponHitHero = false;
	private bool talkOrTrade = false;
	/// <summary>
	/// Root objects of enemies inside the hero's trigger, in order of entry and without duplicates.
	/// CloserEnemy returns index 0.
	/// </summary>
	private ArrayList enemyesInCollision;
	public int enemiesCount;
	private InventoryPositionController invPosCon;
	private HeroInit hInit;
	private GameObject colle;
	private Hud hud;
	
	/// <summary>
	/// Set only while Combo1 runs. deadInCombo queues enemies reported dead during that window
	/// until Combo1 removes them from HeroInit's list.
	/// </summary>
	private bool inCombo;
	private ArrayList deadInCombo = new ArrayList();
	
	void Start()
	{
		enemyesInCollision = new ArrayList();
		invPosCon = Camera.main.transform.GetComponent<InventoryPositionController>();
		colle = GameObject.Find("LoadCollectables");
		hud = Camera.main.transform.GetComponent<Hud>();
		hInit = transform.root.GetComponent<HeroInit>();
	}

	void OnTriggerEnter(Collider other)
	{
		// Contacts with colliders named ViewEnemy are ignored on both enter and exit.
		if(other.transform.name != "ViewEnemy")
		{
			if(other.transform.tag == "Enemy")
			{
				bool inside = false;
				// The root is stored so an enemy with several tagged child colliders is counted
				// once, and the scan below keeps the list free of duplicates.
				enemyName = other.transform.root.gameObject;
				
				for (int i = 0; i < enemyesInCollision.Count; i ++ )
				{
					if((GameObject)enemyesInCollision[i] == enemyName)
					{
						inside = true;
					}
				}
				if(!inside && enemyName != null)
					enemyesInCollision.Add(enemyName);
				
				heroEnterFight = true;
				
			}
				
			else if(other.transform.tag == "NPC")
			{
				talkOrTrade = true;			
				if(other.transform.root.name == "Merchant")
				{
					MerchantGUI mScript = GameObject.Find("Merchant").GetComponent<MerchantGUI>();
					mScript.SetHero();
					mScript.TradeActive();
				}
			}
			else if(other.transform.tag == "props")
			{
				props = other.gameObject;
			}
			else
			switch(other.name)
			{
			case "WeaponCollider":
				// A collider at most one level below its root is handled as a pickup. Deeper ones
				// from another root count as a weapon striking the hero.
				if(other.transform.parent.parent == null)
				{
					GameObject go = other.transform.root.gameObject;
					// Only the collider component is destroyed, so the object cannot trigger again
					// while it waits for its delayed Destroy.
					Destroy(other);
					string _icon_name = go.GetComponent<CurCollect>().GetName();
					if(_icon_name != "DusanSilni")
					{
						hud.Notification(LanguageManager.Instance.GetTextValue("nf_new_weapon_added")+ constants.NEW_LN + _icon_name, 3.0f);
					}
					
					string _type = go.name;
					// Strips the 7-character "(Clone)" suffix, so "Sword(Clone)" becomes "Sword",
					// which is passed as the item type.
					if(_type.EndsWith("(Clone)")) _type = _type.Remove(_type.Length - 7, 7);
					
					bool animationPlaying = transform.root.GetComponent<HeroController>().animationPlaying;
					
					// While the hero's animation is playing, the weapon always goes to the
					// inventory instead of being equipped.
					if(animationPlaying)
					{
						invPosCon.AddToInventory(_icon_name, _type, "Weapon");
					}
					else
					{
						//------------ifa yra NEPAIMTA tada
						string myWeaponName = colle.GetComponent<WeaponLoader>().GetWeaponName();
						// With no weapon equipped (an empty name or the EmptyWeapon placeholder),
						// the pickup is destroyed at once and equipped through WeaponLoader.
						// Otherwise it lingers for 2 seconds and is stored.
						if(myWeaponName == "EmptyWeapon" || myWeaponName == string.Empty || myWeaponName == "EmptyWeapon(Clone)")
						{
							Destroy(go);
							colle.GetComponent<WeaponLoader>().TypeOFWeapon(_icon_name, false);
						}
						else
						{
							Destroy(go, 2f);
							invPosCon.AddToInventory(_icon_name, _type, "Weapon");
						}
					}
				}
				else if(other.transform.root != transform.root)
				{
					EnemyWeaponHitHero = true;
				}
				break;
			case "ShieldCollider":
				if(other.transform.parent.parent == null)
				{
					GameObject go = other.transform.root.gameObject;
					Destroy(other);
					string _icon_name = go.GetComponentInChildren<CurCollect>().GetName();
					string _type = go.name;
					
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_new_shield_added") + constants.NEW_LN + _icon_name, 3.0f);
					
					if(_type.EndsWith("(Clone)")) _type = _type.Remove(_type.Length - 7, 7);
					// The pickup effect only runs when the component is present.
					if(go.GetComponent<CollectableEffect>() != null) go.GetComponent<CollectableEffect>().EffectUp();
					
					Destroy(go, 2f);
					invPosCon.AddToInventory(_icon_name, _type, "Shield");
				}
				break;
			case "ArmorCollider":
				if(other.transform.parent.parent == null)
				{
					GameObject go = other.transform.root.gameObject;
					Destroy(other);
					string _icon_name = go.GetComponentInChildren<CurCollect>().GetName();
					string _type = go.name;
					
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_new_armor_added") + constants.NEW_LN + _icon_name, 3.0f);
					
					if(_type.EndsWith("(Clone)")) _type = _type.Remove(_type.Length - 7, 7);
					Destroy(go);
					//------------ifa yra NEPAIMTA tada
					string myArmorName = colle.GetComponent<ArmorLoader>().ArmorName;
					// An empty armor slot equips the pickup directly through ArmorLoader, and
					// otherwise it is stored in the inventory.
					if(myArmorName == "EmptyArmor" || myArmorName == string.Empty)
					{
						colle.GetComponent<ArmorLoader>().TypeOFArmor(_icon_name, false);
					}
					else
					{
						invPosCon.AddToInventory(_icon_name, _type, "Armor");
					}
			}
				break;
			case "BowCollider":
				if(other.transform.parent.parent == null)
				{
					GameObject go = other.transform.root.gameObject;
					Destroy(other);
					string _icon_name = go.GetComponentInChildren<CurCollect>().GetName();
					string _type = go.name;
					
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_new_bow_added") + constants.NEW_LN + _icon_name, 3.0f);
					
					if(_type.EndsWith("(Clone)")) _type = _type.Remove(_type.Length - 7, 7);
					Destroy(go);
					//------------ifa yra NEPAIMTA tada
					string W = colle.GetComponent<BowLoader>().GetBowName();
					// Same rule as weapons: an empty bow slot equips it, and otherwise the bow
					// goes into the inventory.
					if(W == "EmptyBow" || W == string.Empty || W == "EmptyBow(Clone)")
					{
						Destroy(go);
						colle.GetComponent<BowLoader>().TypeOFBow(_icon_name, false);
					}
					else
					{
						Destroy(go, 2f);
						invPosCon.AddToInventory(_icon_name, _type, "Bow");
					}
				}
				break;

				
			// Unlike the equipment cases, this one has no depth check and calls CollectableEffect
			// unconditionally.
			case "OtherCollider":
				GameObject objectJ = other.transform.root.gameObject;
				Destroy(other);
				string _icon_name9 = objectJ.GetComponentInChildren<CurCollect>().GetName();
				string _type9 = objectJ.name;
				
				hud.Notification(LanguageManager.Instance.GetTextValue("nf_new_bottle_added")+constants.NEW_LN+_icon_name9, 3.0f);
				
				if(_type9.EndsWith("(Clone)")) _type9 = _type9.Remove(_type9.Length - 7, 7);
				objectJ.GetComponent<CollectableEffect>().EffectUp();
				Destroy(objectJ, 2f);
				invPosCon.AddToInventory(_icon_name9, _type9, "Other");
				break;
			case "CoinsCollider":
				GameObject CoinGO = other.transform.root.gameObject;
				
				// The coin's collider is disabled rather than destroyed, so the coin object stays
				// for its effect until StopMoney hides it.
				other.enabled = false;
				int moneys = CoinGO.GetComponent<Coins>().ReturnMoney();
				// SellItem is used here to credit the coin's value to the hero.
				invPosCon.SellItem(moneys);
				if(hud.cameraAudio.soundEffectsON){
					// The coins clip is looked up in the camera audio cache. On a miss it is
					// loaded from Resources once and added, so later pickups reuse it.
					AudioClip efectas = hud.cameraAudio.clips.Find(ac => ac.name == "coins"); 
					if(efectas == null){
						efectas = (AudioClip)Resources.Load(ItemPrefabPaths.COINS);
						hud.cameraAudio.clips.Add(efectas);
					}
					audio.PlayOneShot(efectas);
				}
				CoinGO.GetComponent<Coins>().EffectUp();
				StartCoroutine(StopMoney(CoinGO));
				break;
			}
		}
	}
	
	/// <summary>
	/// Waits 2 seconds so the coin's pickup effect can play, then hides the coin.
	/// </summary>
	IEnumerator StopMoney(GameObject coinGO)
	{
		yield return new WaitForSeconds(2.0f);
		
		coinGO.GetComponent<Coins>().SetVisibleOrNot(false);
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.transform.name != "ViewEnemy")
		{
			// Exit tests the root's tag, while enter tests the collider's own tag. Only a
			// FightCollider leaving removes the enemy, so other colliders of that enemy leaving do
			// not.
			if(other.transform.root.tag == "Enemy")
			{
				if(other.transform.name == "FightCollider")
				{
					int k = 0;
					bool rem = false;
					
					// Keeps the last matching index. Because the list holds no duplicates, there
					// is at most one match.
					for (int i = 0; i < enemyesInCollision.Count; i ++ )
					{
						if( (GameObject)enemyesInCollision[i]==other.transform.root.gameObject)
						{
							rem = true;
							k = i;
						}
					}
					if(rem) {
						enemyesInCollision.RemoveAt(k); 
					}
					
					enemyesInCollision.TrimToSize();
					if(enemyesInCollision.Count == 0) 
					{
						heroEnterFight = false; 
					}
				}
			}
			else if(other.transform.tag == "props")
			{
				props = null;
			}
			else if(other.name == "WeaponCollider")
			{
				EnemyWeaponHitHero = false;
			}
			else if(other.transform.root.tag == "NPC")
			{
				talkOrTrade = false;
			}
		}
			
	}
	
	/// <summary>
	/// Drops a dead enemy from the list and from HeroInit's enemy list, or defers both steps when
	/// Combo1 is running.
	/// </summary>
	public void FreeHeroWhenDead(GameObject TenemyName)
	{
		int k = 0;
		bool rem = false;
		
		for(int i = 0; i < enemyesInCollision.Count; i ++ )
		{
			if((GameObject)enemyesInCollision[i] == TenemyName)
			{
				rem = true;;
				k = i;
			}
		}
		if(rem) 
		{
			// During a combo, the entry is set to null instead of removed, so the indices and
			// enumeration in Combo1 stay valid. Count does not drop, so heroEnterFight stays set
			// until Combo1 rebuilds the list.
			if(!inCombo)
			{
				enemyesInCollision.RemoveAt(k);
			}
			else
			{
				enemyesInCollision[k] = null;
				deadInCombo.Add(TenemyName);
			}
		}
		
		// During a combo, removal from HeroInit is left to Combo1, which takes it from
		// deadInCombo.
		if(TenemyName != null && !inCombo)
		{
			transform.root.GetComponent<HeroInit>().DeleteEnemyFromList(TenemyName);
		}
		
		enemyesInCollision.TrimToSize();
		if(enemyesInCollision.Count == 0)
		{
			heroEnterFight = false;
		}
	}
	
	public bool CloseToFight()
	{
		// Refreshes the flag in case the list was emptied without clearing it.
		if(enemyesInCollision.Count == 0) heroEnterFight = false;
		return heroEnterFight;
	}
	
	/// <summary>
	/// Returns true only if the given enemy is currently in the collision list.
	/// </summary>
	public bool CloseToFight(GameObject tEnemyName)
	{
		bool toret = false;
		foreach (GameObject enemy in enemyesInCollision) 
		{
			if(enemy == tEnemyName)
			{
				toret = true;
			}
		}
		return toret;
	}
	
	public GameObject CloserEnemy(){
		if(enemyesInCollision != null && enemyesInCollision.Count > 0){
			return (GameObject)enemyesInCollision[0];
		}else{
			return null;
		}
	}
	
	public void DestroyProps()
	{
		if(props != null)
		{
			props.GetComponent<colliderDestroy>().DestroyMe();	
		}
	}
	
	public bool EnemyHitHero()
	{
		return EnemyWeaponHitHero;
	}
	
	public bool IsTalk()
	{
		return talkOrTrade;
	}
	
	/// <summary>
	/// Damages every listed enemy. A single enemy also turns the hero toward it first, while
	/// several are hit without turning.
	/// </summary>
	public void Combo1(int attackerAttack)
	{
		if(enemyesInCollision.Count > 0)
		{
			inCombo = true;
			ArrayList newList = new ArrayList();
			
			if(enemyesInCollision.Count == 1)
			{
				GameObject falenasEnemy = (GameObject)enemyesInCollision[0];
				
				hInit.LookAtY (falenasEnemy.transform.position);
				falenasEnemy.GetComponent<UnitStat>().DamageFromAttacker(attackerAttack);
			}
			else
			{
				for (int i = 0; i < enemyesInCollision.Count; i++) 
				{
					GameObject en = (GameObject)enemyesInCollision[i];
					if(en != null)
					{
						en.GetComponent<UnitStat>().DamageFromAttacker(attackerAttack);
					}
				}
			}
			
			// Rebuilds the list without nulls. Each null pops the oldest entry in deadInCombo and
			// removes it from HeroInit, pairing them one to one in order.
			foreach(GameObject EN in enemyesInCollision)
			{
				if(EN != null)
				{
					newList.Add(EN);
				}
				else
				{
					if(deadInCombo.Count > 0)
					{
						transform.root.GetComponent<HeroInit>().DeleteEnemyFromList((GameObject)deadInCombo[0]);
						deadInCombo.RemoveAt(0);
					}
				}
			}
			// Swapping in the compacted list before clearing inCombo means later FreeHeroWhenDead
			// calls remove entries directly again.
			enemyesInCollision = newList;
			inCombo = false;
		}
        

    }
}
