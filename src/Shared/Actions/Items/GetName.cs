/*
 * Item action that stores the localized name of the configured item in a referenced string
 * parameter. Without an Item, the result stays unchanged.
 */
using Caravan.ItemSystem;

using elbeRo.Statemachine;

using UnityEngine;

namespace Caravan.Shared.Actions.Items
{
	[AddComponentMenu("Items/Get Name")]
	public class GetName : ItemAction
	{
		[Parameter(AllowedType=ParameterAttribute.Type.ParameterReference)]
		[SerializeField]
		private StringParameter result;
		public override void OnStateEnter()
		{
			base.OnStateEnter();
			if(item.Value && item.Value is Item)
			{
				result.Value = Localizer.Get((item.Value as Item).Name, null);
			}
		}
	}
}
