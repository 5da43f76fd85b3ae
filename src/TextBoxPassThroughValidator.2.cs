using System;

namespace quavono
{

/// <summary>
/// TextBoxPassThroughValidator GetError Delegate
/// </summary>
public delegate void TextBoxPassThroughValidatorGetErrorDelegate(ref string aError);

/// <summary>
/// TextBoxPassThroughValidator ValidateText Delegate
/// </summary>
public delegate void TextBoxPassThroughValidatorValidateTextDelegate(ref string aText, ref bool aIsValid);
}
