/// <summary>
/// Configures a weapon that cannot be used with a shield. Its dice stats differ by edition and are
/// read from constants.PAID at wake time.
/// </summary>
public class ZmijskiCar : Weapon
{
    // Use this for initialization
    private void Awake()
    {
        this.SetUp();
    }

    public void SetUp()
    {
        this.Name = "ZmijskiCar";
        this.CanUseShield = false;
        this.Price = CollectableConsts.WEAPON_ZMIJSKICAR;
        // Free edition TP {4,6} gives a 10–30 range and paid TP {1,8} gives 9–14. Both keep WM
        // {5,-4}, meaning +5 attack and -4 parry.
        if (!constants.PAID)
        {
            this.TP = new int[]
            {
                4,
                6
            };
            this.TP_ST = new int[]
            {
                22,
                2
            };
            this.WM = new int[]
            {
                5,
                -4
            };
        }
        else
        {
            this.TP = new int[]
            {
                1,
                8
            };
            this.TP_ST = new int[]
            {
                22,
                2
            };
            this.WM = new int[]
            {
                5,
                -4
            };
        }
    }
}
