/*
 * Splits a rectangular layout cell into two adjacent cells and keeps a graph of binders recording
 * which edge of each cell touches which edge of a neighbour. Each Divide overload first rejects
 * cell types that do not fit that overload. It then creates the new cell by reflection, copies
 * this cell's bounds into it and sizes it on the axis chosen by the CellSide. Next it shrinks and
 * moves this cell, and moves this cell's binders on that side to the new cell. Finally it binds
 * the two cells to each other and raises Divided. Binders always come in mirrored pairs, one held
 * by each of the two cells.
 */
namespace quavono
{
	using System;
	using System.Windows.Forms;


	public class Cell : Control 
	{
		private WidthHardness _WidthHardness;
		private HeightHardness _HeightHardness;

		/// <summary>
		/// Every binder here has this cell as its near cell. TransferBinders expects each one to
		/// have a mirror binder in its far cell's collection that points back at this cell.
		/// </summary>
		private CellBinderCollection _CellBinders;


		private CellBoundsModel _CellBoundsModel;

		private string _Name;

		/// <summary>
		/// The four delegate fields hold the subscribers added through the event accessors below.
		/// Null means nobody subscribed, and the matching Trigger method then does nothing.
		/// </summary>
		private CellDividedDelegate _DividedDelegate;

		private CellDeflatedDelegate _DeflatedDelegate;

		private CellInflatedDelegate _BeforeInflatedDelegate;

		private CellInflatedDelegate _AfterInflatedDelegate;

		/// <summary>
		/// Maps an edge or extent to the axis it lies on. Top, Bottom and Height answer with height
		/// softness, and Left, Right and Width answer with width softness. Any other dimension
		/// throws.
		/// </summary>
		static public bool IsSoftCell(Cell aCell, AtomDimension aDimension)
		{
			switch (aDimension)
			{
				case AtomDimension.Top            :
				case AtomDimension.Bottom         :
				case AtomDimension.Height         : return aCell.SoftHeight;

				case AtomDimension.Left           :
				case AtomDimension.Right          :
				case AtomDimension.Width          : return aCell.SoftWidth;

				default                           : throw new System.Exception(typeof(Cell).FullName + string.Format(".IsSoftCell(): AtomDimension {0} not supported.", aDimension));
			}
		}
		
		/// <summary>
		/// Starts soft on both axes with no binders. The Divide overloads create cells through this
		/// one-string constructor signature, so cell subclasses need one.
		/// </summary>
		public Cell(string aName)
		{
			_Name = aName;
			_CellBinders = new CellBinderCollection();
			_HeightHardness = HeightHardness.Soft;
			_WidthHardness = WidthHardness.Soft;
		}

		public Cell(string aName, WidthHardness aWidthHardness, HeightHardness aHeightHardness) : this(aName)
		{
			_WidthHardness = aWidthHardness;
			_HeightHardness = aHeightHardness;
		}

		public virtual void Initialize()
		{

		}

		/// <summary>
		/// The side picks the axis. Top or Bottom sets only the height, and Left or Right sets only
		/// the width. The other extent stays as copied from this cell.
		/// </summary>
		private void InitializeSize(Cell aNewCell, CellSide aCellSide, int aHardValue)
		{
			switch (aCellSide)
			{
				case CellSide.Top       :
				case CellSide.Bottom    : aNewCell.Bounds.Height = aHardValue; break;

				case CellSide.Left      :
				case CellSide.Right     : aNewCell.Bounds.Width = aHardValue; break;

				default                 : throw new System.Exception(this.GetType().FullName + string.Format(".InitializeSize(): CellSide {0} not supported.", aCellSide));
			}
		}

		/// <summary>
		/// The percentage is taken of this cell's size before AdjustPositionAndSize shrinks it. For
		/// example, OneHalf of a 100-high cell gives the new cell 50.
		/// </summary>
		private void InitializeSize(Cell aNewCell, CellSide aCellSide, CellPercentage aPercentage)
		{
			switch (aCellSide)
			{
				case CellSide.Top       :
				case CellSide.Bottom    : aNewCell.Bounds.Height = CalculatePercentage(Bounds.Height, aPercentage); break;

				case CellSide.Left      :
				case CellSide.Right     : aNewCell.Bounds.Width = CalculatePercentage(Bounds.Width, aPercentage); break;

				default                 : throw new System.Exception(this.GetType().FullName + string.Format(".InitializeSize(): CellSide {0} not supported.", aCellSide));
			}
		}

