/*
 * A focus controller with no control and no behavior of its own.
 */
using System.Windows.Forms;

namespace quavono
{
    public class NullFocusController : FocusController
    {
		public NullFocusController() {}
    }
}
