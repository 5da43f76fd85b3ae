/*
 * Adds no members and behaves exactly like ScrollButton, differing only by type.
 */
namespace quavono
{
	public class ScrollRightButton : ScrollButton {
	}
}
