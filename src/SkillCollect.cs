/*
 * Acts as one front for ten skill components on the same GameObject, and picks among them by the
 * string in nameOfSkill. SetSkillData pulls each skill's settings into this component's public
 * fields, so other code can read id, mana cost, price and flags through the getters without
 * knowing the concrete skill type. The other switch methods push requests the other way: lock or
 * unlock, buy permission, restore after load, and run or stop. If the name matches no case, every
 * switch method does nothing. If the name matches but that skill's component is absent,
 * GetComponent returns null, so the matching component must sit on this GameObject.
 */
using UnityEngine;

public class SkillCollect : MonoBehaviour {
	
	/// <summary>
	/// The fields from here down mirror the selected skill component. They change only through
	/// SetSkillData, the setters and UnLock. SetUnLockedData and SetCanBuy push state to the skill
	/// but never write back to these fields.
	/// </summary>
	public int manaCost;
	public string nameOfSkill;
	public bool unLocked;
	public int id;
	public float timeTrial;
	public bool isSkillInProgress;
	/// <summary>
	/// Filled only by SetSkillData; this class has no setter for it.
	/// </summary>
	public int price;
	
	/// <summary>
	/// Filled only by SetSkillData. SetCanBuy writes to the skill component, not to this field, so
	/// this value stays old until SetSkillData runs again.
	/// </summary>
	public bool canBuy;
	/// <summary>
	/// The name chooses the case in every switch method below. It is compared exactly and
	/// case-sensitively, so "frostbolt" matches nothing and makes those methods do nothing.
	/// </summary>
	public void SetName( string tName )
	{
		nameOfSkill = tName;
	}
	public void SetId (int t)
	{
		id = t;
	}
	public void SetTimeTrial( float aTimeTrial )
	{
		timeTrial = aTimeTrial;
	}
	
	public void SetManaCost( int tMana )
	{
		manaCost = tMana;
	}
	
	/// <summary>
	/// Returns the cached value as of the last SetSkillData or SetManaCost, whichever ran later.
	/// </summary>
	public int GetManaCost()
	{
		return manaCost;
	}
	
	public int GetPriceSkill()
	{
		return price;
	}
	
