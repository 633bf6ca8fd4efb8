using elbeRo.Statemachine;

namespace Caravan.Attributes
{
	/// <summary>
	/// Marks a float parameter as a game time, in minutes.
	/// </summary>
	public class TimeAttribute : ParameterAttribute
	{
	}
}
