/*
 * Holds colors and show flags for column buttons in three groups, text, fill and border, each with
 * normal, hot, disabled, down and selected slots. Every property setter stores into its group and
 * then calls TriggerChanged. The setters of the three hot flags also write their value to
 * ShowHotCounter. InternalCopy copies all three groups from another instance; the XP theme
 * subclass relies on Copy to pull a shared set, while the other three theme subclasses assign
 * fixed colors and leave the show flags at the base defaults.
 */
using System.Drawing;

namespace quavono {
  public class ColumnButtonColors : ControlColors {
    #region Fields
    /// <summary>
    /// Each group carries a color and a show flag for every state; the properties below only map
    /// onto these slots.
    /// </summary>
    private DownSelectedColorState _Text;
    private DownSelectedColorState _Fill;
    private DownSelectedColorState _Border;
    #endregion

    #region Constructor
    /// <summary>
    /// Flags are set on the groups directly rather than through the properties, so the setters'
    /// TriggerChanged calls are skipped, and ShowHotCounter has to be set by hand.
    /// </summary>
    public ColumnButtonColors() {
      //  text:   hot and down:      TRUE;         selected: FALSE
      //  fill:   hot and down:      TRUE;         selected: FALSE
      //  border: normal, disabled, hot, down and selected: FALSE
      _Text = new DownSelectedColorState();
      _Fill = new DownSelectedColorState();
      _Border = new DownSelectedColorState();

      _Text.ShowHot = true;
      _Text.ShowDown = true;
      _Text.ShowSelected = false;

      // Matches what the ShowHotText setter would have written; the same assignment follows again
      // for the fill group.
      this.ShowHotCounter.Value = true;

      _Fill.ShowHot = true;
      _Fill.ShowDown = true;
      _Fill.ShowSelected = false;

      this.ShowHotCounter.Value = true;

      // Every border state is hidden by default, so border colors have no visible effect until a
      // border flag is switched on.
      _Border.ShowNormal = false;
      _Border.ShowDisabled = false;
      _Border.ShowHot = false;
      _Border.ShowDown = false;
      _Border.ShowSelected = false;
    }
    #endregion

    #region Methods
    protected override void InternalCopy(ControlColors aControlColors) {
      // A source that is not a ColumnButtonColors makes this cast throw InvalidCastException; a
      // null source passes the cast and then fails on the first field access.
      ColumnButtonColors cbcolors = (ColumnButtonColors)aControlColors;
      // Each of the source's groups is handed to the Copy of the matching group here, one group at
      // a time, in the order text, fill, border.
      _Text.Copy(cbcolors._Text);
      _Fill.Copy(cbcolors._Fill);
      _Border.Copy(cbcolors._Border);
    }
    #endregion

    #region Properties
    /// <summary>
    /// Each color setter stores the value first and then raises TriggerChanged, so listeners see
    /// the new color.
    /// </summary>
    public Color Text { get { return _Text.Normal; } set { _Text.Normal = value; this.TriggerChanged(); } }
    public Color HotText { get { return _Text.Hot; } set { _Text.Hot = value; this.TriggerChanged(); } }
    public Color DisabledText { get { return _Text.Disabled; } set { _Text.Disabled = value; this.TriggerChanged(); } }
    public Color DownText { get { return _Text.Down; } set { _Text.Down = value; this.TriggerChanged(); } }
    public Color SelectedText { get { return _Text.Selected; } set { _Text.Selected = value; this.TriggerChanged(); } }
    public bool ShowText { get { return _Text.ShowNormal; } set { _Text.ShowNormal = value; this.TriggerChanged(); } }
    /// <summary>
    /// Besides its own flag, each hot-flag setter writes the new value to ShowHotCounter.Value, for
    /// text, fill and border alike.
    /// </summary>
    public bool ShowHotText { get { return _Text.ShowHot; } set { _Text.ShowHot = value; this.ShowHotCounter.Value = value; this.TriggerChanged(); } }
    public bool ShowDisabledText { get { return _Text.ShowDisabled; } set { _Text.ShowDisabled = value; this.TriggerChanged(); } }
    public bool ShowDownText { get { return _Text.ShowDown; } set { _Text.ShowDown = value; this.TriggerChanged(); } }
    public bool ShowSelectedText { get { return _Text.ShowSelected; } set { _Text.ShowSelected = value; this.TriggerChanged(); } }

    public Color Fill { get { return _Fill.Normal; } set { _Fill.Normal = value; this.TriggerChanged(); } }
    public Color HotFill { get { return _Fill.Hot; } set { _Fill.Hot = value; this.TriggerChanged(); } }
    public Color DisabledFill { get { return _Fill.Disabled; } set { _Fill.Disabled = value; this.TriggerChanged(); } }
    public Color DownFill { get { return _Fill.Down; } set { _Fill.Down = value; this.TriggerChanged(); } }
    public Color SelectedFill { get { return _Fill.Selected; } set { _Fill.Selected = value; this.TriggerChanged(); } }
    public bool ShowFill { get { return _Fill.ShowNormal; } set { _Fill.ShowNormal = value; this.TriggerChanged(); } }
    public bool ShowHotFill { get { return _Fill.ShowHot; } set { _Fill.ShowHot = value; this.ShowHotCounter.Value = value; this.TriggerChanged(); } }
    public bool ShowDisabledFill { get { return _Fill.ShowDisabled; } set { _Fill.ShowDisabled = value; this.TriggerChanged(); } }
    public bool ShowDownFill { get { return _Fill.ShowDown; } set { _Fill.ShowDown = value; this.TriggerChanged(); } }
    public bool ShowSelectedFill { get { return _Fill.ShowSelected; } set { _Fill.ShowSelected = value; this.TriggerChanged(); } }

