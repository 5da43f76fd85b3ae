        /*
         * CreatePopupMenuController takes an IPopupMenuModel argument alongside a Control, so it
         * can be given a model other than the implementer itself.
         */
        using System.Windows.Forms;
        namespace quavono {
            public interface IPopupMenuModel {
                IPopupMenuController CreatePopupMenuController(IPopupMenuModel aIPopupMenuModel, Control aControl);
            }
        }
