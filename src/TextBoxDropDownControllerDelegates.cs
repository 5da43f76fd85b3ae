using System;

namespace quavono
{

/// <summary>
/// TextBoxDropDownController AfterEndEdit Delegate
/// </summary>
public delegate void TextBoxDropDownControllerAfterEndEditDelegate();

/// <summary>
/// TextBoxDropDownController TextChanged Delegate
/// </summary>
public delegate void TextBoxDropDownControllerTextChangedDelegate();
}
