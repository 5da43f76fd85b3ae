    /*
     * Receives a MenuItem, then the new Accelerator, then the old one.
     */
    namespace quavono {

        public delegate void MenuItemAcceleratorChangedDelegate(MenuItem aMenuItem, Accelerator aNewAccelerator, Accelerator aOldAccelerator);
    }
