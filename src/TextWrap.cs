using System;

namespace quavono
{

/// <summary>
/// TextWrap Enumerated Type
/// </summary>
public enum TextWrap
{
    /// <summary>
    /// TextWrap Word
    /// </summary>
    Word = 0,

    /// <summary>
    /// TextWrap Character
    /// </summary>
    Character = 1
}
}
