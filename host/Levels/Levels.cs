// PLACEHOLDER by the lead so the host builds; helper "hostlevels" replaces this file with the real per-level contents.
namespace Host
{
    public static partial class Levels
    {
        public static void Build(int level)
        {
        }
    }
}
