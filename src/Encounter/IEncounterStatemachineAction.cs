namespace Caravan.Encounter
{
	/// <summary>
	/// An action that encounter state machines accept.
	/// </summary>
	public interface IEncounterStatemachineAction
	{
	}
}
