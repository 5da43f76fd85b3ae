    /*
     * The ColonnadeSelector property is read-write, so callers can replace it.
     */
    namespace quavono {
        public interface IColonnadeSelector {
            ColonnadeSelector ColonnadeSelector { get; set; }
        }
    }
