/*
 * Holds the game's tunable values in one ScriptableObject asset, which Instance loads from
 * Resources on first use and caches in a static field. Most values are serialized private fields
 * exposed through static read-only properties that go through Instance, so reading any of them
 * loads the asset. OnEnable supplies defaults for the avatar, progression and training-cost arrays
 * when they are null. The rank helpers all read the progression table. Entry i of that table
 * describes rank i+1 with an XP value, a count of auxiliary slots and a skill flag, and each
 * helper looks up or counts entries in it.
 */
using Caravan.Agent;
using Caravan.Encounter;
using Caravan.GameTime;
using Caravan.WorldMap;
using elbeRo;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Serialization;

namespace Caravan {
	public class GameSettings : ScriptableObject {
		/// <summary>
		/// Null until Instance first loads the asset.
		/// </summary>
		private static GameSettings instance;

		public static GameSettings Instance {
			get {
				// Unity's overloaded bool test also treats a destroyed asset as missing, so the
				// asset is loaded again. Resources.Load returns null when no asset named
				// GameSettings exists in a Resources folder, and then every static property below
				// throws.
				if (!instance) {
					instance = Resources.Load<GameSettings>("GameSettings");
				}
				return instance;
			}
		}	

		[SerializeField, VerifyNotNull]
		private MarkerSettings startMarker;
		public static MarkerSettings StartMarker {
			get { return Instance.startMarker; }
		}
		
		[SerializeField, VerifyNotNull]
		private CaravanAsset initialCaravan;
		public static CaravanAsset InitialCaravan {
			get { return Instance.initialCaravan; }
		}
		
		[SerializeField, VerifyNotNull]
		private WorldMapController worldMap;
		public static WorldMapGraph WorldMap {
			// Null when no controller is assigned or it has been destroyed, otherwise the graph
			// that the controller holds.
			get { return Instance.worldMap ? Instance.worldMap.WorldMap : null; }
		}
		
		// SUSTENANCE

		[Tooltip("Amount for exhaustion the caravan gets per day when wandering (in percent/100)."), Clamp(0, float.MaxValue), SerializeField]
		private float exhaustingPerDay = 2f;
		public static float ExhaustingPerDay {
			get { return Instance.exhaustingPerDay; }
		}

		[Tooltip("Amount for exhaustion the caravan looses per day when resting (in percent/100)."), SerializeField, Clamp(0, float.MaxValue)]
		private float regenerationPerDay = 4;
		public static float RegenerationPerDay {
			get { return Instance.regenerationPerDay; }
		}
		
		[Tooltip("Multiplier applied to the water consumption depending on the current amount of exhaustion."), SerializeField, FormerlySerializedAs("waterConsumptionMultiplier")]
		private AnimationCurve waterConsumptionExhaustionMultiplier;
		public static AnimationCurve WaterConsumptionExhaustionMultiplier {
			get { return Instance.waterConsumptionExhaustionMultiplier; }
		}
		
		[Tooltip("Multiplier applied to the speed depending on the current amount of exhaustion."), SerializeField, FormerlySerializedAs("speedMultiplier")]
		private AnimationCurve speedExhaustionMultiplier;
		public static AnimationCurve SpeedExhaustionMultiplier {
			get { return Instance.speedExhaustionMultiplier; }
		}

		[SerializeField, Range(0, 1)]
		private float exhaustedDisplayBound = 0.7f;
		public static float ExhaustedDisplayBound {
			get { return Instance.exhaustedDisplayBound; }
		}
		
		[Tooltip("Amount of HP drained when dehydrated."), SerializeField]
		private AnimationCurve hpDrainPerDehydration;
		public static AnimationCurve HpDrainPerDehydration {
			get { return Instance.hpDrainPerDehydration; }
		}
		
		[Tooltip("The initial amount of credits."), SerializeField, Clamp(0, int.MaxValue)]
		private int initialCredits = 0;
		public static int InitialCredits {
			get { return Instance.initialCredits; }
		}
		
		[SerializeField, Range(0, 1)]
		private float waterDistributionByClickPercent = 0.2f;
		public static float WaterDistributionByClickPercent {
			get { return Instance.waterDistributionByClickPercent; }
		}
		
		[SerializeField]
		private bool disableWaterConsumption;
		[SerializeField]
		private bool disableExhaustion;
		
		public static bool DisableExhaustion {
			get { return false; }
		}
		
		public static bool DisableWaterConsumption {
			get { return false; }
		}
		
