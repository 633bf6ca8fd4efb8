/*
 * Extends QuestState with three serialized fields hidden from the inspector: a localized short
 * description, a default value and a priority, all exposed read-only.
 */
using System;
using elbeRo.Database;
using elbeRo.Statemachine;
using UnityEngine;

using Object = UnityEngine.Object;

namespace Caravan.QuestSystem
{
	public class SubQuestState : QuestState
	{
		[VerifyLocalizationAvailable]
		[LocalizedString]
		[SerializeField, HideInInspector]
		string shortDescription;
		[SerializeField, HideInInspector]
		int @default;
		[SerializeField, HideInInspector]
		int priority;

		public int Default
		{
			get { return @default; }
		}
		public string ShortDescription
		{
			get { return this.shortDescription; }
		}
		/// <summary>
		/// True only for a non-null, non-empty description.
		/// </summary>
		public bool HasShortDescription { get { return !String.IsNullOrEmpty(this.shortDescription); } }

		public int Priority { get { return priority; } }
	}

}
