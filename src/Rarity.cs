/// <summary>
/// Rarity of the monster shown in the zukan popup; 0 while it is not owned.
/// </summary>
public class Rarity
{
	public static int rarity;
}
