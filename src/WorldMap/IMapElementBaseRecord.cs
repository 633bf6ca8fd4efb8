namespace Caravan.WorldMap
{
	/// <summary>
	/// The saved state of a world map element: a route's or an encounter's record.
	/// </summary>
	public interface IMapElementBaseRecord
	{
	}
}
