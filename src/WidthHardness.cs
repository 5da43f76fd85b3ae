using System;
using System.Windows.Forms;

namespace quavono
{
/// <summary>
/// WidthHardness Enumerated Type
/// </summary>
public enum WidthHardness
{
    /// <summary>
    /// WidthHardness Hard
    /// </summary>
    Hard = 0,

    /// <summary>
    /// WidthHardness Soft
    /// </summary>
    Soft = 1
}
}
