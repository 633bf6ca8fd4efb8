/*
 * Adds nothing to QuestState; only its type distinguishes it.
 */
using System;
using elbeRo.Database;
using elbeRo.Statemachine;
using UnityEngine;

using Object = UnityEngine.Object;

namespace Caravan.QuestSystem
{
	public class SucceededQuestState : QuestState
	{

	}

}