		/// <summary>
		/// Sets hardness only on the axis being divided. The other axis keeps whatever the new
		/// cell's constructor gave it.
		/// </summary>
		private void InitializeHardness(Cell aNewCell, CellSide aCellSide, WidthHardness aWidthHardness, HeightHardness aHeightHardness)
		{
			switch (aCellSide)
			{
				case CellSide.Top       :
				case CellSide.Bottom    : aNewCell.SetHeightHardness(aHeightHardness); break;

				case CellSide.Left      :
				case CellSide.Right     : aNewCell.SetWidthHardness(aWidthHardness); break;

				default                 : throw new System.Exception(this.GetType().FullName + string.Format(".InitializeHardness(): CellSide {0} not supported.", aCellSide));
			}
		}

		/// <summary>
		/// Carves the new cell's extent out of this cell. Example for Top: this cell spans 0 to 100
		/// and the new cell, copied from it, is 30 high. This cell's top moves to the new cell's
		/// bottom and its height drops to 70. Left and Right do the same horizontally.
		/// </summary>
		private void AdjustPositionAndSize(CellSide aCellSide, Cell aNewCell)
		{
			switch (aCellSide)
			{
				case CellSide.Top    :      
					Bounds.Top = aNewCell.Bounds.Bottom;
					Bounds.Height = Bounds.Height - aNewCell.Bounds.Height;
					break;

				// Here the order matters. This cell shrinks first, so the new cell's top lands on
				// this cell's reduced bottom edge rather than the original one.
				case CellSide.Bottom : 
					Bounds.Height = Bounds.Height - aNewCell.Bounds.Height;
					aNewCell.Bounds.Top = Bounds.Bottom;
					break;

				case CellSide.Left   : 
					Bounds.Left = aNewCell.Bounds.Right;
					Bounds.Width = Bounds.Width - aNewCell.Bounds.Width;
					break;

				case CellSide.Right  :
					Bounds.Width = Bounds.Width - aNewCell.Bounds.Width;
					aNewCell.Bounds.Left = Bounds.Right;
					break;

				default              : throw new System.Exception(this.GetType().FullName + string.Format(".AdjustPositionAndSize(): CellSide {0} not supported.", aCellSide));
			}
		}

		/// <summary>
		/// Rounds up, so a fraction is never truncated away. For example, OneThird of 100 is 33.3,
		/// which gives 34, and TwoThirds of 100 is 66.6, which gives 67. The two shares can
		/// therefore add up to more than the whole. An unknown value throws.
		/// </summary>
		private int CalculatePercentage(int aValue, CellPercentage aPercentage)
		{
			switch (aPercentage)
			{
				case CellPercentage.OneQuarter   : return (int) System.Math.Ceiling(aValue * .25f);
				case CellPercentage.OneThird     : return (int) System.Math.Ceiling(aValue * .333f);
				case CellPercentage.OneHalf      : return (int) System.Math.Ceiling(aValue * .5f);
				case CellPercentage.TwoThirds    : return (int) System.Math.Ceiling(aValue * .666f);
				case CellPercentage.ThreeQuarters: return (int) System.Math.Ceiling(aValue * .75f);

				default                          : throw new System.Exception(this.GetType().FullName + string.Format(".CalculatePercentage(): CellPercentage {0} not supported.", aPercentage));
			}
		}

		/// <summary>
		/// Returns the edge opposite the given side: the edge of the new cell that faces this cell
		/// after a split.
		/// </summary>
		private AtomDimension CellSideToFarDimension(CellSide aCellSide)
		{
			switch (aCellSide)
			{
				case CellSide.Top       : return AtomDimension.Bottom;
				case CellSide.Bottom    : return AtomDimension.Top;
				case CellSide.Left      : return AtomDimension.Right;
				case CellSide.Right     : return AtomDimension.Left;

				default                 : throw new System.Exception(this.GetType().FullName + string.Format(".CellSideToFarDimension(): CellSide {0} not supported.", aCellSide));
			}
		}

