using System;

namespace quavono
{

/// <summary>
/// ZOrderChanged Delegate
/// </summary>
public delegate void ZOrderChangedDelegate(ZOrder aZOrder);

}