		[Tooltip("Wander speed range of the agents."), SerializeField]
		private MinMaxFloat wanderSpeed = new MinMaxFloat(2f, 4f);
		public static MinMaxFloat WanderSpeed {
			get { return Instance.wanderSpeed; }
		}
		
		// RESTING
		
		[SerializeField]
		private int defaultRestingTime = 2;
		public static int DefaultRestingTime {
			get { return Instance.defaultRestingTime; }
		}
		
		// PROGRESSION
		
		[HideInInspector, SerializeField]
		private Progression[] progression;
		
		[SerializeField]
		private StatsIncrease caravanMasterStatsIncrease;
		
		[SerializeField]
		private StatsIncrease mercenaryStatsIncrease;
		
		[SerializeField]
		private StatsIncrease merchantStatsIncrease;
		
		[SerializeField]
		private StatsIncrease thiefStatsIncrease;
		
		[SerializeField]
		private StatsIncrease sageStatsIncrease;
		
		[SerializeField]
		private StatsIncrease scoutStatsIncrease;

		[Header("Enemy Stats Increase")]

		[SerializeField]
		private StatsIncrease ghoulStatsIncrease;

		[SerializeField]
		private StatsIncrease djinnStatsIncrease;

		[SerializeField]
		private StatsIncrease wildAnimalStatsIncrease;

		[SerializeField]
		private StatsIncrease banditStatsIncrease;

		// AVATARS

		public static AgentSettings[] Avatars {
			// Returns the serialized array itself, so writing into its elements changes the shared
			// asset for every caller.
			get { return Instance.avatars; }
		}
		
		[SerializeField, VerifyNotNull, VerifyNotEmpty, VerifyContiguous]
		private AgentSettings[] avatars;
		
		// TIME

		[SerializeField, CaravanTimeOfDayOnly, Tooltip("intial game time the game should start with")]
		private CaravanTime intialGameTime = 480;
		/// <summary>
		/// The default of 480 converts implicitly from minutes and is 8 hours, so play starts at
		/// 08h 00m of the first day.
		/// </summary>
		public static CaravanTime InitialTime {
			get { return Instance.intialGameTime; }
		}

		// CARAVAN SPEED MULTIPLIER

		[SerializeField, VerifyNotEmpty, VerifyContiguous]
		private float[] caravanSpeedMultiplier = new float[] { 0.5f, 1f, 1.5f };
		/// <summary>
		/// Like Avatars, this hands out the asset's own array rather than a copy.
		/// </summary>
		public static float[] CaravanSpeedMultiplier {
			get { return Instance.caravanSpeedMultiplier; }
		}

		[SerializeField, VerifyNotEmpty, VerifyContiguous]
		private float[] caravanSpeedWaterConsumptionMultiplier = new float[] { 0.5f, 1f, 1.5f };
		public static float[] CaravanSpeedWaterConsumptionMultiplier {
			get { return Instance.caravanSpeedWaterConsumptionMultiplier; }
		}

		// RANDOM ENCOUNTERS

		[SerializeField]
		private float randomEncounterRadius = 0.2f;
		public static float RandomEncounterRadius {
			get { return Instance.randomEncounterRadius; }
		}
		
		[SerializeField]
		private MinMaxInt randomEncounterInterval = new MinMaxInt(3, 6);
		public static MinMaxInt RandomEncounterInterval {
			get { return Instance.randomEncounterInterval; }
		}
		
		[SerializeField]
		private MinMaxInt randomEncounterLifetime = new MinMaxInt(5, 6);
		public static MinMaxInt RandomEncounterLifetime {
			get { return Instance.randomEncounterLifetime; }
		}

		// COLORS
		
		[SerializeField]
		public Color positiveColor = Color.green;
		public static Color PositiveColor {
			get { return Instance.positiveColor; }
		}

		[SerializeField]
		public Color negativeColor = Color.red;
		public static Color NegativeColor {
			get { return Instance.negativeColor; }
		}
		
		[SerializeField]
		public Color regularColor = Color.white;
		public static Color RegularColor {
			get { return Instance.regularColor; }
		}
		
		// COMBAT
		
		[Header("Combat")]

		[SerializeField]
		private int combatXPBase = 100;

		[SerializeField]
		private int combatMinXP = 50;
		
		[SerializeField]
		private int combatXPRankMultiplier = 100;

		public static int CombatXPBase {
			get { return Instance.combatXPBase; }
		}
		
		public static int CombatMinXP {
			get { return Instance.combatMinXP; }
		}

		public static int CombatXPRankMultiplier {
			get { return Instance.combatXPRankMultiplier; }
		}

