using UnityEngine;

namespace Caravan.Agent
{
	/// <summary>
	/// The asset that describes an agent.
	/// </summary>
	public class AgentSettings : ScriptableObject
	{
		[SerializeField, LocalizedString]
		string agentName;

		/// <summary>
		/// A unique agent has one record, found again on every load; others get a new one each time.
		/// </summary>
		[SerializeField]
		bool unique;

		[SerializeField]
		AgentBehaviourType behaviourType = AgentBehaviourType.Auxiliary;

		[SerializeField]
		HeroProfessionType profession;

		[SerializeField]
		bool questAgent;

		[SerializeField]
		int health = 100;

		[Tooltip("Travel speed in km/h."), SerializeField]
		float speed = 5f;

		[Tooltip("Water drunk per day."), SerializeField]
		float waterPerDay = 1f;

		public string AgentName { get { return agentName; } }
		public bool Unique { get { return unique; } }
		public AgentBehaviourType BehaviourType { get { return behaviourType; } }
		public HeroProfessionType Profession { get { return profession; } }
		public bool QuestAgent { get { return questAgent; } }
		public int Health { get { return health; } }
		public float Speed { get { return speed; } }
		public float WaterPerDay { get { return waterPerDay; } }
	}
}
