/*
 * Holds the colors a text box is painted with and paints the box from them. TextBoxColors keeps
 * one per-state set each for fill, text and border, plus a focus color, and calls TriggerChanged
 * on every property set; AfterApply copies some of these colors to the control's label and popup.
 * The theme subclasses fill in fixed palettes, and XPThemeTextBoxColors copies a shared palette.
 * TextBoxPainter must have Prepare called before Paint: Prepare caches the control, its colors,
 * brush and pen factories and rectangles, Paint draws fill, then border, then focus, and Cleanup
 * drops the cached references. TextBoxTextControlPainter uses the same colors to choose the brush
 * for the text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
	public class TextBoxColors : ControlColors
	{
    #region Setup

    /// <summary>
    /// Both setters used here also set ShowHotCounter and call TriggerChanged, so a new instance
    /// starts with hot border and hot text on.
    /// </summary>
    public TextBoxColors()
		{
      ShowHotBorder = true;
      ShowHotText = true;
		}

    #endregion

    #region State colors

    /// <summary>
    /// One state set per painted part; each property below reads or writes a single slot of one of
    /// these, so a state's color and its Show flag are stored side by side.
    /// </summary>
    ErrorColorState _Fill = new ErrorColorState();
    ErrorColorState _Text = new ErrorColorState();
    ErrorColorState _Border = new ErrorColorState();

    public Color Fill
    {
      get
      {
        return _Fill.Normal;
      }
      set
      {
        _Fill.Normal = value;
        TriggerChanged ();
      }
    }

    public Color DisabledFill
    {
      get
      {
        return _Fill.Disabled;
      }
      set
      {
        _Fill.Disabled = value;
        TriggerChanged ();
      }
    }

    public Color HotFill
    {
      get
      {
        return _Fill.Hot;
      }
      set
      {
        _Fill.Hot = value;
        TriggerChanged ();
      }
    }

    public Color SelectedFill
    {
      get
      {
        return _Fill.Selected;
      }
      set
      {
        _Fill.Selected = value;
        TriggerChanged ();
      }
    }

    public Color EditFill
    {
      get
      {
        return _Fill.Edit;
      }
      set
      {
        _Fill.Edit = value;
        TriggerChanged ();
      }
    }

    public Color ErrorFill
    {
      get
      {
        return _Fill.Error;
      }
      set
      {
        _Fill.Error = value;
        TriggerChanged ();
      }
    }

    public bool ShowFill
    {
      get
      {
        return _Fill.ShowNormal;
      }
      set
      {
        _Fill.ShowNormal = value;
        TriggerChanged ();
      }
    }

    public bool ShowDisabledFill
    {
      get
      {
        return _Fill.ShowDisabled;
      }
      set
      {
        _Fill.ShowDisabled = value;
        TriggerChanged ();
      }
    }

    /// <summary>
    /// Setting any of the three ShowHot flags (fill, text, border) also writes the same value to
    /// ShowHotCounter.
    /// </summary>
    public bool ShowHotFill
    {
      get
      {
        return _Fill.ShowHot;
      }
      set
      {
        _Fill.ShowHot = value;
        // Writes the new flag value, not a count of how many ShowHot flags are true.
        ShowHotCounter.Value = value;
        TriggerChanged ();
      }
    }

    public bool ShowSelectedFill
    {
      get
      {
        return _Fill.ShowSelected;
      }
      set
      {
        _Fill.ShowSelected = value;
        TriggerChanged ();
      }
    }

    public bool ShowEditFill
    {
      get
      {
        return _Fill.ShowEdit;
      }
      set
      {
        _Fill.ShowEdit = value;
        TriggerChanged ();
      }
    }

    public bool ShowErrorFill
    {
      get
      {
        return _Fill.ShowError;
      }
      set
      {
        _Fill.ShowError = value;
        TriggerChanged ();
      }
    }

    public Color Text
    {
      get
      {
        return _Text.Normal;
      }
      set
      {
        _Text.Normal = value;
        TriggerChanged ();
      }
    }

    public Color DisabledText
    {
      get
      {
        return _Text.Disabled;
      }
      set
      {
        _Text.Disabled = value;
        TriggerChanged ();
      }
    }

    public Color HotText
    {
      get
      {
        return _Text.Hot;
      }
      set
      {
        _Text.Hot = value;
        TriggerChanged ();
      }
    }

    public Color SelectedText
    {
      get
      {
        return _Text.Selected;
      }
      set
      {
        _Text.Selected = value;
        TriggerChanged ();
      }
    }

    public Color EditText
    {
      get
      {
        return _Text.Edit;
      }
      set
      {
        _Text.Edit = value;
        TriggerChanged ();
      }
    }

    public Color ErrorText
    {
      get
      {
        return _Text.Error;
      }
      set
      {
        _Text.Error = value;
        TriggerChanged ();
      }
    }

    public bool ShowText
    {
      get
      {
        return _Text.ShowNormal;
      }
      set
      {
        _Text.ShowNormal = value;
        TriggerChanged ();
      }
    }

    public bool ShowDisabledText
    {
      get
      {
        return _Text.ShowDisabled;
      }
      set
      {
        _Text.ShowDisabled = value;
        TriggerChanged ();
      }
    }

    public bool ShowHotText
    {
      get
      {
        return _Text.ShowHot;
      }
      set
      {
        _Text.ShowHot = value;
        ShowHotCounter.Value = value;
        TriggerChanged ();
      }
    }

    public bool ShowSelectedText
    {
      get
      {
        return _Text.ShowSelected;
      }
      set
      {
        _Text.ShowSelected = value;
        TriggerChanged ();
      }
    }

    public bool ShowEditText
    {
      get
      {
        return _Text.ShowEdit;
      }
      set
      {
        _Text.ShowEdit = value;
        TriggerChanged ();
      }
    }

    public bool ShowErrorText
    {
      get
      {
        return _Text.ShowError;
      }
      set
      {
        _Text.ShowError = value;
        TriggerChanged ();
      }
    }

    public Color Border
    {
      get
      {
        return _Border.Normal;
      }
      set
      {
        _Border.Normal = value;
        TriggerChanged ();
      }
    }

    public Color DisabledBorder
    {
      get
      {
        return _Border.Disabled;
      }
      set
      {
        _Border.Disabled = value;
        TriggerChanged ();
      }
    }

    public Color HotBorder
    {
      get
      {
        return _Border.Hot;
      }
      set
      {
        _Border.Hot = value;
        TriggerChanged ();
      }
    }

    public Color SelectedBorder
    {
      get
      {
        return _Border.Selected;
      }
      set
      {
        _Border.Selected = value;
        TriggerChanged ();
      }
    }

    public Color EditBorder
    {
      get
      {
        return _Border.Edit;
      }
      set
      {
        _Border.Edit = value;
        TriggerChanged ();
      }
    }

    public Color ErrorBorder
    {
      get
      {
        return _Border.Error;
      }
      set
      {
        _Border.Error = value;
        TriggerChanged ();
      }
    }

    public bool ShowBorder
    {
      get
      {
        return _Border.ShowNormal;
      }
      set
      {
        _Border.ShowNormal = value;
        TriggerChanged ();
      }
    }

    public bool ShowDisabledBorder
    {
      get
      {
        return _Border.ShowDisabled;
      }
      set
      {
        _Border.ShowDisabled = value;
        TriggerChanged ();
      }
    }

    public bool ShowHotBorder
    {
      get
      {
        return _Border.ShowHot;
      }
      set
      {
        _Border.ShowHot = value;
        ShowHotCounter.Value = value;
        TriggerChanged ();
      }
    }

    public bool ShowSelectedBorder
    {
      get
      {
        return _Border.ShowSelected;
      }
      set
      {
        _Border.ShowSelected = value;
        TriggerChanged ();
      }
    }

    public bool ShowEditBorder
    {
      get
      {
        return _Border.ShowEdit;
      }
      set
      {
        _Border.ShowEdit = value;
        TriggerChanged ();
      }
    }

    public bool ShowErrorBorder
    {
      get
      {
        return _Border.ShowError;
      }
      set
      {
        _Border.ShowError = value;
        TriggerChanged ();
      }
    }

    #endregion

    #region Other colors

    /// <summary>
    /// Only the Normal slot and ShowNormal of this set are exposed, through Focus and ShowFocus.
    /// </summary>
    ColorState _Focus = new ColorState();

    public Color Focus
    {
      get
      {
        return _Focus.Normal;
      }
      set
      {
        _Focus.Normal = value;
        TriggerChanged ();
      }
    }

    public bool ShowFocus
    {
      get
      {
        return _Focus.ShowNormal;
      }
      set
      {
        _Focus.ShowNormal = value;
        TriggerChanged ();
      }
    }
    #endregion

    #region ControlColors implementation
    /// <summary>
    /// Throws InvalidCastException if the control is not a TextBox; does nothing more when it has
    /// no Controller.
    /// </summary>
    public override void AfterApply(Control aControl)
    {
      TextBox    c = (TextBox)aControl;
      if (c.Controller != null)
      {
        Label    l;
        // The label gets only the normal, disabled and hot text colors and their flags; selected,
        // edit and error text are not passed on.
        l = c.Controller.Label;
        l.Colors.Text = _Text.Normal;
        l.Colors.DisabledText = _Text.Disabled;
        l.Colors.HotText = _Text.Hot;
        l.Colors.ShowText = _Text.ShowNormal;
        l.Colors.ShowDisabledText = _Text.ShowDisabled;
        l.Colors.ShowHotText = _Text.ShowHot;

        // The popup's normal fill and border come from this box's Edit slots, so the popup is
        // drawn in the box's edit look, while its error colors map to the matching error slots.
        c.Controller.Popup.Colors.Fill = _Fill.Edit;
        c.Controller.Popup.Colors.ShowFill = _Fill.ShowEdit;
        c.Controller.Popup.Colors.Border = _Border.Edit;
        c.Controller.Popup.Colors.ShowBorder = _Border.ShowEdit;
        c.Controller.Popup.Colors.ErrorFill = _Fill.Error;
        c.Controller.Popup.Colors.ShowErrorFill = _Fill.ShowError;
        c.Controller.Popup.Colors.ErrorBorder = _Border.Error;
        c.Controller.Popup.Colors.ShowErrorBorder = _Border.ShowError;

      }
    }

    /// <summary>
    /// Copies all four state sets from another instance; the cast throws if the argument is not a
    /// TextBoxColors.
    /// </summary>
    protected override void InternalCopy(ControlColors aControlColors)
    {
      TextBoxColors  c = (TextBoxColors)aControlColors;
      _Fill.Copy (c._Fill);
      _Border.Copy (c._Border);
      _Text.Copy (c._Text);
      _Focus.Copy (c._Focus);
    }
    #endregion

  }

  /// <summary>
  /// Sets every color through the public setters, so each assignment calls TriggerChanged; the Show
  /// flags stay as the base constructor left them.
  /// </summary>
  public class BlueXPThemeTextBoxColors : TextBoxColors
  {
    #region Setup
    public BlueXPThemeTextBoxColors()
    {
      Fill = Color.White;
      DisabledFill = Color.FromArgb(236, 233, 216);
      HotFill = Color.White;
      SelectedFill = Color.FromArgb(49, 106, 197);
      EditFill = Color.White;
      ErrorFill = Color.White;

      Border = Color.FromArgb(197, 194, 184);
      DisabledBorder = Color.FromArgb(197, 194, 184);
      // The hot, selected, edit and error borders all use the same color as the selected fill.
      HotBorder = Color.FromArgb(49, 106, 197);
      SelectedBorder = Color.FromArgb(49, 106, 197);
      EditBorder = Color.FromArgb(49, 106, 197);
      ErrorBorder = Color.FromArgb(49, 106, 197);

      Text = Color.Black;
      DisabledText = Color.FromArgb(157, 154, 144);
      HotText = Color.Black;
      SelectedText = Color.White;
      EditText = Color.Black;
      ErrorText = Color.Black;

      Focus = Color.Black;
    }
    #endregion
    
  }

  /// <summary>
  /// Same layout as the blue palette, using Olive for the hot, selected, edit and error borders.
  /// </summary>
  public class HomesteadXPThemeTextBoxColors : TextBoxColors
  {
    #region Setup
    public HomesteadXPThemeTextBoxColors()
    {
      Fill = Color.White;
      DisabledFill = Color.FromArgb(236, 233, 216);
      HotFill = Color.White;
      SelectedFill = Color.FromArgb(147, 160, 112);
      EditFill = Color.White;
      ErrorFill = Color.White;

      Border = Color.FromArgb(197, 194, 184);
      DisabledBorder = Color.FromArgb(197, 194, 184);
      HotBorder = Color.Olive;
      SelectedBorder = Color.Olive;
      EditBorder = Color.Olive;
      ErrorBorder = Color.Olive;

      Text = Color.Black;
      // Disabled text here uses the same color as the selected fill.
      DisabledText = Color.FromArgb(147, 160, 112);
      HotText = Color.Black;
      SelectedText = Color.White;
      EditText = Color.Black;
      ErrorText = Color.Black;

      Focus = Color.Black;
    }
    #endregion
    
  }

  /// <summary>
  /// Fills and borders use RGB triples instead of named colors, and selected text stays black
  /// rather than white.
  /// </summary>
  public class MetallicXPThemeTextBoxColors : TextBoxColors
  {
    #region Setup
    public MetallicXPThemeTextBoxColors()
    {
      Fill = Color.FromArgb(251, 250, 251);
      DisabledFill = Color.LightGray;
      HotFill = Color.FromArgb(251, 250, 251);
      SelectedFill = Color.FromArgb(178, 180, 191);
      EditFill = Color.FromArgb(251, 250, 251);
      ErrorFill = Color.FromArgb(251, 250, 251);

      Border = Color.FromArgb(192, 192, 192);
      DisabledBorder = Color.FromArgb(192, 192, 192);
      HotBorder = Color.FromArgb(128, 128, 128);
      SelectedBorder = Color.FromArgb(128, 128, 128);
      EditBorder = Color.FromArgb(128, 128, 128);
      ErrorBorder = Color.FromArgb(128, 128, 128);

      Text = Color.Black;
      DisabledText = Color.FromArgb(128, 128, 128);
      HotText = Color.Black;
      SelectedText = Color.Black;
      EditText = Color.Black;
      ErrorText = Color.Black;

      Focus = Color.Black;
    }
    #endregion
    
  }

  /// <summary>
  /// Takes no colors of its own; it copies the palette held at
  /// TackleBox.Colors.XPThemeTextBoxColors.
  /// </summary>
  public class XPThemeTextBoxColors : TextBoxColors
  {
    #region Setup
    public XPThemeTextBoxColors()
    {
      Copy (TackleBox.Colors.XPThemeTextBoxColors);
    }
    #endregion

    #region SystemColors
    /// <summary>
    /// Repeats the constructor's copy, so after this call the instance matches the shared palette
    /// again.
    /// </summary>
    public override void SystemColorsChanged()
    {
      Copy (TackleBox.Colors.XPThemeTextBoxColors);
    }
    #endregion
    
  }

  /// <summary>
  /// Brush factory over a TextBoxColors: each getter builds a new SolidBrush from the color current
  /// at call time, and the caller owns and must dispose it, as the painter does with using blocks.
  /// Only normal, disabled, hot and edit brushes exist.
  /// </summary>
  public class TextBoxBrushes
  {
    #region Init
    public TextBoxBrushes(TextBoxColors aTextBoxColors)
    {
      _Colors = aTextBoxColors;
    }

    /// <summary>
    /// Held by reference, so color changes made after construction show up in brushes created
    /// later.
    /// </summary>
    TextBoxColors _Colors;
    #endregion

    #region Painter Brushes
    #region fills

    public Brush Fill
    {
      get
      {
        return new SolidBrush (_Colors.Fill);
      }
    }

    public Brush DisabledFill
    {
      get
      {
        return new SolidBrush (_Colors.DisabledFill);
      }
    }

    public Brush HotFill
    {
      get
      {
        return new SolidBrush (_Colors.HotFill);
      }
    }

    public Brush EditFill
    {
      get
      {
        return new SolidBrush (_Colors.EditFill);
      }
    }

    #endregion

    #region texts

    public Brush Text
    {
      get
      {
        return new SolidBrush (_Colors.Text);
      }
    }

    public Brush DisabledText
    {
      get
      {
        return new SolidBrush (_Colors.DisabledText);
      }
    }

    public Brush HotText
    {
      get
      {
        return new SolidBrush (_Colors.HotText);
      }
    }

    public Brush EditText
    {
      get
      {
        return new SolidBrush (_Colors.EditText);
      }
    }

    #endregion
    #endregion
  }

  /// <summary>
  /// Paints fill, border and focus cue for a TextBox. The state fields are valid only between
  /// Prepare and Cleanup.
  /// </summary>
  public class TextBoxPainter : Painter 
  {
    #region Init

    TextBox _TextBox;
    TextBoxColors _Colors;
    TextBoxBrushes _Brushes;
    TextBoxPens _Pens;

    Rectangle _FillRectangle;
    Rectangle _BorderRectangle;
    Rectangle _FocusRectangle;


    #endregion

    #region Paint Code
    /// <summary>
    /// Picks one fill by priority: hot, then enabled, then disabled. If the hot flag is off, a hot
    /// box falls through to the enabled branch. Example: hot, ShowHotFill false, enabled, ShowFill
    /// true gives the normal fill.
    /// </summary>
    protected void PaintFill (Graphics aGraphics)
    {
      if (IsHot && _Colors.ShowHotFill)
      {
        // When IsTranslucent reports the hot color, the normal fill is drawn first so the hot
        // color blends over it instead of over whatever lies below.
        if (_Colors.ShowFill && IsTranslucent(_Colors.HotFill))
        {
          using (Brush brush = _Brushes.Fill)
          {
            aGraphics.FillRectangle (brush, _FillRectangle);
          }
        }
        using (Brush brush = _Brushes.HotFill)
        {
          aGraphics.FillRectangle (brush, _FillRectangle);
        }
      }
      else if (IsEnabled  && _Colors.ShowFill)
      {
        using (Brush brush = _Brushes.Fill)
        {
          aGraphics.FillRectangle (brush, _FillRectangle);
        }
      }
      else if (IsDisabled && _Colors.ShowDisabledFill)
      {
        using (Brush brush = _Brushes.DisabledFill)
        {
          aGraphics.FillRectangle (brush, _FillRectangle);
        }
      }
    }

    /// <summary>
    /// Same priority and fall-through as PaintFill, but the border is stroked with a pen on the
    /// draw rectangle and there is no translucency layering.
    /// </summary>
    protected void PaintBorder (Graphics aGraphics)
    {
      if (IsHot && _Colors.ShowHotBorder)
      {
        using (Pen pen = _Pens.HotBorder)
        {
          aGraphics.DrawRectangle (pen, _BorderRectangle);
        }
      }
      else if (IsEnabled && _Colors.ShowBorder)
      {
        using (Pen pen = _Pens.Border)
        {
          aGraphics.DrawRectangle (pen, _BorderRectangle);
        }
      }
      else if (IsDisabled && _Colors.ShowDisabledBorder)
      {
        using (Pen pen = _Pens.DisabledBorder)
        {
          aGraphics.DrawRectangle (pen, _BorderRectangle);
        }
      }
    }

    /// <summary>
    /// Draws the dotted focus pen without checking ShowFocus; only focus decides.
    /// </summary>
    protected void PaintFocusRectangle (Graphics aGraphics)
    {
      if (IsFocused)
      {
        using (Pen pen = _Pens.Focus)
        {
          aGraphics.DrawRectangle (pen, _FocusRectangle);
        }
      }
    }

    #endregion

    #region Painter Implementation
    /// <summary>
    /// Must run before Paint: Paint and the state properties read the fields set here. Brushes and
    /// pens are rebuilt from the box's current colors on each call.
    /// </summary>
    public override void Prepare(Graphics aGraphics, Control aControl)
    {
      //Get some info about the control and color selections
      _TextBox  = (TextBox)aControl;
      _Colors = _TextBox.Colors;

      //Create the needed drawing objects
      _Brushes = new TextBoxBrushes (_Colors);
      _Pens = new TextBoxPens (_Colors);

      //Calculate some rectangles we'll be needing
      _FillRectangle = _TextBox.Bounds.AsZeroBasisRectangle;
      // The fill and the border use separate rectangle forms because FillRectangle and
      // DrawRectangle treat a rectangle's edges differently.
      _BorderRectangle = _TextBox.Bounds.AsZeroBasisDrawRectangle;

      // When the box is not focused, _FocusRectangle keeps its value from an earlier Prepare;
      // PaintFocusRectangle only reads it when focused.
      if (IsFocused)
      {
        _FocusRectangle = _BorderRectangle;
        // Shrinks by 2 pixels on each side, so the dots sit inside the border. Example:
        // (0,0,99,19) becomes (2,2,95,15).
        _FocusRectangle.Inflate(-2, -2);
      }

    }

    /// <summary>
    /// Order matters: the fill covers the whole area, so the border and focus lines are drawn after
    /// it to stay visible.
    /// </summary>
    public override void Paint(Graphics aGraphics, Control aControl)
    {
      PaintFill (aGraphics);
      PaintBorder (aGraphics);
      PaintFocusRectangle (aGraphics);
    }

    /// <summary>
    /// Drops the references taken in Prepare; until Prepare runs again, the state properties
    /// dereference a null _TextBox and throw.
    /// </summary>
    public override void Cleanup(Graphics aGraphics, Control aControl)
    {
      _TextBox  = null;
      _Colors = null;

      _Brushes = null;
      _Pens = null;
    }

    #endregion

    #region Current state
    
    /// <summary>
    /// Uses the control's ParentEnabled value, so a box whose parent chain is disabled paints as
    /// disabled.
    /// </summary>
    public bool IsEnabled
    {
      get
      {
        return _TextBox.ParentEnabled;
      }
    }

    /// <summary>
    /// Always the exact negation of IsEnabled, so the enabled and disabled branches never both
    /// apply.
    /// </summary>
    public bool IsDisabled
    {
      get
      {
        return !_TextBox.ParentEnabled;
      }
    }

    /// <summary>
    /// Does not check enabled state, so a disabled box that is hot still gets hot colors if the hot
    /// flag is on.
    /// </summary>
    public bool IsHot
    {
      get
      {
        return _TextBox.IsHot;
      }
    }

    public bool IsFocused
    {
      get
      {
        return _TextBox.Focuser.Focused;
      }
    }

    #endregion

    #region Protected Accessors

    /// <summary>
    /// These accessors expose the values cached in Prepare and return null or stale values outside
    /// a Prepare/Paint pass.
    /// </summary>
    public TextBox TextBox
    {
      get
      {
        return _TextBox;
      }
    }

    public TextBoxColors Colors
    {
      get
      {
        return _Colors;
      }
    }

    public TextBoxBrushes PainterBrushes
    {
      get
      {
        return _Brushes;
      }
    }

    public TextBoxPens PainterPens
    {
      get
      {
        return _Pens;
      }
    }

    public Rectangle FillRectangle
    {
      get
      {
        return _FillRectangle;
      }
    }

    public Rectangle BorderRectangle
    {
      get
      {
        return _BorderRectangle;
      }
    }

    public Rectangle FocusRectangle
    {
      get
      {
        return _FocusRectangle;
      }
    }

    #endregion
  }
	
  /// <summary>
  /// Pen factory matching TextBoxBrushes: each getter returns a new Pen from the current color,
  /// owned and disposed by the caller.
  /// </summary>
  public class TextBoxPens
  {
    #region Init
    public TextBoxPens(TextBoxColors aTextBoxColors)
    {
      _Colors = aTextBoxColors;
    }

    TextBoxColors _Colors;
    #endregion

    #region Painter Pens
    #region borders

    public Pen Border
    {
      get
      {
        return new Pen (_Colors.Border);
      }
    }

    public Pen DisabledBorder
    {
      get
      {
        return new Pen (_Colors.DisabledBorder);
      }
    }

    public Pen HotBorder
    {
      get
      {
        return new Pen (_Colors.HotBorder);
      }
    }

    public Pen EditBorder
    {
      get
      {
        return new Pen (_Colors.EditBorder);
      }
    }

    #endregion

    #region others

    /// <summary>
    /// Returns a dotted pen whose dash offset of 2 shifts where the dot pattern starts along each
    /// side of the focus rectangle.
    /// </summary>
    public Pen Focus
    {
      get
      {
        Pen result;
        result = new Pen (_Colors.Focus);
        result.DashOffset = 2f;
        result.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        return result;
      }
    }

    #endregion

    #endregion
    
  }
	
  /// <summary>
  /// Chooses the text brush for a TextBox's text painting. The box is fixed at construction, while
  /// its colors and brushes are fetched again on each Prepare.
  /// </summary>
  public class TextBoxTextControlPainter : TextControlPainter 
  {
    #region Init

    public TextBoxTextControlPainter(TextBox aTextBox)
    {
      _TextBox = aTextBox;
    }

    TextBox _TextBox;
    TextBoxColors _Colors;
    TextBoxBrushes _Brushes;

    #endregion

    #region Brush Selection
    /// <summary>
    /// Same priority as the painter's fill and border: hot, then enabled, then disabled. Returns
    /// null when no state's Show flag allows drawing, e.g. an enabled box with ShowText false that
    /// is not hot.
    /// </summary>
    private Brush SelectTextBoxTextBrush()
    {
      Brush result;

      result = null;
      if (_TextBox.IsHot && _Colors.ShowHotText)
      {
        result = _Brushes.HotText;
      }
      else if (_TextBox.ParentEnabled && _Colors.ShowText)
      {
        result = _Brushes.Text;
      }
      else if (!_TextBox.ParentEnabled && _Colors.ShowDisabledText)
      {
        result = _Brushes.DisabledText;
      }
      return result;
    }
    #endregion

    #region Painter Implementation
    /// <summary>
    /// base.Prepare runs first; afterwards this method reads the box given to the constructor, not
    /// aControl.
    /// </summary>
    public override void Prepare(Graphics aGraphics, Control aControl)
    {
      base.Prepare (aGraphics, aControl);

      //Get some info about the control and color selections
      _Colors = _TextBox.Colors;

      //Create the needed drawing objects
      _Brushes = new TextBoxBrushes (_Colors);

      //Select a brush for the text
      this.TextBrush = SelectTextBoxTextBrush();
    }
    #endregion

    #region Private Accessors

    /// <summary>
    /// Casts the box's Painter, so it throws InvalidCastException if that painter is not a
    /// TextBoxPainter.
    /// </summary>
    private TextBoxPainter TextBoxPainter
    {
      get
      {
        return (TextBoxPainter)_TextBox.Painter;
      }
    }

    #endregion
  }
	
}
