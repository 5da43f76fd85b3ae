using System;

namespace quavono
{
/// <summary>
/// TextControl Changed Delegate
/// </summary>
public delegate void TextControlChangedDelegate(TextControl aTextControl);
}
