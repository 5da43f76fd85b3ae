        /*
         * Read-write property holding a fully qualified System.Windows.Forms.Control.
         */
        namespace quavono {
            public interface IWindowsControl {
                System.Windows.Forms.Control WindowsControl { get; set; }
            }
        }
