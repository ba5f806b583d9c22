/*
 * Base component for shields, holding the name, attack and parry modifiers, armor rating and price
 * that subclasses fill in SetUp. LoadToCurCollect passes the name and the type "Shield" to the
 * GameObject's CurCollect. Load positions the shield loaders through PlaseOfCollControlers and
 * then pushes each value to its shieldLoader.
 */
using UnityEngine;
public class Shield : MonoBehaviour
{
 public string Name;
 public int AT_WM;
 public int PA_WM;
 public int ArmorRating;
 public int Price;
 public Shield()
 {
 }

 
 public int GetPrice(){
  return Price;
 }

 /* #region loaders colls */

 public void SetNameTOCurCollect(){
  // GetComponent returns null when this GameObject has no CurCollect, and the call then throws.
  transform.GetComponent<CurCollect>().SetName(this.Name);
 }

 public void SetTypeTOCurCollect(){
  transform.GetComponent<CurCollect>().SetType("Shield");
 }

 public void LoadToCurCollect(){
   SetNameTOCurCollect();
   SetTypeTOCurCollect();
 }
 /* #endregion */

 /* #region invEf */
   public void Load(){
       //sets the controller of tranfserente collectables
       PlaseOfCollControlers.SetPositionOfShieldLoaders();

       // These setters read PlaseOfCollControlers.shieldLoader, so calling them outside Load skips
       // the positioning call above.
       SetName ();
       SetParryModifier ();
       SetAttackModifier ();
       SetArmorRating();
   }

  public string GetName()
  {
      return this.Name;
  }
  public int GetShieldArmorRating()
  {
      return this.ArmorRating;
  }
   public int GetParryModifier()
  {
      return this.PA_WM;
  }
  public int GetAttackModifier()
  {
      return this.AT_WM;
  }


  /*--------LOADERS-------*/
 public void SetName (){
      PlaseOfCollControlers.shieldLoader.SetShieldName(this.Name);
 }
 public void SetParryModifier (){
     PlaseOfCollControlers.shieldLoader.SetShieldParryModifier(this.PA_WM);
 }
 public void SetAttackModifier (){
      PlaseOfCollControlers.shieldLoader.SetShieldAttackModifier(this.AT_WM);
 }
 public void SetArmorRating (){
      PlaseOfCollControlers.shieldLoader.SetShieldArmorRating(this.ArmorRating);
 }
   /* #endregion */
   
}