    public Color Border { get { return _Border.Normal; } set { _Border.Normal = value; this.TriggerChanged(); } }
    public Color HotBorder { get { return _Border.Hot; } set { _Border.Hot = value; this.TriggerChanged(); } }
    public Color DisabledBorder { get { return _Border.Disabled; } set { _Border.Disabled = value; this.TriggerChanged(); } }
    public Color DownBorder { get { return _Border.Down; } set { _Border.Down = value; this.TriggerChanged(); } }
    public Color SelectedBorder { get { return _Border.Selected; } set { _Border.Selected = value; this.TriggerChanged(); } }
    public bool ShowBorder { get { return _Border.ShowNormal; } set { _Border.ShowNormal = value; this.TriggerChanged(); } }
    public bool ShowHotBorder { get { return _Border.ShowHot; } set { _Border.ShowHot = value; this.ShowHotCounter.Value = value; this.TriggerChanged(); } }
    public bool ShowDisabledBorder { get { return _Border.ShowDisabled; } set { _Border.ShowDisabled = value; this.TriggerChanged(); } }
    public bool ShowDownBorder { get { return _Border.ShowDown; } set { _Border.ShowDown = value; this.TriggerChanged(); } }
    public bool ShowSelectedBorder { get { return _Border.ShowSelected; } set { _Border.ShowSelected = value; this.TriggerChanged(); } }
    #endregion
  } //  End of class ColumnButtonColors


  #region Classes
  /// <summary>
  /// Assigns all fifteen colors through the property setters, so each assignment calls
  /// TriggerChanged. The show flags stay as the base constructor set them, so the border colors
  /// stored here are hidden until a border flag is switched on.
  /// </summary>
  public class BlueXPThemeColumnButtonColors : ColumnButtonColors {
    public BlueXPThemeColumnButtonColors()
      : base() {
      this.Fill = Color.FromArgb(236, 233, 216);
      this.Text = Color.Black;
      this.Border = Color.FromArgb(197, 194, 184);

      this.HotFill = Color.FromArgb(193, 210, 238);
      this.HotText = Color.Navy;
      this.HotBorder = Color.FromArgb(49, 106, 197);

      this.DownFill = Color.FromArgb(152, 181, 226);
      this.DownText = Color.Navy;
      this.DownBorder = Color.FromArgb(49, 106, 197);

      this.SelectedFill = Color.FromArgb(225, 230, 232);
      this.SelectedText = Color.Navy;
      this.SelectedBorder = Color.FromArgb(49, 106, 197);

      this.DisabledFill = Color.FromArgb(236, 233, 216);
      this.DisabledText = Color.FromArgb(197, 194, 184);
      this.DisabledBorder = Color.FromArgb(197, 194, 184);
    }
  } //  End of class BlueXPThemeColumnButtonColors


  public class HomesteadXPThemeColumnButtonColors : ColumnButtonColors {
    public HomesteadXPThemeColumnButtonColors()
      : base() {
      this.Fill = Color.FromArgb(236, 233, 216);
      this.Text = Color.Black;
      this.Border = Color.FromArgb(197, 194, 184);

      this.HotFill = Color.FromArgb(206, 209, 195);
      this.HotText = Color.Black;
      this.HotBorder = Color.FromArgb(147, 160, 112);

      this.DownFill = Color.FromArgb(201, 208, 184);
      this.DownText = Color.Black;
      this.DownBorder = Color.FromArgb(147, 160, 112);

      this.SelectedFill = Color.FromArgb(234, 235, 223);
      this.SelectedText = Color.Black;
      this.SelectedBorder = Color.FromArgb(147, 160, 112);

      this.DisabledFill = Color.FromArgb(236, 233, 216);
      this.DisabledText = Color.FromArgb(197, 194, 184);
      this.DisabledBorder = Color.FromArgb(197, 194, 184);
    }
  } //  End of class HomesteadXPThemeColumnButtonColors


  public class MetallicXPThemeColumnButtonColors : ColumnButtonColors {
    public MetallicXPThemeColumnButtonColors()
      : base() {
      this.Fill = Color.FromArgb(229, 228, 232);
      this.Text = Color.Black;
      this.Border = Color.FromArgb(169, 171, 181);

      this.HotFill = Color.FromArgb(199, 199, 202);
      this.HotText = Color.Black;
      this.HotBorder = Color.FromArgb(169, 171, 181);

      this.DownFill = Color.FromArgb(210, 211, 216);
      this.DownText = Color.Black;
      this.DownBorder = Color.FromArgb(178, 180, 191);

      this.SelectedFill = Color.FromArgb(234, 235, 237);
      this.SelectedText = Color.Black;
      this.SelectedBorder = Color.FromArgb(169, 171, 181);

      this.DisabledFill = Color.FromArgb(229, 228, 232);
      this.DisabledText = Color.FromArgb(128, 128, 128);
      this.DisabledBorder = Color.FromArgb(169, 171, 181);
    }
  } //  End of class MetallicXPThemeColumnButtonColors


  /// <summary>
  /// Holds no colors of its own: the constructor copies everything from the shared
  /// TackleBox.Colors.XPThemeColumnButtonColors instance.
  /// </summary>
  public class XPThemeColumnButtonColors : ColumnButtonColors {
    public XPThemeColumnButtonColors()
      : base() {
      this.Copy(TackleBox.Colors.XPThemeColumnButtonColors);
    }

    /// <summary>
    /// Copies again from the shared instance, so this object takes on whatever that set holds at
    /// the moment of the call.
    /// </summary>
    public override void SystemColorsChanged() {
      this.Copy(TackleBox.Colors.XPThemeColumnButtonColors);
    }
  } //  End of class XPThemeColumnButtonColors
  #endregion
} //  End of namespace quavono
