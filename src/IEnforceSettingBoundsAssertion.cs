        /*
         * Read-write bool property named Enforce.
         */
        namespace quavono {
            public interface IEnforceSettingBoundsAssertion {
                bool Enforce { get; set; }
            }
        }
