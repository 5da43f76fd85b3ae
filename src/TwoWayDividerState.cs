using System;

namespace quavono
{

/// <summary>
/// TwoWayDividerState Enumerated Type
/// </summary>
[Serializable]
public enum TwoWayDividerState
{
    /// <summary>
    /// TwoWayDividerState Expanded
    /// </summary>
    Expanded = 0,

    /// <summary>
    /// TwoWayDividerState CollapsedUp
    /// </summary>
    CollapsedUp = 1,

    /// <summary>
    /// TwoWayDividerState CollapsedDown
    /// </summary>
    CollapsedDown = 2,

    /// <summary>
    /// TwoWayDividerState CollapsedLeft
    /// </summary>
    CollapsedLeft = 3,

    /// <summary>
    /// TwoWayDividerState CollapsedRight
    /// </summary>
    CollapsedRight = 4
}
}
