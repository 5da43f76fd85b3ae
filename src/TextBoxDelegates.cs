using System;
using System.Windows.Forms;

namespace quavono
{
/// <summary>
/// TextBox Delegate
/// </summary>
public delegate void TextBoxAfterCancelEditDelegate(TextBox aTextBox);

/// <summary>
/// TextBox Delegate
/// </summary>
public delegate void TextBoxAfterEndEditDelegate(TextBox aTextBox);

/// <summary>
/// TextBox Delegate
/// </summary>
public delegate void TextBoxAfterStartEditDelegate(TextBox aTextBox);

/// <summary>
/// TextBox Delegate
/// </summary>
public delegate void TextBoxAfterValidateDelegate(TextBox aTextBox);

/// <summary>
/// TextBox Delegate
/// </summary>
public delegate void TextBoxBeforeStartEditDelegate(TextBox aTextBox);

/// <summary>
/// TextBox Delegate
/// </summary>
public delegate void TextBoxBeforeValidateDelegate(TextBox aTextBox);

/// <summary>
/// TextBox FocusedChanged Delegate
/// </summary>
public delegate void TextBoxFocusedChangedDelegate(TextBox aTextBox, bool aNewValue, bool aOldValue);

/// <summary>
/// TextBox TextChanged Delegate
/// </summary>
public delegate void TextBoxTextChangedDelegate(TextBox aTextBox, string aNewText);

/// <summary>
/// TextBox TextEntered Delegate
/// </summary>
public delegate void TextBoxTextEnteredDelegate(TextBox aTextBox, string aNewText);

/// <summary>
/// TextBox ValidatorValidated Delegate
/// </summary>
public delegate void TextBoxValidatorValidatedDelegate(TextBox aTextBox, string aText, bool aIsValid);
}
