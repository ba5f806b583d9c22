/*
 * Gives a shield zero modifiers and zero armor; Price is never assigned, so it keeps the field's
 * existing value.
 */
using UnityEngine;
public class EmptyShield : Shield
{
    public EmptyShield()
    {
    }

    void Awake()
    {
       SetUp();
    }

    public void SetUp()
    {
      Name = "EmptyShield";
      AT_WM = 0;
      PA_WM = 0;
      ArmorRating = 0;
    }
}
