        /*
         * Install and Uninstall, both parameterless and both returning nothing.
         */
        namespace quavono {
            public interface IHotLense {
                void Install();
                void Uninstall();
            }
        }
