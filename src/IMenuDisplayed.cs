    /*
     * Get-only bool property named Displayed.
     */
    namespace quavono {
        public interface IMenuDisplayed {
            bool Displayed { get; }
        }
    }
