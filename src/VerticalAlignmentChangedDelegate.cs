using System;

namespace quavono
{
/// <summary>
/// VerticalAlignmentChanged Delegate
/// </summary>
public delegate void VerticalAlignmentChangedDelegate();
}
