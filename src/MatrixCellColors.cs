/*
 * Stores a list view cell's colors and show flags for fill, border and text across the normal,
 * hot, disabled, disabled-selected and selected states, plus a focus color and flag. Each property
 * is a thin view over one of four state objects: getters read a state entry, and setters write it
 * and then raise the change notification. By default every fill and text state is shown but only
 * the hot border is drawn. Copying from another instance copies the four states in place.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
  public class MatrixCellColors : ControlColors
  {
    /// <summary>
    /// Fill, border and text each keep five colors with a show flag per state. Focus uses the hot
    /// state type, but only its normal entry is exposed.
    /// </summary>
    private DisabledSelectedColorState _Fill;
    private DisabledSelectedColorState _Border;
    private DisabledSelectedColorState _Text;
    private HotColorState _Focus;
		
    /// <summary>
    /// Only the show flags are set here; the colors stay at the state objects' defaults until a
    /// subclass or a copy sets them.
    /// </summary>
    public MatrixCellColors()
    {
      _Fill = new DisabledSelectedColorState();
      _Border = new DisabledSelectedColorState();
      _Text = new DisabledSelectedColorState();
      _Focus = new HotColorState();

      _Fill.ShowNormal = true;
      _Fill.ShowDisabled = true;
      _Fill.ShowHot = true;
      _Fill.ShowDisabledSelected = true;
      _Fill.ShowSelected = true;
      // ShowHotCounter is set to true after each group, because hot fill, hot border and hot text
      // are all on.
      ShowHotCounter.Value = true;

      // By default only the hot border is drawn; the normal, selected and disabled borders stay
      // hidden.
      _Border.ShowNormal = false;
      _Border.ShowDisabled = false;
      _Border.ShowHot = true;
      _Border.ShowDisabledSelected = false;
      _Border.ShowSelected = false;
      ShowHotCounter.Value = true;

      _Text.ShowNormal = true;
      _Text.ShowDisabled = true;
      _Text.ShowHot = true;
      _Text.ShowDisabledSelected = true;
      _Text.ShowSelected = true;
      ShowHotCounter.Value = true;
    }

    /// <summary>
    /// The fields are not reassigned; each state copies the source's matching state. The cast
    /// throws InvalidCastException when the source is not a MatrixCellColors.
    /// </summary>
    protected override void InternalCopy(ControlColors aControlColors)
    {
      MatrixCellColors LMatrixCellColors = (MatrixCellColors)aControlColors;

      _Fill.Copy(LMatrixCellColors._Fill);
      _Border.Copy(LMatrixCellColors._Border);
      _Text.Copy(LMatrixCellColors._Text);
      _Focus.Copy(LMatrixCellColors._Focus);
    }

    /// <summary>
    /// The plain name maps to the Normal entry, so Fill reads and writes the fill state's Normal
    /// color. The hot, disabled, disabled-selected and selected properties follow the same pattern
    /// on their own entries.
    /// </summary>
    public Color Fill
    {
      get 
      {
        return _Fill.Normal;
      }
      set 
      {
        _Fill.Normal = value;
        // Each write raises the notification, so the theme constructors, which set many properties
        // in a row, raise one notification per property.
        TriggerChanged();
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
        TriggerChanged();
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
        TriggerChanged();
      }
    }

    public Color DisabledSelectedFill
    {
      get 
      {
        return _Fill.DisabledSelected;
      }
      set 
      {
        _Fill.DisabledSelected = value;
        TriggerChanged();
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
        TriggerChanged();
      }
    }


    /// <summary>
    /// Show flags map the same way: ShowFill is the fill state's ShowNormal, and the others use
    /// their matching Show entries.
    /// </summary>
    public bool ShowFill
    {
      get 
      {
        return _Fill.ShowNormal;
      }
      set 
      {
        _Fill.ShowNormal = value;
        TriggerChanged();
      }
    }

    public bool ShowHotFill
    {
      get 
      {
        return _Fill.ShowHot;
      }
      set 
      {
        _Fill.ShowHot = value;
        TriggerChanged();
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
        TriggerChanged();
      }
    }

    public bool ShowDisabledSelectedFill
    {
      get 
      {
        return _Fill.ShowDisabledSelected;
      }
      set 
      {
        _Fill.ShowDisabledSelected = value;
        TriggerChanged();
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
        TriggerChanged();
      }
    }
		
    /// <summary>
    /// The border colors mirror the fill properties on the border state.
    /// </summary>
    public Color Border
    {
      get 
      {
        return _Border.Normal;
      }
      set 
      {
        _Border.Normal = value;
        TriggerChanged();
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
        TriggerChanged();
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
        TriggerChanged();
      }
    }

    public Color DisabledSelectedBorder
    {
      get 
      {
        return _Border.DisabledSelected;
      }
      set 
      {
        _Border.DisabledSelected = value;
        TriggerChanged();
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
        TriggerChanged();
      }
    }


    /// <summary>
    /// The border flags mirror the fill flags on the border state.
    /// </summary>
    public bool ShowBorder
    {
      get 
      {
        return _Border.ShowNormal;
      }
      set 
      {
        _Border.ShowNormal = value;
        TriggerChanged();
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
        TriggerChanged();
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
        TriggerChanged();
      }
    }

    public bool ShowDisabledSelectedBorder
    {
      get 
      {
        return _Border.ShowDisabledSelected;
      }
      set 
      {
        _Border.ShowDisabledSelected = value;
        TriggerChanged();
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
        TriggerChanged();
      }
    }

    /// <summary>
    /// The text colors and flags mirror the fill ones on the text state.
    /// </summary>
    public Color Text
    {
      get 
      {
        return _Text.Normal;
      }
      set 
      {
        _Text.Normal = value;
        TriggerChanged();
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
        TriggerChanged();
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
        TriggerChanged();
      }
    }

    public Color DisabledSelectedText
    {
      get 
      {
        return _Text.DisabledSelected;
      }
      set 
      {
        _Text.DisabledSelected = value;
        TriggerChanged();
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
        TriggerChanged();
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
        TriggerChanged();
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
        TriggerChanged();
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
        TriggerChanged();
      }
    }

    public bool ShowDisabledSelectedText
    {
      get 
      {
        return _Text.ShowDisabledSelected;
      }
      set 
      {
        _Text.ShowDisabledSelected = value;
        TriggerChanged();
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
        TriggerChanged();
      }
    }
		
    /// <summary>
    /// Focus exposes only the focus state's Normal color and ShowNormal flag. The constructor sets
    /// neither, so both start at that state's own defaults.
    /// </summary>
    public Color Focus
    {
      get
      {
        return _Focus.Normal;
      }
      set
      {
        _Focus.Normal = value;
        TriggerChanged();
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
        TriggerChanged();
      }
    }
  }
}
