/*
 * Turns a CheckBoxColors set into Pen objects for the check box painter's border, checkmark, box
 * outline and focus frame, one pen per state. Only the colors reference is kept, so every property
 * read builds a new one-pixel Pen from the color held at that moment. A color changed after
 * construction shows up on the next read.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono {
  public class CheckBoxPens {
    #region Fields

    /// <summary>
    /// Read on every property access, so a null set makes each read throw.
    /// </summary>
    private CheckBoxColors _Colors;
    #endregion

    #region Constructor
    public CheckBoxPens(CheckBoxColors aCheckBoxColors) {
      _Colors = aCheckBoxColors;
    }
    #endregion

    #region Properties
    public Pen Border { get { return new Pen(_Colors.Border); } }
    public Pen HotBorder { get { return new Pen(_Colors.HotBorder); } }
    public Pen DisabledBorder { get { return new Pen(_Colors.DisabledBorder); } }
    public Pen DownBorder { get { return new Pen(_Colors.DownBorder); } }
    public Pen MixedBorder { get { return new Pen(_Colors.MixedBorder); } }
    
    public Pen Checkmark { get { return new Pen(_Colors.Checkmark); } }
    public Pen HotCheckmark { get { return new Pen(_Colors.HotCheckmark); } }
    public Pen DisabledCheckmark { get { return new Pen(_Colors.DisabledCheckmark); } }
    public Pen DownCheckmark { get { return new Pen(_Colors.DownCheckmark); } }
    public Pen MixedCheckmark { get { return new Pen(_Colors.MixedCheckmark); } }
    
    public Pen CheckBox { get { return new Pen(_Colors.CheckBox); } }
    public Pen HotCheckBox { get { return new Pen(_Colors.HotCheckBox); } }
    public Pen DisabledCheckBox { get { return new Pen(_Colors.DisabledCheckBox); } }
    public Pen DownCheckBox { get { return new Pen(_Colors.DownCheckBox); } }
    public Pen MixedCheckBox { get { return new Pen(_Colors.MixedCheckBox); } }

    /// <summary>
    /// Focus pens are dotted, with the dot pattern shifted two units from the start of the line.
    /// The hot and down variants differ only in color.
    /// </summary>
    public Pen Focus {
      get {
        Pen pen = new Pen(_Colors.Focus);
        pen.DashOffset = 2;
        pen.DashStyle = DashStyle.Dot;
        return pen;
      }
    }

    public Pen HotFocus {
      get {
        Pen pen = new Pen(_Colors.HotFocus);
        pen.DashOffset = 2;
        pen.DashStyle = DashStyle.Dot;
        return pen;
      }
    }

    public Pen DownFocus {
      get {
        Pen pen = new Pen(_Colors.DownFocus);
        pen.DashOffset = 2;
        pen.DashStyle = DashStyle.Dot;
        return pen;
      }
    }
    #endregion
  } //  End of class CheckBoxPens
} //  End of namespace quavono
