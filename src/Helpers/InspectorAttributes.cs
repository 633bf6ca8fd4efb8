using UnityEngine;

// Inspector and validation markers on serialized fields; the editor reads them, the game does not.

/// <summary>The field must be set.</summary>
public class VerifyNotNullAttribute : PropertyAttribute
{
}

/// <summary>The array or list must not be empty.</summary>
public class VerifyNotEmptyAttribute : PropertyAttribute
{
}

/// <summary>The array or list must have no gaps.</summary>
public class VerifyContiguousAttribute : PropertyAttribute
{
}

/// <summary>The inspector clamps the value to this range.</summary>
public class ClampAttribute : PropertyAttribute
{
	public ClampAttribute(float min, float max)
	{
	}
}

/// <summary>The enum field is edited as a flag mask.</summary>
public class EnumFlagMaskAttribute : PropertyAttribute
{
}

/// <summary>The list is drawn as a reorderable list.</summary>
public class ReorderableListAttribute : PropertyAttribute
{
}

/// <summary>The field is hidden while the named field has that value.</summary>
public class HideIfAttribute : PropertyAttribute
{
	public HideIfAttribute(string fieldName, bool value)
	{
	}
}

/// <summary>The string is a localization key.</summary>
public class LocalizedStringAttribute : PropertyAttribute
{
}

/// <summary>The localization key must exist.</summary>
public class VerifyLocalizationAvailableAttribute : PropertyAttribute
{
}
