/// <summary>
/// Sets up a one-handed weapon that allows a shield, assigning its name, price and dice stats in
/// Awake.
/// </summary>
public class Satara : Weapon
{
    // Use this for initialization
    private void Awake()
    {
        this.SetUp();
    }

    public void SetUp()
    {
        this.Name = "Satara";
        this.CanUseShield = true;
        this.Price = CollectableConsts.WEAPON_SATARA;
        // Both editions get TP {1,2}, which SetHitPoints turns into a 3–8 range. WM stays all
        // zero, so there is no attack or parry modifier.
        if (!constants.PAID)
        {
            this.TP = new int[]
            {
                1,
                2
            };
            this.TP_ST = new int[]
            {
                11,
                4
            };
            this.WM = new int[2];
        }
        else
        {
            this.TP = new int[]
            {
                1,
                2
            };
            this.TP_ST = new int[]
            {
                11,
                4
            };
            this.WM = new int[2];
        }
    }
}
