using System;

namespace quavono
{

/// <summary>
/// TextJustification Enumerated Type
/// </summary>
public enum TextJustification
{
    /// <summary>
    /// TextJustification Left
    /// </summary>
    Left = 0,

    /// <summary>
    /// TextJustification Right
    /// </summary>
    Right = 1,

    /// <summary>
    /// TextJustification Center
    /// </summary>
    Center = 2,

    /// <summary>
    /// TextJustification FullJustify
    /// </summary>
    FullJustify = 3
}
}
