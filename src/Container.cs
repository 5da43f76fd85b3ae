/*
 * Extends Control with a child list, anchor-based shifting and stretching, and a children-changed
 * refresher, and turns on AutoRefresh so the refreshers Control creates disabled start out
 * enabled. Copy adds the anchor settings to what Control copies.
 */
namespace quavono
{
  public class Container : Control, IChildren, IChildrenChangedRefresher
  {
    private AnchorLink _AnchorLink;
    private Children _Children;
    private ChildrenChangedRefresher _ChildrenChangedRefresher;

    public Container() : base()
    {
      _AnchorLink = new AnchorLink(this);
      this.Colorizer.Colors = new XPThemeContainerColors();
      _Children = new Children(this);
      AutoRefresh = true;
      _ChildrenChangedRefresher = new ChildrenChangedRefresher(this);
      _ChildrenChangedRefresher.Enabled = true;
    }

    public override void Copy(Control aSource)
    {
      base.Copy(aSource);
      // This cast cannot fail, because base.Copy already throws when the runtime types differ.
      Container LSource = (Container)aSource;
      _AnchorLink.Copy(LSource._AnchorLink);
    }

    public Shifter Shifter
    {
      get
      {
        return _AnchorLink.Shifter;
      }
    }
    public Stretcher Stretcher
    {
      get
      {
        return _AnchorLink.Stretcher;
      }
    }
    public Children Children
    {
      get
      {
        return _Children;
      }
    }
    public ContainerColors Colors
    {
      get
      {
        // Colors assigned through the setter must be ContainerColors, or this cast throws on the
        // next read.
        return (ContainerColors)this.Colorizer.Colors;
      }
      set
      {
        this.Colorizer.Colors = value;
      }
    }
    public ControlCollection Controls
    {
      get
      {
        return _Children.Controls;
      }
    }

    #region Implementation of IChildren

    Children IChildren.Children
    {
      get { return _Children; }
    }

    #endregion

    #region Implementation of IChildrenChangedRefresher

    ChildrenChangedRefresher IChildrenChangedRefresher.Refresher
    {
      get { return _ChildrenChangedRefresher; }
    }

    #endregion
  }
}