		// TRAINING
		
		[HideInInspector, SerializeField]
		private int[] trainingCosts;

		/// <summary>
		/// Growth settings for one profession: each stat pairs a fixed base value with a MinMaxInt
		/// range, and the Header attributes only group the fields in the inspector.
		/// </summary>
		[Serializable]
		public class StatsIncrease {
			[SerializeField]
			public int healthBase;
			
			[SerializeField]
			public MinMaxInt health;

			[Header("Combat")]

			[SerializeField]
			public int offensiveBase;
			
			[SerializeField]
			public MinMaxInt offensive;

			[SerializeField]
			public int defensiveBase;
			
			[SerializeField]
			public MinMaxInt defensive;

			[SerializeField]
			public int guileBase;
			
			[SerializeField]
			public MinMaxInt guile;

			[Header("Barter")]

			[SerializeField]
			public int aggressiveBase;
			
			[SerializeField]
			public MinMaxInt aggressive;

			[SerializeField]
			public int rationalBase;
			
			[SerializeField]
			public MinMaxInt rational;

			[SerializeField]
			public int emotionalBase;
			
			[SerializeField]
			public MinMaxInt emotional;
		}
		

		void OnEnable() {
			// Defaults apply only to null fields, so an array that was deserialized is kept as it
			// is, even when empty.
			if (avatars == null) {
				avatars = new AgentSettings[] {
				};
			}
			
			// Default table: entry 0 is rank 1 with xp 0 and one auxiliary slot, skills unlock at
			// ranks 3, 6, 9 and 12, and each of the other eight ranks adds one auxiliary slot.
			if (progression == null) {
				progression = new GameSettings.Progression[] {
					new GameSettings.Progression() { auxiliaries = 1 },	// 1
					new GameSettings.Progression() { xp = 400, auxiliaries = 1 },	// 2
					new GameSettings.Progression() { xp = 1000, skill = true },		// 3
					new GameSettings.Progression() { xp = 1600, auxiliaries = 1 },	// 4
					new GameSettings.Progression() { xp = 2500, auxiliaries = 1 },	// 5
					new GameSettings.Progression() { xp = 3500, skill = true },		// 6
					new GameSettings.Progression() { xp = 5000, auxiliaries = 1 },	// 7
					new GameSettings.Progression() { xp = 6500, auxiliaries = 1 },	// 8
					new GameSettings.Progression() { xp = 8000, skill = true },		// 9
					new GameSettings.Progression() { xp = 10000, auxiliaries = 1 },	// 10
					new GameSettings.Progression() { xp = 12000, auxiliaries = 1 },	// 11
					new GameSettings.Progression() { xp = 15000, skill = true },	// 12
				};
			}
			
			// With this empty default, GetTrainingCostsForRank returns -1 for every rank until
			// costs are filled in.
			if (trainingCosts == null) {
				trainingCosts = new int[] {
				};
			}
		}
		
		/// <summary>
		/// Instance method, so callers reach it through Instance; any profession the switch does
		/// not list returns null.
		/// </summary>
		public StatsIncrease GetStatsIncreaseByProfession(HeroProfessionType profession) {
			switch (profession) {
				case HeroProfessionType.CaravanMaster: 
		        	return caravanMasterStatsIncrease;
				case HeroProfessionType.Mercenary: 
		        	return mercenaryStatsIncrease;
				case HeroProfessionType.Merchant: 
		        	return merchantStatsIncrease;
				case HeroProfessionType.Thief: 
		        	return thiefStatsIncrease;
				case HeroProfessionType.Sage: 
		        	return sageStatsIncrease;
				case HeroProfessionType.Scout: 
		        	return scoutStatsIncrease;
				case HeroProfessionType.Ghoul:
		        	return ghoulStatsIncrease;
				case HeroProfessionType.Djinn:
		        	return djinnStatsIncrease;
				case HeroProfessionType.WildAnimal:
		        	return wildAnimalStatsIncrease;
				case HeroProfessionType.Bandit:
		        	return banditStatsIncrease;
			}
			return null;
		}

		public int GetTrainingCostsForRank(int rank) {
			// The first cost belongs to rank 2, so rank 2 reads index 0 and rank 5 reads index 3;
			// ranks below 2 or past the table give -1.
			int index = rank - 2;
			if (index >= 0 && index < trainingCosts.Length) {
				return trainingCosts[index];
			}
			return -1;
		}