		private AtomDimension CellSideToDimension(CellSide aCellSide)
		{
			switch (aCellSide)
			{
				case CellSide.Top       : return AtomDimension.Top;
				case CellSide.Bottom    : return AtomDimension.Bottom;
				case CellSide.Left      : return AtomDimension.Left;
				case CellSide.Right     : return AtomDimension.Right;

				default                 : throw new System.Exception(this.GetType().FullName + string.Format(".CellSideToDimension(): CellSide {0} not supported.", aCellSide));
			}
		}

		/// <summary>
		/// For Top, cell 1 gets a binder from its Top to cell 2's Bottom, and cell 2 gets the
		/// reverse binder from its Bottom to cell 1's Top. This keeps the pairing rule that every
		/// binder has a mirror.
		/// </summary>
		private void CreateMirroredBinders(CellSide aCell1Side, Cell aCell1, Cell aCell2)
		{
			AtomDimension nearDimension = CellSideToDimension(aCell1Side);
			AtomDimension farDimension = CellSideToFarDimension(aCell1Side);
			
			aCell1._CellBinders.Add(new CellBinder(aCell1, nearDimension, aCell2, farDimension));
			aCell2._CellBinders.Add(new CellBinder(aCell2, farDimension, aCell1, nearDimension));
		}

		/// <summary>
		/// Hands this cell's outer neighbours on the divided side over to the new cell, which now
		/// sits between them and this cell. It also gives the new cell the same side neighbours
		/// that this cell has.
		/// </summary>
		private void TransferBinders(CellSide aCellSide, Cell aNewCell)
		{
			AtomDimension nearDimension = CellSideToDimension(aCellSide);
			AtomDimension farDimension = CellSideToFarDimension(aCellSide);


			// Transfer all the binders on the appropiate (for a CellSide) atom dimension to the new cell
			CellBinderCollection binders = GetBinders(nearDimension);
			foreach (CellBinder binder in binders)
			{
				// Remove the binder from the old cell
				_CellBinders.Remove(binder);
				
				// Update the near cell of the binder to the new cell...
				binder.SetNearCell(aNewCell, nearDimension);
				// ...and add it to the new cell
				aNewCell._CellBinders.Add(binder);

				// Next, we have to find the mirror binder and update its far cell
				Cell farCell = binder.FarCell;
				// The lookup finds the first far-cell binder whose far cell is this cell. If the
				// neighbour has several binders pointing back here, the first one is retargeted.
				CellBinder mirrorBinder = farCell._CellBinders.Find(this);
				
				mirrorBinder.SetFarCell(aNewCell, nearDimension);

				// Binder transfer complete
			}
			

			// Bind the new cell to the cells on the adjacent sides
			CellBinderCollection sideBinders = GetSideBinders(nearDimension);
			foreach (CellBinder sideBinder in sideBinders)
			{
				sideBinder.FarCell._CellBinders.Add(new CellBinder(sideBinder.FarCell, sideBinder.FarAtom.Dimension, aNewCell, sideBinder.NearAtom.Dimension));
				aNewCell._CellBinders.Add(new CellBinder(aNewCell, sideBinder.NearAtom.Dimension, sideBinder.FarCell, sideBinder.FarAtom.Dimension));
			}
			// Side atoms handled
		}

		/// <summary>
		/// Returns the binders on the two edges perpendicular to the given one: Left and Right for
		/// Top or Bottom, and Top and Bottom for Left or Right. The switch throws for Width, Height
		/// or any other dimension, but only once there is at least one binder to loop over.
		/// </summary>
		private CellBinderCollection GetSideBinders(AtomDimension aNearDimension)
		{
			CellBinderCollection retVal = new CellBinderCollection();
			foreach (CellBinder binder in _CellBinders)
			{
				switch (aNearDimension)
				{
					case AtomDimension.Top    :
					case AtomDimension.Bottom : if (binder.NearAtom.Dimension == AtomDimension.Left || binder.NearAtom.Dimension == AtomDimension.Right) retVal.Add(binder); break;

					case AtomDimension.Left   :
					case AtomDimension.Right  : if (binder.NearAtom.Dimension == AtomDimension.Top || binder.NearAtom.Dimension == AtomDimension.Bottom) retVal.Add(binder); break;

					default                   : throw new System.Exception(this.GetType().FullName + string.Format(".GetSideBinders(): AtomDimension {0} not supported.", aNearDimension));
				}
			}
			return retVal;
		}

