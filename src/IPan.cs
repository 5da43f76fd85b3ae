    /*
     * Get-only bool property named IsPan.
     */
    namespace quavono {
        public interface IPan {
            bool IsPan { get; }
        }
    }