	/// <summary>
	/// Returns the cached canBuy from the last SetSkillData. A SetCanBuy call after that is not
	/// seen here.
	/// </summary>
	public bool GetCanBySkill()
	{
		return canBuy;
	}
	
	
	/// <summary>
	/// For the matching skill, calls its SetUp first so its values are set up, then copies eight
	/// values into the fields above. This also overwrites nameOfSkill with the skill's own
	/// GetName(). If that string differs from the case label, later switch calls pick another case
	/// or none.
	/// </summary>
	public void SetSkillData()
	{
		switch( nameOfSkill )
		{
			
			case( "IrdionBlessing" ):
			{
				IrdionBlessing irdionBlessing = transform.GetComponent<IrdionBlessing>();
				irdionBlessing.SetUp();
				
				nameOfSkill = irdionBlessing.GetName();
				unLocked = irdionBlessing.GetUnLocked();
				id = irdionBlessing.GetId();
				timeTrial = irdionBlessing.GetTimeTrial();
				isSkillInProgress = irdionBlessing.GetIsSkillInProgress();
				manaCost = irdionBlessing.GetManaCost();
				price = irdionBlessing.GetPriceSkill();
				// Unlike the other values, which come through getters, canBuy is read straight
				// from the skill's field.
				canBuy = irdionBlessing.canBuy;
				
			}
			break;
			case( "FrostBolt" ):
			{
				FrostBolt frostBolt = transform.GetComponent<FrostBolt>();
				frostBolt.SetUp();
				
				nameOfSkill = frostBolt.GetName();
				unLocked = frostBolt.GetUnLocked();
				id = frostBolt.GetId();
				timeTrial = frostBolt.GetTimeTrial();
				isSkillInProgress = frostBolt.GetIsSkillInProgress();
				manaCost = frostBolt.GetManaCost();
				price = frostBolt.GetPriceSkill();
				canBuy = frostBolt.canBuy;
			}
			break;
			case( "Thunderbolt" ):
			{
				Thunderbolt thunderbolt = transform.GetComponent<Thunderbolt>();
				thunderbolt.SetUp();
				
				nameOfSkill = thunderbolt.GetName();
				unLocked = thunderbolt.GetUnLocked();
				id = thunderbolt.GetId();
				timeTrial = thunderbolt.GetTimeTrial();
				isSkillInProgress = thunderbolt.GetIsSkillInProgress();
				manaCost = thunderbolt.GetManaCost();
				price = thunderbolt.GetPriceSkill();
				canBuy = thunderbolt.canBuy;
				
			}
			break;
			case( "ParalysisStiffAsStone" ):
			{
				ParalysisStiffAsStone paralysis = transform.GetComponent<ParalysisStiffAsStone>();
				paralysis.SetUp();
				
				nameOfSkill = paralysis.GetName();
				unLocked = paralysis.GetUnLocked();
				id = paralysis.GetId();
				timeTrial = paralysis.GetTimeTrial();
				isSkillInProgress = paralysis.GetIsSkillInProgress();
				manaCost = paralysis.GetManaCost();
				price = paralysis.GetPriceSkill();
				canBuy = paralysis.canBuy;
				
			}
			break;
			case( "IrdionHammer" ):
			{
				IrdionHammer irdionHammer = transform.GetComponent<IrdionHammer>();
				irdionHammer.SetUp();
				
				nameOfSkill = irdionHammer.GetName();
				unLocked = irdionHammer.GetUnLocked();
				id = irdionHammer.GetId();
				timeTrial = irdionHammer.GetTimeTrial();
				isSkillInProgress = irdionHammer.GetIsSkillInProgress();
				manaCost = irdionHammer.GetManaCost();
				price = irdionHammer.GetPriceSkill();
				canBuy = irdionHammer.canBuy;
				
			}
			break;
			case( "YarsWill" ):
			{
				YarsWill yarsWill = transform.GetComponent<YarsWill>();
				yarsWill.SetUp();
				
				nameOfSkill = yarsWill.GetName();
				unLocked = yarsWill.GetUnLocked();
				id = yarsWill.GetId();
				timeTrial = yarsWill.GetTimeTrial();
				isSkillInProgress = yarsWill.GetIsSkillInProgress();
				manaCost = yarsWill.GetManaCost();
				price = yarsWill.GetPriceSkill();
				canBuy = yarsWill.canBuy;
			}
			break;
			case( "YarsPath" ):
			{
				YarsPath yarsPath = transform.GetComponent<YarsPath>();
				yarsPath.SetUp();
				
				nameOfSkill = yarsPath.GetName();
				unLocked = yarsPath.GetUnLocked();
				id = yarsPath.GetId();
				timeTrial = yarsPath.GetTimeTrial();
				isSkillInProgress = yarsPath.GetIsSkillInProgress();
				manaCost = yarsPath.GetManaCost();
				price = yarsPath.GetPriceSkill();
				canBuy = yarsPath.canBuy;
			}
			break;
			case( "DevineTouch" ):
			{
				DevineTouch devineTouch = transform.GetComponent<DevineTouch>();
				devineTouch.SetUp();
				
				nameOfSkill = devineTouch.GetName();
				unLocked = devineTouch.GetUnLocked();
				id = devineTouch.GetId();
				timeTrial = devineTouch.GetTimeTrial();
				isSkillInProgress = devineTouch.GetIsSkillInProgress();
				manaCost = devineTouch.GetManaCost();
				price = devineTouch.GetPriceSkill();
				canBuy = devineTouch.canBuy;
			}
			break;
			case( "Storm" ):
			{
				Storm storm = transform.GetComponent<Storm>();
				storm.SetUp();
				
				nameOfSkill = storm.GetName();
				unLocked = storm.GetUnLocked();
				id = storm.GetId();
				timeTrial = storm.GetTimeTrial();
				isSkillInProgress = storm.GetIsSkillInProgress();
				manaCost = storm.GetManaCost();
				price = storm.GetPriceSkill();
				canBuy = storm.canBuy;
				
			}
			break;
			case( "YarsWrath" ):
			{
				YarsWrath yarsWrath = transform.GetComponent<YarsWrath>();
				yarsWrath.SetUp();
				
				nameOfSkill = yarsWrath.GetName();
				unLocked = yarsWrath.GetUnLocked();
				id = yarsWrath.GetId();
				timeTrial = yarsWrath.GetTimeTrial();
				isSkillInProgress = yarsWrath.GetIsSkillInProgress();
				manaCost = yarsWrath.GetManaCost();
				price = yarsWrath.GetPriceSkill();
				canBuy = yarsWrath.canBuy;
			}
			break;
		}
	}
	
