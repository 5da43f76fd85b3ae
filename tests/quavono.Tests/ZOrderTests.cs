/*
 * Checks that a pool built from a root lists each parent before its children, and that moving a
 * control onto an earlier sibling's child puts it ahead of that sibling and its child.
 */
using System.Collections;
using Xunit;

namespace quavono.Tests
{
	public class ZOrderTests
	{
		[Fact]
		public void MovingBackOntoAnEarlierSiblingsChildPutsTheControlBeforeThatSibling()
		{
			Container lRoot = new Container();
			Container lFirst = new Container();
			Container lFirstChild = new Container();
			Container lSecond = new Container();
			lFirst.Parent = lRoot;
			lFirstChild.Parent = lFirst;
			lSecond.Parent = lRoot;
			ZOrderPool lPool = new ZOrderPool(lRoot);
			lPool.AddControls(lRoot);
			Assert.Equal(new object[] { lRoot, lFirst, lFirstChild, lSecond }, new ArrayList(lPool.Controls).ToArray());
			// Index 2 holds the first container's child, so the second container lands at index 1
			// instead.
			lPool.MoveTo(lSecond, 2);
			// The first container's child stays right behind its parent.
			Assert.Equal(new object[] { lRoot, lSecond, lFirst, lFirstChild }, new ArrayList(lPool.Controls).ToArray());
		}
	}
}
