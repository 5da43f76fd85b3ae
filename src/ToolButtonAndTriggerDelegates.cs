using System;
using System.Windows.Forms;

namespace quavono
{
/// <summary>
/// ToolButton Click Delegate
/// </summary>
public delegate void ToolButtonClickDelegate(ToolButton aToolButton);

/// <summary>
/// ToolButton LockedChanged Delegate
/// </summary>
public delegate void ToolButtonLockedChangedDelegate(ToolButton aToolButton);

/// <summary>
/// ToolButton SelectRingSelected Delegate
/// </summary>
public delegate void ToolButtonSelectRingSelectedDelegate(ToolButton aToolButton);

/// <summary>
/// ToolButton SelectedChanged Delegate
/// </summary>
public delegate void ToolButtonSelectedChangedDelegate(ToolButton aToolButton);
/// <summary>
/// TriggerAdded Delegate
/// </summary>
public delegate void TriggerAddedDelegate(Trigger aTrigger);

/// <summary>
/// TriggerDoubleClicked Delegate
/// </summary>
public delegate void TriggerDoubleClickDelegate(Trigger aTrigger);

/// <summary>
/// TriggerRemoved Delegate
/// </summary>
public delegate void TriggerRemovedDelegate(Trigger aTrigger);
}