	/// <summary>
	/// Calls the skill's SetUp, then UnlockSkill if tUnLocked is true and LockSkill if it is false.
	/// The cached unLocked field is left as it is. If GetUnLocked or SetAfterLoad must see the new
	/// state, also call UnLock(tUnLocked) or SetSkillData.
	/// </summary>
	public void SetUnLockedData( bool tUnLocked )
	{
		switch( nameOfSkill )
		{
			case( "IrdionBlessing" ):
			{
				IrdionBlessing irdionBlessing = transform.GetComponent<IrdionBlessing>();
				// Every case in this method, in SetSkillData and in SetCanBuy calls SetUp before
				// it touches the skill. SetAfterLoad and ActivateSkill do not.
				irdionBlessing.SetUp();
				if( tUnLocked )
				{
					irdionBlessing.UnlockSkill();
				}
				else
				{
					irdionBlessing.LockSkill();
				}
			}
			break;
			case( "IrdionHammer" ):
			{
				IrdionHammer irdionHammer = transform.GetComponent<IrdionHammer>();
				irdionHammer.SetUp();
				if( tUnLocked )
				{
					irdionHammer.UnlockSkill();
				}
				else
				{
					// Only the IrdionHammer branch clears the AudioSource clip on this GameObject
					// before locking. That needs an AudioSource component present, since
					// GetComponent returns null otherwise.
					transform.GetComponent<AudioSource>().clip = null;
					irdionHammer.LockSkill();
				}
			}
			break;
			case( "ParalysisStiffAsStone" ):
			{
				ParalysisStiffAsStone paralysis = transform.GetComponent<ParalysisStiffAsStone>();
				paralysis.SetUp();
				if( tUnLocked )
				{
					paralysis.UnlockSkill();
				}
				else
				{
					paralysis.LockSkill();
				}
			}
			break;
			case( "FrostBolt" ):
			{
				FrostBolt frostBolt = transform.GetComponent<FrostBolt>();
				frostBolt.SetUp();
				if( tUnLocked )
				{
					frostBolt.UnlockSkill();
				}
				else
				{
					frostBolt.LockSkill();
				}
			}
			break;
			case( "Storm" ):
			{
				Storm storm = transform.GetComponent<Storm>();
				storm.SetUp();
				if( tUnLocked )
				{
					storm.UnlockSkill();
				}
				else
				{
					storm.LockSkill();
				}
			}
			break;
			case( "Thunderbolt" ):
			{
				Thunderbolt thunderbolt = transform.GetComponent<Thunderbolt>();
				thunderbolt.SetUp();
				if( tUnLocked )
				{
					thunderbolt.UnlockSkill();
				}
				else
				{
					thunderbolt.LockSkill();
				}
			}
			break;
			case( "YarsPath" ):
			{
				YarsPath yarsPath = transform.GetComponent<YarsPath>();
				yarsPath.SetUp();
				if( tUnLocked )
				{
					yarsPath.UnlockSkill();
				}
				else
				{
					yarsPath.LockSkill();
				}
			}
			break;
			case( "YarsWill" ):
			{
				YarsWill yarsWill = transform.GetComponent<YarsWill>();
				yarsWill.SetUp();
				if( tUnLocked )
				{
					yarsWill.UnlockSkill();
				}
				else
				{
					yarsWill.LockSkill();
				}
			}
			break;
			case( "YarsWrath" ):
			{
				YarsWrath yarsWrath = transform.GetComponent<YarsWrath>();
				yarsWrath.SetUp();
				if( tUnLocked )
				{
					yarsWrath.UnlockSkill();
				}
				else
				{
					yarsWrath.LockSkill();
				}
			}
			break;
			case( "DevineTouch" ):
			{
				DevineTouch devineTouch = transform.GetComponent<DevineTouch>();
				devineTouch.SetUp();
				if( tUnLocked )
				{
					devineTouch.UnlockSkill();
				}
				else
				{
					devineTouch.LockSkill();
				}
			}
			break;
		
		}	
	}
	/// <summary>
	/// Calls the skill's SetUp, then passes the buy permission to it. The cached canBuy and
	/// GetCanBySkill reflect it only after the next SetSkillData.
	/// </summary>
	public void SetCanBuy( bool tBuy )
	{
		switch( nameOfSkill )
		{
			
			case( "IrdionBlessing" ):
			{
				IrdionBlessing irdionBlessing = transform.GetComponent<IrdionBlessing>();
				irdionBlessing.SetUp();
				irdionBlessing.SetCanBuy( tBuy );
			}
			break;
			case( "IrdionHammer" ):
			{
				IrdionHammer irdionHammer = transform.GetComponent<IrdionHammer>();
				irdionHammer.SetUp();
				irdionHammer.SetCanBuy( tBuy );
			}
			break;
			case( "ParalysisStiffAsStone" ):
			{
				ParalysisStiffAsStone paralysis = transform.GetComponent<ParalysisStiffAsStone>();
				paralysis.SetUp();
				paralysis.SetCanBuy( tBuy );
			}
			break;
			case( "FrostBolt" ):
			{
				FrostBolt frostBolt = transform.GetComponent<FrostBolt>();
				frostBolt.SetUp();
				frostBolt.SetCanBuy( tBuy );
			}
			break;
			case( "Storm" ):
			{
				Storm storm = transform.GetComponent<Storm>();
				storm.SetUp();
				storm.SetCanBuy( tBuy );
			}
			break;
			case( "Thunderbolt" ):
			{
				Thunderbolt thunderbolt = transform.GetComponent<Thunderbolt>();
				thunderbolt.SetUp();
				thunderbolt.SetCanBuy( tBuy );
			}
			break;
			case( "YarsPath" ):
			{
				YarsPath yarsPath = transform.GetComponent<YarsPath>();
				yarsPath.SetUp();
				yarsPath.SetCanBuy( tBuy );
			}
			break;
			case( "YarsWill" ):
			{
				YarsWill yarsWill = transform.GetComponent<YarsWill>();
				yarsWill.SetUp();
				yarsWill.SetCanBuy( tBuy );
			}
			break;
			case( "YarsWrath" ):
			{
				YarsWrath yarsWrath = transform.GetComponent<YarsWrath>();
				yarsWrath.SetUp();
				yarsWrath.SetCanBuy( tBuy );
			}
			break;
			case( "DevineTouch" ):
			{
				DevineTouch devineTouch = transform.GetComponent<DevineTouch>();
				devineTouch.SetUp();
				devineTouch.SetCanBuy( tBuy );
			}
			break;
		
		}
	}
	/// <summary>
	/// No SetUp runs here, and the branch depends on the cached unLocked field: true calls the
	/// skill's SetAfterLoad, false calls LockSkill. So UnLock or SetSkillData must run first with
	/// the loaded value. For example, after UnLock(true) with the name "FrostBolt",
	/// FrostBolt.SetAfterLoad runs. If unLocked is still false, the skill is locked.
	/// </summary>
	public void SetAfterLoad()
	{
		switch( nameOfSkill )
		{
			case( "IrdionBlessing" ):
			{
				IrdionBlessing irdionBlessing = transform.GetComponent<IrdionBlessing>();
				if( unLocked )
				{
					irdionBlessing.SetAfterLoad();
				}
				else
				{
					irdionBlessing.LockSkill();
				}
			}
			break;
			
			case( "IrdionHammer" ):
			{
				IrdionHammer irdionHammer = transform.GetComponent<IrdionHammer>();
				if( unLocked )
				{
					irdionHammer.SetAfterLoad();
				}
				else
				{
					irdionHammer.LockSkill();
				}
			}
			break;
			case( "ParalysisStiffAsStone" ):
			{
				ParalysisStiffAsStone paralysis = transform.GetComponent<ParalysisStiffAsStone>();
				if( unLocked )
				{
					paralysis.SetAfterLoad();
				}
				else
				{
					paralysis.LockSkill();
				}
			}
			break;
			case( "FrostBolt" ):
			{
				FrostBolt frostBolt = transform.GetComponent<FrostBolt>();
				if( unLocked )
				{
					frostBolt.SetAfterLoad();
				}
				else
				{
					frostBolt.LockSkill();
				}
			}
			break;
			case( "Storm" ):
			{
				Storm storm = transform.GetComponent<Storm>();
				if( unLocked )
				{
					storm.SetAfterLoad();
				}
				else
				{
					storm.LockSkill();
				}
			}
			break;
			case( "Thunderbolt" ):
			{
				Thunderbolt thunderbolt = transform.GetComponent<Thunderbolt>();
				if( unLocked )
				{
					thunderbolt.SetAfterLoad();
				}
				else
				{
					thunderbolt.LockSkill();
				}
			}
			break;
			case( "YarsPath" ):
			{
				YarsPath yarsPath = transform.GetComponent<YarsPath>();
				if( unLocked )
				{
					yarsPath.SetAfterLoad();
				}
				else
				{
					yarsPath.LockSkill();
				}
			}
			break;
			case( "YarsWill" ):
			{
				YarsWill yarsWill = transform.GetComponent<YarsWill>();
				if( unLocked )
				{
					yarsWill.SetAfterLoad();
				}
				else
				{
					yarsWill.LockSkill();
				}
			}
			break;
			case( "YarsWrath" ):
			{
				YarsWrath yarsWrath = transform.GetComponent<YarsWrath>();
				if( unLocked )
				{
					yarsWrath.SetAfterLoad();
				}
				else
				{
					yarsWrath.LockSkill();
				}
			}
			break;
			case( "DevineTouch" ):
			{
				DevineTouch devineTouch = transform.GetComponent<DevineTouch>();
				if( unLocked )
				{
					devineTouch.SetAfterLoad();
				}
				else
				{
					devineTouch.LockSkill();
				}
			}
			break;
		
		}	
	}
	/// <summary>
	/// Returns the cached name, which SetName or SetSkillData may have changed. The switch methods
	/// dispatch on this same value.
	/// </summary>
	public string GetName()
	{
		return nameOfSkill;
	}
	
