/*
 * Delivers squeeze-progress callbacks for a positive back cell strand. The stub gives each
 * callback a virtual method that does nothing. The factory overrides every one of them to pass the
 * same arguments on to an optional target held in a single field. With no target set, each
 * callback is dropped, so callers can invoke the factory without checking anything first.
 */
namespace quavono
{
	/// <summary>
	/// Every method here returns without effect, so a subclass overrides only the callbacks it
	/// needs.
	/// </summary>
	public class PositiveBackCellStrandEventFactoryStub
	{
		// fields -----------------------------------------------------------

		// constructors -----------------------------------------------------

		// properties -------------------------------------------------------

		// methods ----------------------------------------------------------
		public virtual void SqueezeStart( PositiveBackCellStrand aStrand
			, int aSequenceNumber
			, PositiveAtomSizerCollection aSizers
			, PositiveAtomShifterCollection aShifters
			)
		{
		}

		/// <summary>
		/// Carries the strand, the squeeze sequence number and the delta, but no sizer or shifter.
		/// </summary>
		public virtual void DetermineDirection( PositiveBackCellStrand aStrand
			, int aSequenceNumber
			, int aDelta
			)
		{
		}

		public virtual void SqueezeActiveSizer( PositiveBackCellStrand aStrand
			, int aSequenceNumber
			, int aDelta
			, PositiveAtomSizer aActiveSizer
			)
		{
		}

		public virtual void SqueezeActiveShifter( PositiveBackCellStrand aStrand
			, int aSequenceNumber
			, int aDelta
			, PositiveAtomShifter aShifter
			)
		{
		}

		/// <summary>
		/// Unlike the squeeze callbacks, the selection callbacks carry no sequence number or delta,
		/// only the strand and the chosen sizer or shifter.
		/// </summary>
		public virtual void SelectActiveSizer( PositiveBackCellStrand aStrand
			, PositiveAtomSizer aActiveSizer
			)
		{
		}

		public virtual void SelectActiveShifter( PositiveBackCellStrand aStrand
			, PositiveAtomShifter aShifter
			)
		{
		}

		/// <summary>
		/// Takes the same arguments as SqueezeStart, so a handler gets the sizer and shifter
		/// collections at both ends of a squeeze.
		/// </summary>
		public virtual void SqueezeEnd( PositiveBackCellStrand aStrand
			, int aSequenceNumber
			, PositiveAtomSizerCollection aSizers
			, PositiveAtomShifterCollection aShifters
			)
		{
		}
	}

	/// <summary>
	/// Implements the interface by replacing the stub's empty bodies with forwarders, so it can
	/// stand wherever the interface is expected and relay to another implementation.
	/// </summary>
	public class PositiveBackCellStrandEventFactory
		: PositiveBackCellStrandEventFactoryStub
		, IPositiveBackCellStrandEventFactory
	{
		// fields -----------------------------------------------------------
		private IPositiveBackCellStrandEventFactory _IPositiveBackCellStrandEventFactory = null;

		// constructors -----------------------------------------------------

		// properties -------------------------------------------------------
		public IPositiveBackCellStrandEventFactory IPositiveBackCellStrandEventFactory
		{
			// Returns null until a target is assigned.
			get
			{
				return _IPositiveBackCellStrandEventFactory;
			}

			// Assigning null turns forwarding off, and a new target receives the next callback
			// made.
			set
			{
				_IPositiveBackCellStrandEventFactory = value;
			}
		}

		// methods ----------------------------------------------------------
		public override void SqueezeStart( PositiveBackCellStrand aStrand
			, int aSequenceNumber
			, PositiveAtomSizerCollection aSizers
			, PositiveAtomShifterCollection aShifters
			)
		{
			// The null check makes forwarding optional. Arguments pass through unchanged, and
			// nothing is raised when no target is set.
			if (_IPositiveBackCellStrandEventFactory != null)
			{
				_IPositiveBackCellStrandEventFactory.SqueezeStart(aStrand, aSequenceNumber, aSizers, aShifters);
			}
		}

		public override void DetermineDirection( PositiveBackCellStrand aStrand
			, int aSequenceNumber
			, int aDelta
			)
		{
			// Same null-guarded pass-through, with the delta passed as given.
			if (_IPositiveBackCellStrandEventFactory != null)
			{
				_IPositiveBackCellStrandEventFactory.DetermineDirection(aStrand, aSequenceNumber, aDelta);
			}
		}

		public override void SqueezeActiveSizer( PositiveBackCellStrand aStrand
			, int aSequenceNumber
			, int aDelta
			, PositiveAtomSizer aActiveSizer
			)
		{
			// The active sizer is forwarded as received, even if it is null.
			if (_IPositiveBackCellStrandEventFactory != null)
			{
				_IPositiveBackCellStrandEventFactory.SqueezeActiveSizer(aStrand, aSequenceNumber, aDelta, aActiveSizer);
			}
		}

		public override void SqueezeActiveShifter( PositiveBackCellStrand aStrand
			, int aSequenceNumber
			, int aDelta
			, PositiveAtomShifter aShifter
			)
		{
			if (_IPositiveBackCellStrandEventFactory != null)
			{
				_IPositiveBackCellStrandEventFactory.SqueezeActiveShifter(aStrand, aSequenceNumber, aDelta, aShifter);
			}
		}

		public override void SelectActiveSizer( PositiveBackCellStrand aStrand
			, PositiveAtomSizer aActiveSizer
			)
		{
			if (_IPositiveBackCellStrandEventFactory != null)
			{
				// Selection is forwarded only when a target exists, like the squeeze callbacks.
				_IPositiveBackCellStrandEventFactory.SelectActiveSizer(aStrand, aActiveSizer);
			}
		}

		public override void SelectActiveShifter( PositiveBackCellStrand aStrand
			, PositiveAtomShifter aShifter
			)
		{
			if (_IPositiveBackCellStrandEventFactory != null)
			{
				_IPositiveBackCellStrandEventFactory.SelectActiveShifter(aStrand, aShifter);
			}
		}

		public override void SqueezeEnd( PositiveBackCellStrand aStrand
			, int aSequenceNumber
			, PositiveAtomSizerCollection aSizers
			, PositiveAtomShifterCollection aShifters
			)
		{
			// The end callback follows the same rule, so with no target a whole squeeze produces
			// no calls at all.
			if (_IPositiveBackCellStrandEventFactory != null)
			{
				_IPositiveBackCellStrandEventFactory.SqueezeEnd(aStrand, aSequenceNumber, aSizers, aShifters);
			}
		}
	}
}
