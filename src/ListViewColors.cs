/*
 * Holds a list view's border colors and show flags in one hot-aware color state, with normal, hot
 * and disabled entries exposed as properties. Every setter writes the state and then raises the
 * change notification. All three show flags start off, so no border is drawn until a flag is
 * turned on.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace quavono
{
  public class ListViewColors : ControlColors
  {
    private HotColorState _Border;
		
    public ListViewColors()
    {
      _Border = new HotColorState();
      _Border.ShowNormal = false;
      _Border.ShowHot= false;
      _Border.ShowDisabled = false;
    }

    /// <summary>
    /// The base copy runs first and the border state is copied after it. The cast throws if the
    /// source is not a ListViewColors.
    /// </summary>
    protected override void InternalCopy(ControlColors aColors)
    {
      base.InternalCopy(aColors);

      ListViewColors LListViewColors = (ListViewColors)aColors;

      _Border.Copy(LListViewColors._Border);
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
        // Unlike the other setters, this one also passes the new flag to the base's
        // ShowHotCounter.
        ShowHotCounter.Value = value;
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

    public bool Bordered
    {
      get
      {
        return _Border.Show;
      }
    }

    /// <summary>
    /// Handlers attach straight to the border state, so they run when that state raises
    /// ShowChanged, not through TriggerChanged.
    /// </summary>
    public event ColorsShowChangedDelegate ShowBorderChanged
    {
      add
      {
        _Border.ShowChanged += value;
      }
      remove
      {
        _Border.ShowChanged -= value;
      }
    }
  }
}
