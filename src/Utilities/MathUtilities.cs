namespace Caravan.Utilities
{
	public static class MathUtilities
	{
		/// <summary>
		/// Kilometres per hour in metres per second: 10 km/h is about 2.78 m/s.
		/// </summary>
		public static float ConvertKMHToMPS(float kmh)
		{
			return kmh / 3.6f;
		}
	}
}
