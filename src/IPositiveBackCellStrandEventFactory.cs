        /*
         * Every method takes a PositiveBackCellStrand first, and all but the two Select methods
         * follow it with an int sequence number.
         */
        namespace quavono {
            public interface IPositiveBackCellStrandEventFactory {
                /// <summary>
                /// SqueezeStart and SqueezeEnd share one signature and receive the whole sizer and
                /// shifter collections rather than a single item.
                /// </summary>
                void SqueezeStart(PositiveBackCellStrand aStrand, int aSequenceNumber, PositiveAtomSizerCollection aSizers,
                                  PositiveAtomShifterCollection aShifters);

                /// <summary>
                /// Receives an int delta without any sizer or shifter.
                /// </summary>
                void DetermineDirection(PositiveBackCellStrand aStrand, int aSequenceNumber, int aDelta);

                /// <summary>
                /// Each of these carries an int delta plus the single sizer or shifter concerned.
                /// </summary>
                void SqueezeActiveSizer(PositiveBackCellStrand aStrand, int aSequenceNumber, int aDelta, PositiveAtomSizer aActiveSizer);
                void SqueezeActiveShifter(PositiveBackCellStrand aStrand, int aSequenceNumber, int aDelta, PositiveAtomShifter aShifter);

                /// <summary>
                /// The Select pair carries neither a sequence number nor a delta, only the strand
                /// and one item.
                /// </summary>
                void SelectActiveSizer(PositiveBackCellStrand aStrand, PositiveAtomSizer aActiveSizer);
                void SelectActiveShifter(PositiveBackCellStrand aStrand, PositiveAtomShifter aShifter);

                void SqueezeEnd(PositiveBackCellStrand aStrand, int aSequenceNumber, PositiveAtomSizerCollection aSizers,
                                PositiveAtomShifterCollection aShifters);
            }
        }