	public int GetId()
	{
		return id;
	}
	
	public float GetTimeTrial()
	{
		return timeTrial;
	}
	
	/// <summary>
	/// Reflects UnLock and SetSkillData only. A lock change made through SetUnLockedData does not
	/// show here until one of those runs.
	/// </summary>
	public bool GetUnLocked()
	{
		return unLocked;
	}
	/// <summary>
	/// runStop true calls the skill's RunSkill and false calls StopSkill. This method checks
	/// nothing first: not unLocked, mana cost or isSkillInProgress. It also does not call SetUp, so
	/// SetUp must already have run through one of the other methods if the skill needs it.
	/// </summary>
	public void ActivateSkill( bool runStop )
	{
		
		switch( nameOfSkill )
		{
			case( "IrdionBlessing" ):
			{
				IrdionBlessing irdionBlessing = transform.GetComponent<IrdionBlessing>();
				if( runStop )
				{
					irdionBlessing.RunSkill();
				}
				else
				{
					irdionBlessing.StopSkill();
				}
			}
			break;
			
			case( "FrostBolt" ):
			{
				FrostBolt frostBolt = transform.GetComponent<FrostBolt>();
				if( runStop )
				{
					frostBolt.RunSkill();
				}
				else
				{
					frostBolt.StopSkill();
				}
			}
			break;
			case( "Thunderbolt" ):
			{
				Thunderbolt thunderbolt = transform.GetComponent<Thunderbolt>();
				if( runStop )
				{
					thunderbolt.RunSkill();
				}
				else
				{
					thunderbolt.StopSkill();
				}
			}
			break;
			case( "ParalysisStiffAsStone" ):
			{
				ParalysisStiffAsStone paralysis = transform.GetComponent<ParalysisStiffAsStone>();
				if( runStop )
				{
					paralysis.RunSkill();
				}
				else
				{
					paralysis.StopSkill();
				}
			}
			break;
			case( "IrdionHammer" ):
			{
				IrdionHammer irdionHammer = transform.GetComponent<IrdionHammer>();
				if( runStop )
				{
					irdionHammer.RunSkill();
				}
				else
				{
					irdionHammer.StopSkill();
				}
			}
			break;
			case( "YarsWill" ):
			{
				YarsWill yarsWill = transform.GetComponent<YarsWill>();
				if( runStop )
				{
					yarsWill.RunSkill();
				}
				else
				{
					yarsWill.StopSkill();
				}
			}
			break;
			case( "YarsPath" ):
			{
				YarsPath yarsPath = transform.GetComponent<YarsPath>();
				if( runStop )
				{
					yarsPath.RunSkill();
				}
				else
				{
					yarsPath.StopSkill();
				}
			}
			break;
			case( "DevineTouch" ):
			{
				DevineTouch devineTouch = transform.GetComponent<DevineTouch>();
				if( runStop )
				{
					devineTouch.RunSkill();
				}
				else
				{
					devineTouch.StopSkill();
				}
			}
			break;
			case( "Storm" ):
			{
				Storm storm = transform.GetComponent<Storm>();
				if( runStop )
				{
					storm.RunSkill();
				}
				else
				{
					storm.StopSkill();
				}
			}
			break;
			case( "YarsWrath" ):
			{
				YarsWrath yarsWrath = transform.GetComponent<YarsWrath>();
				if( runStop )
				{
					yarsWrath.RunSkill();
				}
				else
				{
					yarsWrath.StopSkill();
				}
			}
			break;
		}
	}
	/// <summary>
	/// Sets only the cached flag that SetAfterLoad and GetUnLocked read. The skill component itself
	/// is locked or unlocked by SetUnLockedData.
	/// </summary>
	public void UnLock( bool tUnLocked )
	{
		unLocked = tUnLocked;
	}
	/// <summary>
	/// Returns the cached flag from SetIsSkillInProgress or the last SetSkillData, whichever ran
	/// later.
	/// </summary>
	public bool GetIsSkillInProgress()
	{
		return isSkillInProgress;
	}
	/// <summary>
	/// Changes only this cached flag, not the skill component's own state. The next SetSkillData
	/// overwrites it with the skill's value.
	/// </summary>
	public void SetIsSkillInProgress( bool skillProgress ) 
	{
		isSkillInProgress = skillProgress;
	}
}
