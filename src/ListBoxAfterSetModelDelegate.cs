    /*
     * Parameterless void callback that receives no model.
     */
    namespace quavono {

        public delegate void ListBoxAfterSetModelDelegate();
    }
