using System;
using System.Windows.Forms;

namespace quavono
{
/// <summary>
/// Texter AutoSizeChanged Delegate
/// </summary>
public delegate void TexterAutoSizeChangedDelegate();

/// <summary>
/// Texter LineCountChanged Delegate
/// </summary>
public delegate void TexterLineCountChangedDelegate(int aNewValue, int aOldValue);

/// <summary>
/// Texter MarginsChanged Delegate
/// </summary>
public delegate void TexterMarginsChangedDelegate();

/// <summary>
/// Texter TextChanged Delegate
/// </summary>
public delegate void TexterTextChangedDelegate();

/// <summary>
/// Texter FontChanged Delegate
/// </summary>
public delegate void TexterFontChangedDelegate();

/// <summary>
/// Texter TextAlignmentChanged Delegate
/// </summary>
public delegate void TexterTextAlignmentChangedDelegate();

/// <summary>
/// Texter TextWrapChanged Delegate
/// </summary>
public delegate void TexterTextWrapChangedDelegate();
}
