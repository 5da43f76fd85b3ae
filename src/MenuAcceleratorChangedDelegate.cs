    /*
     * Receives a Menu, then the new Accelerator, then the old one.
     */
    namespace quavono {

        public delegate void MenuAcceleratorChangedDelegate(Menu aMenu, Accelerator aNewAccelerator, Accelerator aOldAccelerator);
    }
