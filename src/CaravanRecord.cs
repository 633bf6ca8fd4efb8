using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Caravan.Agent;
using Caravan.ItemSystem;
using elbeRo.Serialization;
using UnityEngine;

namespace Caravan
{
	/// <summary>
	/// Saved state of a caravan: its sub-caravans, inventory, water, speed and place on the world map.
	/// </summary>
	[Serializable]
	[DataContract]
	public class CaravanRecord : SerializedUnique
	{
		[SerializeField, DataMember] List<SubCaravan> subCaravans = new List<SubCaravan>();
		[SerializeField, DataMember] Inventory inventory = new Inventory();
		[SerializeField, DataMember] int waterSupply;
		[SerializeField, DataMember] int waterSupplyCapacity;
		[SerializeField, DataMember] int waterInSkins;
		[SerializeField, DataMember] float randomEncounterIntervalModifier = 1.0f;
		[SerializeField, DataMember] int caravanSpeed = 1;
		[DataMember] Vector2? worldPosition;

		public CaravanRecord()
		{
		}

		/// <summary>
		/// A new caravan of the local player from the asset: each hero leads a sub-caravan, and the
		/// other agents join the first with a free slot.
		/// </summary>
		public CaravanRecord(CaravanAsset asset)
		{
			foreach (AgentSettings settings in asset.Agents.OrderBy(s => s.BehaviourType != AgentBehaviourType.Hero))
			{
				AgentRecord agent = AgentUtility.CreateOrLoadAgentRecord(settings);
				if (agent is HeroRecord)
				{
					subCaravans.Add(new SubCaravan(this, (HeroRecord)agent));
				}
				else
				{
					SubCaravan free = FindFirstSubCaravanWithFreeSlots();
					if (free)
					{
						free.AddAgent(agent);
					}
				}
			}
			foreach (Item item in asset.Items)
			{
				inventory.Add(item);
			}
			waterSupply = waterSupplyCapacity = asset.WaterSupply;
		}

		/// <summary>
		/// The live caravan in the scene, if it is spawned.
		/// </summary>
		[IgnoreDataMember]
		public CaravanController Controller { get; internal set; }

		[IgnoreDataMember]
		public Inventory Inventory
		{
			get { return inventory; }
		}

		[IgnoreDataMember]
		public float RandomEncounterIntervalModifier
		{
			get { return randomEncounterIntervalModifier; }
			set { randomEncounterIntervalModifier = value; }
		}

		/// <summary>
		/// An index into GameSettings.CaravanSpeedMultiplier: slow, normal or fast.
		/// </summary>
		[IgnoreDataMember]
		public int CaravanSpeed
		{
			get { return caravanSpeed; }
		}

		/// <summary>
		/// The water in the waterskins and what they hold when full; water beyond what the skins
		/// still in the inventory hold is lost.
		/// </summary>
		public void GetWaterskinData(out int water, out int capacity)
		{
			capacity = inventory.GetWaterskinCapacity();
			water = waterInSkins = Math.Min(waterInSkins, capacity);
		}

		public void RefillWaterSupply()
		{
			waterSupply = waterSupplyCapacity;
		}

		public void RefillWaterskins()
		{
			waterInSkins = inventory.GetWaterskinCapacity();
		}

		/// <summary>
		/// False while the caravan has no place on the world map.
		/// </summary>
		public bool GetWorldPosition(out Vector2 position)
		{
			position = worldPosition.GetValueOrDefault();
			return worldPosition.HasValue;
		}

		public void ForEachSubCaravan(Action<SubCaravan> action)
		{
			foreach (SubCaravan subCaravan in subCaravans.ToArray())
			{
				action(subCaravan);
			}
		}

		public SubCaravan FindFirstSubCaravanWithFreeSlots()
		{
			return subCaravans.Find(s => s.HasFreeSlots);
		}

		/// <summary>
		/// Removes the sub-caravan; its remaining agents go with it.
		/// </summary>
		public void RemoveSubCaravan(SubCaravan subCaravan, bool leaveCaravan)
		{
			if (subCaravans.Remove(subCaravan))
			{
				foreach (AgentRecord agent in subCaravan.All)
				{
					subCaravan.RemoveAgent(agent, leaveCaravan);
				}
			}
		}

		/// <summary>
		/// The heroes of that profession; None gives every hero.
		/// </summary>
		public List<HeroRecord> GetHeroes(HeroProfessionType profession)
		{
			return subCaravans.Select(s => s.Hero).Where(h => h != null && (profession == HeroProfessionType.None || h.Settings.Profession == profession)).ToList();
		}

		public void GetAgents(ref List<AgentRecord> list, AgentBehaviourType types, bool includeAvatar, bool includeQuestAgents)
		{
			foreach (SubCaravan subCaravan in subCaravans)
			{
				subCaravan.GetAgents(ref list, types, includeAvatar, includeQuestAgents);
			}
		}

		public AgentRecord FindFirstAgent(Predicate<AgentRecord> match)
		{
			return subCaravans.SelectMany(s => s.All).FirstOrDefault(a => match(a));
		}

		public AgentRecord GetAvatar()
		{
			return FindFirstAgent(a => a.IsAvatar);
		}

		/// <summary>
		/// The agents' average speed in km/h, scaled by the multiplier of the given speed.
		/// </summary>
		public float GetAverageSpeed(int speed)
		{
			var agents = subCaravans.SelectMany(s => s.All).ToList();
			return agents.Count == 0 ? 0f : agents.Average(a => a.Settings.Speed) * GameSettings.CaravanSpeedMultiplier[speed];
		}

		/// <summary>
		/// The water the agents drink in that many days at the caravan's speed, plus extraPerDay for
		/// each day.
		/// </summary>
		public float GetWaterConsumption(float days, float extraPerDay)
		{
			float perDay = subCaravans.SelectMany(s => s.All).Sum(a => a.Settings.WaterPerDay);
			return days * (perDay * GameSettings.CaravanSpeedWaterConsumptionMultiplier[caravanSpeed] + extraPerDay);
		}
	}
}
