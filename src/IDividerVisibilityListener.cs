        /*
         * Single VisibilityChanged callback that receives a Divider.
         */
        namespace quavono {

            public interface IDividerVisibilityListener {
                void VisibilityChanged(Divider aDivider);
            }
        }