		private void CreateBinderHints()
		{

		}

		// Makes the cell hard in width, as needed.
		protected void SetWidthHardness(WidthHardness aWidthHardness)
		{
			_WidthHardness = aWidthHardness;
		}

		// Makes the cell hard in height, as needed.
		protected void SetHeightHardness(HeightHardness aHeightHardness)
		{
			_HeightHardness = aHeightHardness;
		}

		// Divides this cell's width or height and then returns the new cell.  
		public Cell Divide(string aName, System.Type aCellType, CellSide aCellSide, int aHardValue)
		{
			Cell newCell;

			// IsSubclassOf is false for the type itself, so only types derived from Divider or
			// TwoWayDivider are rejected. Those go through the three-argument overload.
			if (aCellType.IsSubclassOf(typeof(Divider)) || aCellType.IsSubclassOf(typeof(TwoWayDivider)))
				throw new System.Exception(this.GetType().FullName + string.Format(".Divide(): {0} cannot be a subclass of {1} or {2}", aCellType.Name, typeof(Divider).Name, typeof(TwoWayDivider).Name));

			object[] parameters = new object[] { aName };

			// The type must have a public constructor taking one string, or Activator throws.
			newCell = (Cell) System.Activator.CreateInstance(aCellType, parameters);

			newCell.Bounds.AsRectangle = Bounds.AsRectangle;

			// The divided axis becomes hard. For example, splitting off the Left side fixes the
			// new cell's width at aHardValue.
			InitializeHardness(newCell, aCellSide, WidthHardness.Hard, HeightHardness.Hard);
			InitializeSize(newCell, aCellSide, aHardValue);
			// The new cell must already have its size, because AdjustPositionAndSize subtracts
			// that size from this cell.
			AdjustPositionAndSize(aCellSide, newCell);
			
			// Transfer runs before the mirrored binders are created. Otherwise the new binder on
			// this cell's near edge would be moved to the new cell along with the outer ones.
			TransferBinders(aCellSide, newCell);
			CreateMirroredBinders(aCellSide, this, newCell);

			// Raised only after bounds and binders are consistent, so handlers see the finished
			// split with this cell as the first argument.
			TriggerDivided(this, newCell);

			return newCell;
		}

		// Divides this cell's width or height and then returns the new cell.  
		public Cell Divide(string aName, System.Type aCellType, CellSide aCellSide, int aHardValue, WidthHardness aWidthHardness, HeightHardness aHeightHardness)
		{
			Cell newCell;

			if (aCellType.IsSubclassOf(typeof(Divider)) || aCellType.IsSubclassOf(typeof(TwoWayDivider)))
				throw new System.Exception(this.GetType().FullName + string.Format(".Divide(): {0} cannot be a subclass of {1} or {2}", aCellType.Name, typeof(Divider).Name, typeof(TwoWayDivider).Name));

			object[] parameters = new object[] { aName };

			newCell = (Cell) System.Activator.CreateInstance(aCellType, parameters);

			newCell.Bounds.AsRectangle = Bounds.AsRectangle;
			// Both axes take the caller's hardness here, instead of only the divided axis being
			// set to hard.
			newCell.SetWidthHardness(aWidthHardness);
			newCell.SetHeightHardness(aHeightHardness);

			InitializeSize(newCell, aCellSide, aHardValue);
			AdjustPositionAndSize(aCellSide, newCell);
			
			TransferBinders(aCellSide, newCell);
			CreateMirroredBinders(aCellSide, this, newCell);

			TriggerDivided(this, newCell);

			return newCell;
		}

