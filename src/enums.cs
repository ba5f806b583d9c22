// Shared enumerations of the game.
public class enums
{
	// Actions passed to HeroController.Fight (1-10 are the attack animations)
	public enum ANIMATION
	{
		STAB_SPIDERS = 11,
		MAGIC = 12,
		SLEEP = 14,
		DEAD = 15
	}
}
