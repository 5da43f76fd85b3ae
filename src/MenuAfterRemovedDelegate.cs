        /*
         * Callback that receives a Menu and returns nothing.
         */
        namespace quavono {
            public delegate void MenuAfterRemovedDelegate(Menu aMenu);
        }
