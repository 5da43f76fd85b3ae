/*
 * Declares the event delegate signatures and small enumerations that the quavono controls share.
 * They cover accelerators, child and hot-control changes, auto-size, bounds, cells, the colonnade
 * list, colors, dividers, drag cycles and drop-downs. Nothing here holds state or runs code; the
 * types only fix the parameter shapes that the raising code and its handlers must agree on. Many
 * change notifications come as Before/After pairs or pass both the new and the old value, so a
 * handler can compare them without keeping its own copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Runtime.Serialization.Formatters.Soap;

namespace quavono {
	/// <summary>
	/// Each of the three accelerator delegates passes the Accelerator involved as its only
	/// argument.
	/// </summary>
	public delegate void AccelerateDelegate(Accelerator aAccelerator);
	public delegate void AcceleratorAddedDelegate(Accelerator aAccelerator);
	public delegate void AcceleratorRemovedDelegate(Accelerator aAccelerator);
	public delegate void AfterChildAddedDelegate(Control aChildControl);
	public delegate void AfterChildRemovedDelegate(Control aChildControl);
	/// <summary>
	/// The hot and the cold control arrive together, so one handler call can react to both.
	/// </summary>
	public delegate void AfterHotControlChangedDelegate(Control aHotControl, Control aColdControl);
	public delegate void AfterMenuItemSelectedDelegate(MenuItem aMenuItem);
	/// <summary>
	/// Enum members with no explicit value number from zero in declaration order, here
	/// GuidingDividerBased = 0 and ParentDividerBased = 1, so reordering them changes any number
	/// that was stored or cast.
	/// </summary>
	public enum ArrowGuideCalculation {
		GuidingDividerBased,
		ParentDividerBased,
	}
	public delegate void ArrowKeyNavigatorNextDelegate();
	public delegate void ArrowKeyNavigatorPreviousDelegate();
	/// <summary>
	/// Members number 0 to 5 in the order shown, Left = 0 through Width = 5. CellDeflatedDelegate
	/// and CellInflatedDelegate pass one of them along with the Cell.
	/// </summary>
	public enum AtomDimension {
		Left,
		Top,
		Right,
		Bottom,
		Height,
		Width,
	}
	public delegate void AutoScrollDelegate();
	public delegate void AutoSizeAutoHeightChangedDelegate(AutoSize aAutoSize, bool aNewValue, bool aOldValue);
	public delegate void AutoSizeAutoWidthChangedDelegate(AutoSize aAutoSize, bool aNewValue, bool aOldValue);
	public delegate void AutoSizeChangedDelegate(AutoSize aAutoSize);
	public delegate void AutoSizeMinimumHeightChangedDelegate(AutoSize aAutoSize, int aNewValue, int aOldValue);
	public delegate void AutoSizeMinimumWidthChangedDelegate(AutoSize aAutoSize, int aNewValue, int aOldValue);
	public delegate void BeforeChildAddedDelegate(Control aChildControl);
	public delegate void BeforeChildRemovedDelegate(Control aChildControl);
	public delegate void BeforeHotControlChangedDelegate(Control aHotControl, Control aColdControl);
	public delegate void BeforeMenuItemSelectedDelegate(MenuItem aMenuItem);
	public delegate void BooleanStateCounterValueChangedDelegate(bool aNewValue, bool aOldValue);
	/// <summary>
	/// Each Bounds location and size delegate carries the new value, the old value and a third
	/// value of the same type named as a delta.
	/// </summary>
	public delegate void BoundsAfterLocationChangedDelegate(Bounds aBounds, Point aNewLocation, Point aOldLocation, Point aDelta);
	public delegate void BoundsAfterSizeChangedDelegate(Bounds aBounds, Size aNewSize, Size aOldSize, Size aDelta);
	public delegate void BoundsBeforeLocationChangedDelegate(Bounds aBounds, Point aNewLocation, Point aOldLocation, Point aDelta);
	public delegate void BoundsBeforeSizeChangedDelegate(Bounds aBounds, Size aNewSize, Size aOldSize, Size aDelta);
	public delegate void BoundsChangedDelegate(Bounds aBounds);
	public delegate void CacheModeEndedDelegate();
	public delegate void CallbackInstructionDelegate();
	public delegate void CellDeflatedDelegate(Cell aCell, AtomDimension aAtomDimension);
	public delegate void CellDividedDelegate(Cell aCell, Cell aNewCell);
	public delegate void CellInflatedDelegate(Cell aCell, AtomDimension aAtomDimension);
	/// <summary>
	/// Declared in ascending order of the fraction each name spells out, so the values 0 to 4 rise
	/// with it.
	/// </summary>
	public enum CellPercentage {
		OneQuarter,
		OneThird,
		OneHalf,
		TwoThirds,
		ThreeQuarters,
	}
	public enum CellSide {
		Left,
		Right,
		Top,
		Bottom,
	}
	public delegate void ChangeSensorChangedDelegate();
	public delegate void ClickDelegate(Control aControl);
	public delegate void ColonnadeBeforeRowsClearedDelegate();
	/// <summary>
	/// The ref parameter lets a handler replace the selected object, and the invoking code reads
	/// the replaced value after the call returns.
	/// </summary>
	public delegate void ColonnadeBeforeSelectedDataChangedDelegate(ref object aSelectedData);
	public delegate void ColonnadeChangedDelegate();
	public delegate void ColonnadeComparerChangedDelegate();
	public delegate void ColonnadeFormatChangedDelegate();
	public delegate void ColonnadeMainRowChangedDelegate(ListBoxRow aNewMainRow, ListBoxRow aOldMainRow);
	public delegate void ColonnadeRowAddedDelegate(ListBoxRow aListBoxRow);
	public delegate void ColonnadeRowInsertedDelegate(int aRowIndex, ListBoxRow aListBoxRow);
	public delegate void ColonnadeRowRemovedDelegate(ListBoxRow aListBoxRow);
	public delegate void ColonnadeRowsAddedDelegate(ListBoxRowCollection aRows);
	public delegate void ColonnadeRowsClearedDelegate();
	public delegate void ColonnadeRowsInsertedDelegate(int aRowIndex, ListBoxRowCollection aRows);
	public delegate void ColonnadeRowsRemovedDelegate(ListBoxRowCollection aRows);
	public delegate void ColonnadeValueChangedDelegate(ListBoxRow aListBoxRow);
	public delegate void ColonnadeValuesChangedDelegate(ListBoxRowCollection aRows);
	public delegate void ColorModelChangedDelegate(Color aNewColor);
	public delegate void ColorPickerColorSelectedDelegate();
	public delegate void ColorSwatchSelectedDelegate(ColorSwatch aColorSwatch);
	public delegate void ColorizerAfterColorsChangedDelegate();
	public delegate void ColorizerBeforeColorsChangedDelegate();
	public delegate void ColorsShowChangedDelegate(bool aNewShowBorder, bool aOldShowBorder);
	public delegate void ColumnWidthChangeCompleteDelegate(MatrixColumn aMatrixColumn);
	public delegate void ColumnWidthChangeStartDelegate();
	public delegate void CompleteDelegate();
	public delegate void ControlAfterFormChangedDelegate(Control aControl, Form aNewForm, Form aOldForm);
	public delegate void ControlAfterParentChangedDelegate(Control aControl, Control aNewParent, Control aOldParent);
	public delegate void ControlBeforeFormChangedDelegate(Control aControl, Form aNewForm, Form aOldForm);
	public delegate void ControlBeforeParentChangedDelegate(Control aControl, Control aNewParent, Control aOldParent);
	public delegate void ControlChangedDelegate(Control aControl);
	public delegate void ControlColorsChangedDelegate();
	public delegate void ControlEnabledChangedDelegate(Control aControl, bool aNewValue, bool aOldValue);
	public delegate void ControlHotChangedDelegate(Control aControl, bool aNewHot, bool aOldHot);
	public delegate void ControlPoolAddedDelegate(Control aControl);
	public delegate void ControlPoolRemovedDelegate(Control aControl);
	public delegate void ControlVisibleChangedDelegate(Control aControl, bool aNewValue, bool aOldValue);
	/// <summary>
	/// The IDragTunnel is passed by ref, so a handler can assign the tunnel instance that the
	/// caller then receives.
	/// </summary>
	public delegate void CreateDragTunnelDelegate(Control aHandler, ref IDragTunnel aIDragTunnel);
	public delegate void CustomColorAddedDelegate(Color aColor, int aIndex);
	/// <summary>
	/// Right = 0, Left = 1, Up = 2 and Down = 3. This order differs from CellSide, where Left = 0
	/// and Right = 1, so converting between the two by number would pair the wrong sides.
	/// </summary>
	public enum Direction {
		Right,
		Left,
		Up,
		Down,
	}
	public enum DividerID {
		StandardToolbar,
		LowProfileToolbox,
		HighProfileToolbox,
		Outline,
		OutlineUpDown,
		DiaconLeftRight,
		DataMine,
		DataMineUpDown,
	}
	public enum DividerOrientation 
	{
		Vertical,
		Horizontal,
	}
	/// <summary>
	/// Default is an alias for Expanded, so both share value 0. That is also the value that
	/// default(DividerState) and an unassigned field hold.
	/// </summary>
	[Serializable]
	public enum DividerState {
		Expanded, Collapsed, Default = Expanded
	}
	public delegate void DoubleClickDelegate(Control aControl);
	public delegate void DragCycleCancelDelegate();
	/// <summary>
	/// Passes only a Point delta, not an absolute position.
	/// </summary>
	public delegate void DragCycleDragDelegate(Point aDelta);
	public delegate void DragCycleEndDelegate();
	public delegate void DragCycleStartDelegate();
	/// <summary>
	/// [Flags] makes the members bit values: Horizontal = 1, Vertical = 2 and Both = 3. Test one
	/// axis with (flags &amp; DragFlags.Horizontal) != 0 rather than with equality, because Both
	/// would fail an equality check against Horizontal.
	/// </summary>
	[Flags]
	public enum DragFlags {
		None = 0,
		Horizontal = 1,
		Vertical = 2,
		Both = Horizontal | Vertical,
	}
	public delegate void DropDownButtonClickDelegate(DropDownButton aDropDownButton);
	public delegate void DropDownListSelectedDelegate(DropDownList aDropDownList);
	public delegate void DropDownListSelectionChangedDelegate(DropDownList aDropDownList);
	public delegate void EditOffsetChangedDelegate();
}
