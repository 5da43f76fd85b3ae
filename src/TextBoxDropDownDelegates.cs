using System;
using System.Windows.Forms;

namespace quavono
{
/// <summary>
/// TextBoxDropDown BeforeSelectedDataChanged Delegate
/// </summary>
public delegate void TextBoxDropDownBeforeSelectedDataChangedDelegate(TextBoxDropDown aTextBoxDropDown, ref object aSelectedData);

/// <summary>
/// TextBoxDropDown FocusedChanged Delegate
/// </summary>
public delegate void TextBoxDropDownFocusedChangedDelegate(TextBoxDropDown aTextBoxDropDown, bool aNewValue, bool aOldValue);

/// <summary>
/// TextBoxDropDown Selected Delegate
/// </summary>
public delegate void TextBoxDropDownSelectedDelegate(TextBoxDropDown aTextBoxDropDown);

/// <summary>
/// TextBoxDropDown SelectionChanged Delegate
/// </summary>
public delegate void TextBoxDropDownSelectionChangedDelegate(TextBoxDropDown aTextBoxDropDown);

/// <summary>
/// TextBoxDropDown TextChanged Delegate
/// </summary>
public delegate void TextBoxDropDownTextChangedDelegate(TextBoxDropDown aTextBoxDropDown);

/// <summary>
/// TextBoxDropDown TextEntered Delegate
/// </summary>
public delegate void TextBoxDropDownTextEnteredDelegate(TextBoxDropDown aTextBoxDropDown);
}
