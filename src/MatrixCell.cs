/*
 * A control for one cell of a list matrix: it holds a data object, an image and text, knows its
 * column and row, and passes input from the Clicker.Cycle events on to the matrix and to the row
 * selector. Colors and Font are read from the matrix reached through the assigned ListView, so
 * ListView must be set before those properties or the click handlers are used. Setting ListView
 * also caches the selection model's selector, which the mouse-down handlers call with this cell's
 * row.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{

#region Concrete Classes

public class MatrixCell : Control
{
	private object _Data;
	private ListView _ListView;
	private MatrixColumn _MatrixColumn;
	private MatrixRow _MatrixRow;
	private MatrixSelector _MatrixSelector;
	private Image _Image;
	private string _Text;
	private TextMetric _TextMetric;
	private Point _TextLocation;
	private Point _TranslateTransform;

	//--------------------------------------------------
	public MatrixCell()
	{
		_Text = string.Empty;
		_TextMetric = new NullTextMetric();
		// The parameterless constructor subscribes only to click and double-click, so a cell built
		// this way never forwards mouse-down to the selector.
		Clicker.Cycle.Click += new ClickDelegate(ClickerClickHandler);
		Clicker.Cycle.DoubleClick += new DoubleClickDelegate(ClickerDoubleClickHandler);
	}
	//--------------------------------------------------
	public MatrixCell(object aData, MatrixColumn aMatrixColumn, MatrixRow aMatrixRow)
	{
		// Both constructors start with an empty text and a NullTextMetric, so Text and TextMetric
		// are not null until someone sets them.
		_TextMetric = new NullTextMetric();
		_Data = aData;
		_Text = string.Empty;
		_MatrixColumn = aMatrixColumn;
		_MatrixRow = aMatrixRow;

		Clicker.Cycle.Click += new ClickDelegate(ClickerClickHandler);
		Clicker.Cycle.DoubleClick += new DoubleClickDelegate(ClickerDoubleClickHandler);
		Clicker.Cycle.LeftMouseDown += new LeftMouseDownDelegate(ClickerLeftMouseDownHandler);
		Clicker.Cycle.RightMouseDown += new RightMouseDownDelegate(ClickerRightMouseDownHandler);
	}
	//--------------------------------------------------
	private void ClickerLeftMouseDownHandler(Control aControl)
	{
		// Nothing happens until ListView has been set, because only the ListView setter fills
		// _MatrixSelector.
		if (_ListView != null)
		{
			_MatrixSelector.MouseDown(_MatrixRow);
		}
	}
	//--------------------------------------------------
	private void ClickerRightMouseDownHandler(Control aControl)
	{
		if (_ListView != null)
		{
			// Right mouse-down makes the same selector call with the row as left mouse-down.
			_MatrixSelector.MouseDown(_MatrixRow);
		}
	}
	//--------------------------------------------------
	protected override void OnAfterFormChanged(Form aNewForm, Form aOldForm)
	{
		// On leaving a form the hot-row planner is dropped; on joining a form it is looked up by
		// type in the new paint deck's planner table, so moving between forms swaps planners.
		if (aOldForm != null)
		{
			this.HotControlPaintPlanner = null;
		}

		if (aNewForm != null)
		{
			this.HotControlPaintPlanner = (HotMatrixRowPaintPlanner) this.PaintDeck.MainPaintPlanner.PaintPlanners[typeof(HotMatrixRowPaintPlanner)];
		}
	}
	//--------------------------------------------------
	private void ClickerClickHandler(Control aControl)
	{
		// Raises the matrix cell-click event with this cell; _ListView must already be set or this
		// throws.
		_ListView.Controller.Matrix.TriggerMatrixCellClick(this);
	}
	//--------------------------------------------------
	private void ClickerDoubleClickHandler(Control aControl)
	{
		_ListView.Controller.Matrix.TriggerMatrixCellDoubleClick(this);
	}
	//--------------------------------------------------
	public override void Copy(Control aSource)
	{
		// Beyond the base copy, only data and image are taken from the source; text, column, row
		// and list view keep their current values.
		base.Copy(aSource);
		MatrixCell lSource = (MatrixCell)aSource;
		_Data = lSource._Data;
		_Image = lSource._Image;
	}
	//--------------------------------------------------
	public MatrixColumn Column
	{
		get { return _MatrixColumn; }
	}
	//--------------------------------------------------
	public MatrixCellColors Colors
	{
		get { return _ListView.Controller.Matrix.CellColors; }
	}
	//--------------------------------------------------
	public object Data
	{
		get { return _Data; }
		set
		{
			_Data = value;
			// Data, Image and Text store the value first and then call TriggerChanged, so
			// listeners see the new value.
			TriggerChanged();
		}
	}
	//--------------------------------------------------
	public System.Drawing.Font Font
	{
		get { return _ListView.Controller.Matrix.CellFont; }
	}
	//--------------------------------------------------
	public Image Image
	{
		get { return _Image; }
		set
		{
			_Image = value;
			TriggerChanged();
		}
	}
	//--------------------------------------------------
	public MatrixRow Row
	{
		get { return _MatrixRow; }
	}
	//--------------------------------------------------
	public ListView ListView
	{
		get { return _ListView; }
		set
		{
			_ListView = value;
			// The selector comes from the new list view's selection model, so value must not be
			// null, since its Controller is read at once.
			_MatrixSelector = _ListView.Controller.SelectionModel.Selector;
		}
	}
	//--------------------------------------------------
	public string Text
	{
		get { return _Text; }
		set
		{
			_Text = value;
			TriggerChanged();
		}
	}
	//--------------------------------------------------
	public TextMetric TextMetric
	{
		get { return _TextMetric; }
		// TextMetric, TextLocation and TranslateTransform are stored as given with no change
		// notification, unlike Data, Image and Text.
		set{ _TextMetric = value; }
	}
	//--------------------------------------------------
	public Point TextLocation
	{
		get { return _TextLocation; }
		set{ _TextLocation = value; }
	}
	//--------------------------------------------------
	public Point TranslateTransform
	{
		get { return _TranslateTransform; }
		set{ _TranslateTransform = value; }
	}
	//--------------------------------------------------	
}
//----------------------------------------------------------------------------------------------------

#endregion Concrete Classes

}
