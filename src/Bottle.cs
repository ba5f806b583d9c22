/*
 * Base for bottle components: subclasses fill Name, quantityOf and Price, and LoadToCurCollect
 * hands the name and the type "Other" to the GameObject's CurCollect.
 */
using UnityEngine;
public class Bottle : MonoBehaviour
{
 public string Name;
 public int quantityOf;
 protected int Price;

 public Bottle()
 {
 }

 public void SetName (){}

 public void SetQuantiryOf (){}

 public string GetName()
 {
  return this.Name;
 }

 public int GetQuantityOf(){
  return this.quantityOf;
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
  transform.GetComponent<CurCollect>().SetType("Other");
 }

 public void LoadToCurCollect(){
   SetNameTOCurCollect();
   SetTypeTOCurCollect();
 }
 /* #endregion */
}
