using Caravan.WorldMap;

namespace Caravan.Events.WorldMap
{
	/// <summary>
	/// Sent when a world map element is shown or hidden.
	/// </summary>
	public class SetVisibleEvent
	{
		public IMapElementBaseRecord WorldMapElement { get; set; }

		public bool Visible { get; set; }
	}
}
