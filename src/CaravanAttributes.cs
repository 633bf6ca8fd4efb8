/*
 * Holds a caravan's adjustable stats, each a FloatStat set from a plain float, and restores stats
 * missing from older saved data after deserialization.
 */
using Caravan.Buffs;

namespace Caravan
{
    using System;
    using System.Runtime.Serialization;
    using UnityEngine;

    [Serializable]
    [DataContract]
    public class CaravanAttributes
    {
        [DataMember] [SerializeField] public FloatStat inventorySize = 1.0f;
        [DataMember] [SerializeField] public FloatStat sightRadius = 1.0f;

        [DataMember] [SerializeField]
        public FloatStat randomIndicatorInterval = 1.0f;
        
        /// <summary>
        /// Optional since version 2, so data saved earlier may lack this member.
        /// </summary>
        [DataMember]
        [SerializeField]
        [OptionalField(VersionAdded = 2)]
        public FloatStat fightEncounterProbability = 1.0f;
        
        [DataMember]
        [SerializeField]
        [OptionalField(VersionAdded = 2)]
        public FloatStat treasureEncounterProbability = 1.0f;
        
        [DataMember]
        [SerializeField]
        [OptionalField(VersionAdded = 3)]
        public FloatStat additionalSpeed = 0.0f;

        /// <summary>
        /// Data-contract deserialization skips field initializers, so members absent from older
        /// data arrive null; each gets the default its initializer gives.
        /// </summary>
        [OnDeserialized]
        void OnDeserialized(StreamingContext streamingContext)
        {
            if (this.fightEncounterProbability == null)
            {
                this.fightEncounterProbability = 1.0f;
            }
            if (this.treasureEncounterProbability == null)
            {
                this.treasureEncounterProbability = 1.0f;
            }
            if (this.additionalSpeed == null)
            {
                // Zero here, unlike the 1.0 defaults above.
                this.additionalSpeed = 0.0f;
            }
        }
    }
}
