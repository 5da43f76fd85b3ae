using System;

namespace quavono
{
/// <summary>
/// WordCollectionAdded Delegate
/// </summary>
public delegate void WordCollectionAddedDelegate(Word aWord);
}
