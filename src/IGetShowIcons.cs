        /*
         * Get-only bool property named ShowIcons.
         */
        namespace quavono {

            public interface IGetShowIcons {
                bool ShowIcons { get; }
            }
        }
