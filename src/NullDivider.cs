/*
 * A cell with no behaviour of its own, which strand code skips when building sizers or extending
 * strands.
 */
namespace quavono
{
	public class NullDivider : Cell
	{
		public NullDivider(string aName) : base(aName)
		{}
	}
}
