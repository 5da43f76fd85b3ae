        /*
         * Get-only bool property named ShowHotRow.
         */
        namespace quavono {

            public interface IGetShowHotRow {
                bool ShowHotRow { get; }    
            }
        }
