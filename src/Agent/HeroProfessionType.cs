/*
 * Hero professions; GetHeroes treats None as matching every hero.
 */
namespace Caravan.Agent
{
	public enum HeroProfessionType
	{
		None,
		CaravanMaster,
		Mercenary,
		Merchant,
		Thief,
		Sage,
		Scout,
		Ghoul,
		Djinn,
		WildAnimal,
		Bandit,
	}
}
