/// <summary>
/// Forwards Fire1 and Fire2 from this object to the YarsWill component on its root.
/// </summary>
public class YarsWillAnim : UnityEngine.MonoBehaviour
{
    public void Fire1()
    {
        base.transform.root.GetComponent<YarsWill>().Fire1();
    }

    public void Fire2()
    {
        base.transform.root.GetComponent<YarsWill>().Fire2();
    }
}