		// Divides this cell's width or height and then returns the new cell.  
		public Cell Divide(string aName, System.Type aCellType, CellSide aCellSide, CellPercentage aCellPercentage)
		{
			Cell newCell;

			if (aCellType.IsSubclassOf(typeof(Divider)) || aCellType.IsSubclassOf(typeof(TwoWayDivider)))
				throw new System.Exception(this.GetType().FullName + string.Format(".Divide(): {0} cannot be a subclass of {1} or {2}", aCellType.Name, typeof(Divider).Name, typeof(TwoWayDivider).Name));

			object[] parameters = new object[] { aName };

			newCell = (Cell) System.Activator.CreateInstance(aCellType, parameters);

			newCell.Bounds.AsRectangle = Bounds.AsRectangle;

			InitializeHardness(newCell, aCellSide, WidthHardness.Hard, HeightHardness.Hard);
			InitializeSize(newCell, aCellSide, aCellPercentage);
			AdjustPositionAndSize(aCellSide, newCell);
			
			TransferBinders(aCellSide, newCell);
			CreateMirroredBinders(aCellSide, this, newCell);

			TriggerDivided(this, newCell);

			return newCell;
		}

		// Divides this cell's width or height and then returns the new cell.  
		public Cell Divide(string aName, System.Type aCellType, CellSide aCellSide, CellPercentage aCellPercentage, WidthHardness aWidthHardness, HeightHardness aHeightHardness)
		{
			Cell newCell;

			if (aCellType.IsSubclassOf(typeof(Divider)) || aCellType.IsSubclassOf(typeof(TwoWayDivider)))
				throw new System.Exception(this.GetType().FullName + string.Format(".Divide(): {0} cannot be a subclass of {1} or {2}", aCellType.Name, typeof(Divider).Name, typeof(TwoWayDivider).Name));

			object[] parameters = new object[] { aName };

			newCell = (Cell) System.Activator.CreateInstance(aCellType, parameters);

			newCell.Bounds.AsRectangle = Bounds.AsRectangle;
			newCell.SetWidthHardness(aWidthHardness);
			newCell.SetHeightHardness(aHeightHardness);
			InitializeSize(newCell, aCellSide, aCellPercentage);
			AdjustPositionAndSize(aCellSide, newCell);
			
			TransferBinders(aCellSide, newCell);
			CreateMirroredBinders(aCellSide, this, newCell);

			TriggerDivided(this, newCell);

			return newCell;
		}

		/// <summary>
		/// Only derived divider types are accepted, and each sizes itself. A Divider is constructed
		/// with the name and the side, while a TwoWayDivider gets only the name. This cell's
		/// hardness is left untouched.
		/// </summary>
		public Cell Divide(string aName, System.Type aCellType, CellSide aCellSide)
		{
			if (!aCellType.IsSubclassOf(typeof(Divider)) && !aCellType.IsSubclassOf(typeof(TwoWayDivider)))
				throw new System.Exception(this.GetType().FullName + string.Format(".Divide(): {0} is not a subclass of {1} or {2}", aCellType.Name, typeof(Divider).Name, typeof(TwoWayDivider).Name));


			Divider tempDivider;
			TwoWayDivider tempTwoWayDivider;



			Cell newCell = null;

			if (aCellType.IsSubclassOf(typeof(Divider)))
			{
				object[] parms = new object[] { aName, aCellSide };
				tempDivider = (Divider) System.Activator.CreateInstance(aCellType, parms);
				tempDivider.Bounds.AsRectangle = Bounds.AsRectangle;
				// The divider's size comes from its own InitializeSize, applied after it has
				// copied this cell's bounds.
				tempDivider.InitializeSize();
				newCell = tempDivider;
			}
			else if (aCellType.IsSubclassOf(typeof(TwoWayDivider)))
			{
				object[] parms = new object[] { aName };
				tempTwoWayDivider = (TwoWayDivider) System.Activator.CreateInstance(aCellType, parms);
				tempTwoWayDivider.Bounds.AsRectangle = Bounds.AsRectangle;
				tempTwoWayDivider.InitializeSize();
				newCell = tempTwoWayDivider;
			}
			// From here the steps match the other overloads: shrink this cell, move the binders,
			// mirror them, then raise Divided.
			AdjustPositionAndSize(aCellSide, newCell);
			
			TransferBinders(aCellSide, newCell);
			CreateMirroredBinders(aCellSide, this, newCell);

			TriggerDivided(this, newCell);

			return newCell;
		}
		
