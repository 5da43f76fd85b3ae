using System;

namespace quavono
{
/// <summary>
/// TextAlignmentChanged Delegate
/// </summary>
public delegate void TextAlignmentChangedDelegate();
}
