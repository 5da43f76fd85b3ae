     /*
      * Start, Change, End, Cancel and Zap each take a Cell and an AtomDimension, and only Change
      * and Zap add an int delta. The Cell and Dimension properties expose the same types.
      */
     namespace quavono {

        public interface ICellBoundsListener {
            void Start(Cell aCell, AtomDimension aDimension);
            void Change(Cell aCell, AtomDimension aDimension, int aDelta);
            void End(Cell aCell, AtomDimension aDimension);
            void Cancel(Cell aCell, AtomDimension aDimension);
            void Zap(Cell aCell, AtomDimension aDimension, int aDelta);
            Cell Cell { get; }
            AtomDimension Dimension { get; }
        }
    }
