using System;

namespace quavono
{

/// <summary>
/// ZOrderChanged Delegate
/// </summary>
public delegate void ZOrderChangedDelegate(ZOrder aZOrder);

/// <summary>
/// ZOrderSensorChanged Delegate
/// </summary>
public delegate void ZOrderSensorChangedDelegate(System.Windows.Forms.Control aControl);
}
