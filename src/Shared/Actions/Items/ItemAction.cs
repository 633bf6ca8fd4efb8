/*
 * Base for item actions that can be used in dialog, encounter and quest statemachines through its
 * interfaces. It holds the item parameter that subclasses read.
 */
using Caravan.DialogSystem;
using Caravan.Encounter;
using Caravan.QuestSystem;

using elbeRo.Serialization;
using elbeRo.Statemachine;

using Parameter = elbeRo.Statemachine.ParameterAttribute;

using ObjectParameter = elbeRo.Statemachine.ObjectParameter;
using StringParameter = elbeRo.Statemachine.StringParameter;

using UnityEngine;

using Caravan.ItemSystem;

namespace Caravan.Shared.Actions.Items
{
	/// <summary>
	/// An empty menu path hides this base class from the component menu.
	/// </summary>
	[AddComponentMenu("")]
	public class ItemAction : SerializedAction, IDialogAction, IEncounterStatemachineAction, IQuestAction
	{
		[SerializeField]
		[@Parameter(AllowedType=Parameter.Type.All, ClassType=typeof(Item))]
		protected ObjectParameter item;
	}
}
