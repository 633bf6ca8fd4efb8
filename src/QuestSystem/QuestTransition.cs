/*
 * Declares a serialized statemachine transition whose ConditionTypes getter builds a new
 * two-element array on each call: general statemachine conditions and quest conditions.
 */
using System;
using elbeRo.Database;
using elbeRo.Statemachine;
using elbeRo.Statemachine.Conditions;
using UnityEngine;

namespace Caravan.QuestSystem
{
	public class QuestTransition : SerializedTransition
	{
		public override Type[] ConditionTypes
		{
			get
			{
				Type[] types = {
					typeof(IStatemachineCondition),
					typeof(IQuestCondition),
				};
				return types;
			}
		}
	}

}
