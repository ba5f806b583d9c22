/// <summary>
/// Sets the knight sword's name, price, shield use and dice stats when the component wakes. The
/// base Weapon methods need this data to compute a damage range and send it to the loader.
/// </summary>
public class KnightSword : Weapon
{
    // Use this for initialization
    private void Awake()
    {
        this.SetUp();
    }

    public void SetUp()
    {
        this.Name = "KnightSword";
        this.CanUseShield = true;
        this.Price = CollectableConsts.WEAPON_KNIGHT_SWORD;
        
        // Both editions get the same values: TP {1,5} gives a 6–11 damage range once SetHitPoints
        // runs.
        if (!constants.PAID)
        {
            this.TP = new int[]
            {
                1,
                5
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
                5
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
