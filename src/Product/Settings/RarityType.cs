/*
 * Rarity levels numbered 1 to 4, so the default value 0 names none.
 */
namespace Product.Settings
{
	public enum RarityType
	{
		Common = 1,
		Rare = 2,
		Legendary = 3,
		Event = 4
	}
}
