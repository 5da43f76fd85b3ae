using System;

namespace quavono
{
/// <summary>
/// TextButton Click Delegate
/// </summary>
public delegate void TextButtonClickDelegate(TextButton aTextButton);

/// <summary>
/// TextButton LockedChanged Delegate
/// </summary>
public delegate void TextButtonLockedChangedDelegate(TextButton aTextButton);

/// <summary>
/// TextButton SelectRingSelected Delegate
/// </summary>
public delegate void TextButtonSelectRingSelectedDelegate(TextButton aTextButton);

/// <summary>
/// TextButton SelectedChanged Delegate
/// </summary>
public delegate void TextButtonSelectedChangedDelegate(TextButton aTextButton);
}