		public static int GetNeededXP(int currentLevel) {
			// Level n reads the entry for rank n+1, clamped to the last entry: with the default
			// table, level 1 gives 400 and level 12 or higher gives 15000. The level must not be
			// negative and the table must not be empty, or the index falls outside the array.
			int index = Mathf.Min(currentLevel, Instance.progression.Length - 1);
			
			return Instance.progression[index].xp;
		}

		public static int GetMaxXP() {
			if (Instance.progression.Length > 0) {
				// 15000 with the default table, and 0 when the table is empty.
				return Instance.progression[Instance.progression.Length - 1].xp;
			}
			
			return 0;
		}

		public static int GetMinXP(int rank) {
			if (Instance.progression.Length > 0) {
				// Rank 2 gives 400, and rank 1, 0 or below gives the first entry's 0; the rank
				// must not exceed the table length.
				int index = Mathf.Max(rank - 1, 0);
				return Instance.progression[index].xp;
			}
			
			return 0;
		}
		
		public static int GetMaxXP(int rank) {
			if (Instance.progression.Length > 0) {
				// Same lookup as GetNeededXP, plus a guard for an empty table. GetMinXP(2) and
				// GetMaxXP(2) bound rank 2 at 400 to 1000, and the last rank gives 15000 for both.
				int index = Mathf.Min(rank, Instance.progression.Length - 1);
				return Instance.progression[index].xp;
			}
			
			return 0;
		}

		public static int GetUnlockedSkillCount(int rank) {
			int unlocked = 0;
			
			int progressionLength = Instance.progression.Length;
			// Counts skill flags among the first rank entries: rank 6 counts ranks 3 and 6 for 2,
			// rank 0 gives 0, and a rank past the table counts every entry.
			for (int i = 0; i < progressionLength && i < rank; i++) {
				Progression progression = Instance.progression[i];
				if (progression.skill) {
					unlocked++;
				}
			}
			return unlocked;
		}

		/// <summary>
		/// Maps a zero-based skill index to the 1-based rank where that skill unlocks: index 0
		/// gives 3, index 3 gives 12, and index 4 gives -1 with the default table, which holds four
		/// skills.
		/// </summary>
		public static int GetSkillUnlockRank(int index) {
			int skillCounter = 0;
			int progressionLength = Instance.progression.Length;
			
			for (int i = 0; i < progressionLength; i++) {
				Progression progression = Instance.progression[i];
				
				if (progression.skill) {
					skillCounter ++;
				}
				
				if (skillCounter == index + 1) {
					return i + 1;
				}
			}
			
			return -1;
		}
		
		/// <summary>
		/// Keeps a running total of auxiliaries and returns the rank where it reaches index + 1:
		/// with the default table, index 0 gives 1, index 2 gives 4, index 7 gives 11 and index 8
		/// gives -1.
		/// </summary>
		public static int GetAuxSlotUnlockRank(int index) {
			int auxCounter = 0;
			int progressionLength = Instance.progression.Length;
			
			for (int i = 0; i < progressionLength; i++) {
				Progression progression = Instance.progression[i];
				
				auxCounter += progression.auxiliaries;
				
				if (auxCounter == index + 1) {
					return i + 1;
				}
			}
			
			return -1;
		}
		
		public static int GetUnlockedAuxSlotCount(int rank) {
			int unlocked = 0;
			
			int progressionLength = Instance.progression.Length;
			// Rank 5 sums ranks 1, 2, 4 and 5, giving 4 slots.
			for (int i = 0; i < progressionLength && i < rank; i++) {
				Progression progression = Instance.progression[i];
				unlocked += progression.auxiliaries;
			}
			return unlocked;
		}

		/// <summary>
		/// Rank is 1-based and must lie between 1 and the table length; rank 3 gives true with the
		/// default table.
		/// </summary>
		public static bool UnlocksSkill(int rank) {
			return Instance.progression[rank - 1].skill;
		}
		
		/// <summary>
		/// Gives the slots gained at exactly this rank, not the running total from
		/// GetUnlockedAuxSlotCount; uses the same 1-based range as UnlocksSkill.
		/// </summary>
		public static int NumUnlockedAuxiliarySlots(int rank) {
			return Instance.progression[rank - 1].auxiliaries;
		}

		/// <summary>
		/// One rank's entry: xp is what the XP helpers read, auxiliaries counts the slots gained at
		/// that rank, and skill marks whether a skill unlocks there.
		/// </summary>
		[Serializable]
		public class Progression {
			
			[SerializeField]
			public int xp;
			
			[SerializeField]
			public int auxiliaries;
			
			[SerializeField]
			public bool skill;
		}
	}
}