		/// <summary>
		/// Builds a new collection of the binders whose near edge matches the given dimension. The
		/// result is empty if there are none, and callers may change this cell's binders while
		/// looping over it.
		/// </summary>
		public CellBinderCollection GetBinders(AtomDimension aNearDimension)
		{
			CellBinderCollection retVal = new CellBinderCollection();
			foreach (CellBinder binder in _CellBinders)
			{
				if (binder.NearAtom.Dimension == aNearDimension)
					retVal.Add(binder);
			}
			return retVal;
		}

		#region Properties

		/// <summary>
		/// Returns the live collection, so changes made through it alter this cell's binder graph
		/// directly.
		/// </summary>
		public CellBinderCollection CellBinders
		{
			get {return _CellBinders;}
		}

		public CellBoundsModel CellBoundsModel
		{
			get {return _CellBoundsModel;}
			set {_CellBoundsModel = value;}
		}

		public string Name
		{
			get {return _Name;}
			set {_Name = value;}
		}

		/// <summary>
		/// Each Hard and Soft flag compares the stored enum to one value, so both flags are false
		/// for any enum value other than Hard or Soft.
		/// </summary>
		public bool HardHeight
		{
			get {return _HeightHardness == quavono.HeightHardness.Hard;}
		}

		public bool HardWidth
		{
			get {return _WidthHardness == quavono.WidthHardness.Hard;}
		}

		public bool SoftHeight
		{
			get {return _HeightHardness == quavono.HeightHardness.Soft;}
		}

		public bool SoftWidth
		{
			get {return _WidthHardness == quavono.WidthHardness.Soft;}
		}

		public HeightHardness HeightHardness
		{
			get {return _HeightHardness;}
		}

		public WidthHardness WidthHardness
		{
			get {return _WidthHardness;}
		}
		#endregion


		#region Events

		/// <summary>
		/// Passes this cell and the newly created cell to every subscriber.
		/// </summary>
		private void TriggerDivided(Cell aCell, Cell aNewCell)
		{
			if (_DividedDelegate != null)
			{
				_DividedDelegate(aCell, aNewCell);
			}
		}
		public event CellDividedDelegate Divided
		{
			add {_DividedDelegate = (CellDividedDelegate) Delegator.Add(_DividedDelegate, value);}
			remove {_DividedDelegate = (CellDividedDelegate) Delegator.Remove(_DividedDelegate, value);}
		}

		/// <summary>
		/// These triggers are public, so other objects raise Deflated and Inflated on the cell.
		/// None of the code here calls them itself.
		/// </summary>
		public void TriggerDeflated(AtomDimension aDimension)
		{
			if (_DeflatedDelegate != null)
			{
				_DeflatedDelegate(this, aDimension);
			}
		}
		public event CellDeflatedDelegate Deflated
		{
			add {_DeflatedDelegate = (CellDeflatedDelegate) Delegator.Add(_DeflatedDelegate, value);}
			remove {_DeflatedDelegate = (CellDeflatedDelegate) Delegator.Remove(_DeflatedDelegate, value);}
		}

		public void TriggerBeforeInflated(AtomDimension aAtomDimension)
		{
			if (_BeforeInflatedDelegate != null)
			{
				_BeforeInflatedDelegate(this, aAtomDimension);
			}
		}
		public event CellInflatedDelegate BeforeInflated
		{
			add {_BeforeInflatedDelegate = (CellInflatedDelegate) Delegator.Add(_BeforeInflatedDelegate, value);}
			remove {_BeforeInflatedDelegate = (CellInflatedDelegate) Delegator.Remove(_BeforeInflatedDelegate, value);}
		}

		public void TriggerAfterInflated(AtomDimension aAtomDimension)
		{
			if (_AfterInflatedDelegate != null)
			{
				_AfterInflatedDelegate(this, aAtomDimension);
			}
		}
		public event CellInflatedDelegate AfterInflated
		{
			add {_AfterInflatedDelegate = (CellInflatedDelegate) Delegator.Add(_AfterInflatedDelegate, value);}
			remove {_AfterInflatedDelegate = (CellInflatedDelegate) Delegator.Remove(_AfterInflatedDelegate, value);}
		}
		#endregion

	}
}
