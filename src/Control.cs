/*
 * Base control holding bounds, colors, enabled, visible and hot state, a parent link and a form
 * link, plus helper objects for clicking, dragging, cursors, scrolling, z-order and painting.
 * Bounds, color, enabled and visible changes run a virtual hook, and these plus z-order changes
 * raise the Changed event. Setting Form fetches the form's refresh paint planner and, when a popup
 * menu model is set, a popup controller; setting Parent moves the control between parents'
 * Children lists. Hot helpers, visibility and enabled state are resolved up the parent chain, and
 * Refresh, BeginUpdate and EndUpdate act only with a form and a visible chain.
 */
using System;
using System.Drawing;

namespace quavono
{
  public class Control : IBounds, IBoundsChangedRefresher, IClicker, IColorizer, IColorChangedRefresher, ICursorSetter, IDragger, IPropertyChangedRefresher, IVisibleChangedRefresher, IZOrder
  {
    private Form _Form;
    private HotControlSelector _HotControlSelector;
    private HotControlBlaster _HotControlBlaster;
    private HotControlPaintPlanner _HotControlPaintPlanner;
    private Bounds _Bounds;
    private CalculatedBounds _CalculatedBounds;
    private BoundsChangedRefresher _BoundsRefresher;
    private ColorChangedRefresher _ColorRefresher;
    private PropertyChangedRefresher _PropertyRefresher;
    private VisibleChangedRefresher _VisibleRefresher;
    private Clicker _Clicker;
    private Colorizer _Colorizer;
    private CursorSetter _CursorSetter;
    private Dragger _Dragger;
    private Painter _Painter;
    private Scroller _Scroller;
    private ZOrder _ZOrder;
    private bool _AutoRefresh;
    private Control _Parent;
    private bool _Visible;
    private bool _Enabled;
    private bool _IsHot;
    private bool _ShowHot;
    private bool _CanGoHot;
    /// <summary>
    /// Companion control used by hot-lens implementations such as BandSpring; this class only
    /// stores it.
    /// </summary>
    private Control _HotLense;
    private PopupMenuController _PopupMenuController;
    private PopupMenuModel _PopupMenuModel;
    /// <summary>
    /// Tracks BeginUpdate and EndUpdate calls; its Value decides when the paint planner is started
    /// and ended.
    /// </summary>
    private BooleanStateCounter _BeginUpdates;
    /// <summary>
    /// Set from the current form's paint deck whenever Form is assigned, and cleared when the old
    /// form is dropped.
    /// </summary>
    private ControlRefreshPaintPlanner _PaintPlanner;
    private ControlBeforeParentChangedDelegate _BeforeParentChangedDelegate;
    private ControlAfterParentChangedDelegate _AfterParentChangedDelegate;
    private ControlChangedDelegate _ChangedDelegate;
    private ControlEnabledChangedDelegate _EnabledChangedDelegate;
    private ControlHotChangedDelegate _HotChangedDelegate;
    private ControlBeforeFormChangedDelegate _BeforeFormChangedDelegate;
    private ControlAfterFormChangedDelegate _AfterFormChangedDelegate;
    private ControlVisibleChangedDelegate _VisibleChangedDelegate;

    public Control() : base()
    {
      _Bounds = new Bounds();
      _Bounds.Owner = this;
      // Moves and resizes go first to the LocationChanged and SizeChanged hooks and then to the
      // Changed event.
      _Bounds.AfterLocationChanged += new BoundsAfterLocationChangedDelegate(BoundsAfterLocationChangedHandler);
      _Bounds.AfterSizeChanged += new BoundsAfterSizeChangedDelegate(BoundsAfterSizeChangedHandler);
      _Colorizer = new Colorizer(this);
      _Colorizer.AfterChanged += new ColorizerAfterColorsChangedDelegate(ColorizerAfterColorsChangedHandler);
      _BoundsRefresher = new BoundsChangedRefresher(this);
      // All four refreshers start disabled; the AutoRefresh setter is the single switch that
      // enables them together.
      _BoundsRefresher.Enabled = false;
      _ColorRefresher = new ColorChangedRefresher(this);
      _ColorRefresher.Enabled = false;
      _PropertyRefresher = new PropertyChangedRefresher(this);
      _PropertyRefresher.Enabled = false;
      _VisibleRefresher = new VisibleChangedRefresher(this);
      _VisibleRefresher.Enabled = false;
      _AutoRefresh = false;
      _Clicker = new Clicker(this);
      _Dragger = new Dragger(this);
      _Dragger.IClearClicker = _Clicker;
      _CursorSetter = new CursorSetter(this);
      _Scroller = new Scroller(this);
      _CalculatedBounds = new CalculatedBounds(this);
      _ZOrder = new ZOrder(this);
      _ZOrder.Changed += new ZOrderChangedDelegate(ZOrderChangedHandler);
      _Enabled = true;
      _Visible = true;
      _BeginUpdates = new BooleanStateCounter();
      _BeginUpdates.IncrementOnTrue = true;
      _CanGoHot = true;
    }

    ~Control() // finalizer
    {
      // Runs on the finalizer thread when the garbage collector reclaims the control, and only
      // records the collection.
      GarbageCollectorLog.Collected(this);
    }

    //
    // Protected methods
    //

    protected virtual void OnFormChanged()
    {
      // Only a control with a popup menu model gets a controller: one is created while a form is
      // set and removed from the registry otherwise.
      if (_PopupMenuModel != null)
      {
        if (this.Form != null)
        {
          _PopupMenuController = PopupMenuControllerRegistry.Create(this);
        }
        else
        {
          PopupMenuControllerRegistry.Remove(this);
          _PopupMenuController = null;
        }
      }
    }
    protected void SetShowHot(bool aShowHot)
    {
      _ShowHot = aShowHot;
    }
    protected virtual bool GetShowHot()
    {
      // ShowHot reads through this virtual method, so subclasses can override the effective value
      // while SetShowHot stores the base value.
      return _ShowHot;
    }
    protected void SetCanGoHot(bool aCanGoHot)
    {
      _CanGoHot = aCanGoHot;
    }

    /// <summary>Default empty implementation. Derived classes may override
    /// to perform operations before this control's parent actually changes.
    /// Useful for unsubscribing from events or cleanup.</summary>
    /// <param name="aNewParent">New parent control.</param>
    /// <param name="aOldParent">Old parent control.</param>
    /// <outputs>aNewParent, aOldParent</outputs>
    protected virtual void BeforeSetParent(Control aNewParent, Control aOldParent) { }
    /// <summary>Default empty implementation. Derived classes may override
    /// to perform operations after this control's parent has actually changed.
    /// Useful for resubscribing to events after unsubscribing in
    /// BeforeSetParent().</summary>
    /// <param name="aNewParent">New parent control.</param>
    /// <param name="aOldParent">Old parent control.</param>
    /// <outputs>aNewParent, aOldParent</outputs>
    protected virtual void AfterSetParent(Control aNewParent, Control aOldParent) { }

    protected void InternalAfterFormChanged(Form aNewForm, Form aOldForm)
    {
      // State tied to the old form is dropped first: the paint planner reference and any
      // registered popup controller. A direct switch from one form to another runs both branches.
      if (aOldForm != null)
      {
        _PaintPlanner = null;
        if (_PopupMenuModel != null)
        {
          PopupMenuControllerRegistry.Remove(this);
          _PopupMenuController = null;
        }
      }
      if (aNewForm != null)
      {
        // The planner is looked up by type in the main planner's collection; BeginUpdate and
        // EndUpdate need it to be set whenever Form is.
        _PaintPlanner = (ControlRefreshPaintPlanner)aNewForm.PaintDeck.MainPaintPlanner.PaintPlanners[typeof(ControlRefreshPaintPlanner)];
        if (_PopupMenuModel != null)
        {
          _PopupMenuController = PopupMenuControllerRegistry.Create(this);
        }
      }
      // The subclass hook runs last, after the planner and popup controller already reflect the
      // new form.
      OnAfterFormChanged(aNewForm, aOldForm);
    }
    protected virtual void OnAfterFormChanged(Form aNewForm, Form aOldForm) { }
    protected virtual void OnHotChanged() { }
    protected virtual void OnEnabledChanged(bool aNewValue, bool aOldValue) { }
    protected virtual void SizeChanged(Size aNewSize, Size aOldSize, Size aDelta) { }
    protected virtual void LocationChanged(Point aNewLocation, Point aOldLocation, Point aDelta) { }
    protected virtual void OnVisibleChanged(bool aNewValue, bool aOldValue) { }

    private void BoundsAfterLocationChangedHandler(Bounds aBounds, Point aNewLocation, Point aOldLocation, Point aDelta)
    {
      // The hook runs before Changed subscribers are notified.
      LocationChanged(aNewLocation, aOldLocation, aDelta);
      TriggerChanged();
    }
    private void BoundsAfterSizeChangedHandler(Bounds aBounds, Size aNewSize, Size aOldSize, Size aDelta)
    {
      SizeChanged(aNewSize, aOldSize, aDelta);
      TriggerChanged();
    }
    private void ColorizerAfterColorsChangedHandler()
    {
      ColorsChanged();
      // On every colors change, the stored ShowHot is set from the new colors' ShowHot flag, which
      // overwrites any earlier SetShowHot value.
      SetShowHot(_Colorizer.Colors.ShowHot);
      TriggerChanged();
    }
    protected virtual void ColorsChanged() { }
    private void ZOrderChangedHandler(ZOrder aZOrder)
    {
      TriggerChanged();
    }

    //
    // Protected properties
    //

    protected Clicker Clicker
    {
      get
      {
        return _Clicker;
      }
    }
    protected Colorizer Colorizer
    {
      get
      {
        return _Colorizer;
      }
    }
    protected CursorSetter CursorSetter
    {
      get
      {
        return _CursorSetter;
      }
    }
    protected Dragger Dragger
    {
      get
      {
        return _Dragger;
      }
    }
    protected BoundsChangedRefresher BoundsRefresher
    {
      get
      {
        return _BoundsRefresher;
      }
    }
    protected ColorChangedRefresher ColorRefresher
    {
      get
      {
        return _ColorRefresher;
      }
    }
    protected PropertyChangedRefresher PropertyRefresher
    {
      get
      {
        return _PropertyRefresher;
      }
    }
    protected ControlRefreshPaintPlanner UpdatePaintPlanner
    {
      get
      {
        return _PaintPlanner;
      }
      set
      {
        // Lets subclasses replace the planner taken from the form; the next Form assignment
        // overwrites the replacement.
        _PaintPlanner = value;
      }
    }
    protected VisibleChangedRefresher VisibleRefresher
    {
      get
      {
        return _VisibleRefresher;
      }
    }

    public void BeginUpdate()
    {
      // Does nothing for a detached or effectively hidden control, since _PaintPlanner is only
      // available while a form is set.
      if (ParentVisible && _Form != null)
      {
        if (!(_BeginUpdates.Value)) // if this is the first counter update
        {
          _PaintPlanner.Start(this, this.CalculatedBounds.FormScrolledClipped.AsRectangle);
        }
        _BeginUpdates.Value = true;
      }
    }
    public void BringToFront()
    {
      // No-op when the z-order belongs to no pool.
      if (_ZOrder.Pool != null)
      {
        _ZOrder.Pool.BringToFront(this);
      }
    }
    public virtual void Copy(Control aSource)
    {
      // The exact runtime types must match; an instance of a subclass is rejected too.
      if (aSource.GetType() != this.GetType())
      {
        throw new Exception(GetType().FullName + string.Format(".Copy(): {0} is not of type {1}.", aSource.GetType().Name, this.GetType().Name));
      }
      this.Bounds.Copy(aSource.Bounds);
      _Colorizer.Colors.Copy(aSource._Colorizer.Colors);
      // These are written straight to the fields, so the Enabled and Visible setters' hooks,
      // events and refreshes do not run.
      _Enabled = aSource._Enabled;
      _ShowHot = aSource._ShowHot;
      _Visible = aSource._Visible;
    }
    public Control Clone()
    {
      Control result;
      // Needs a public parameterless constructor on the runtime type. The new instance receives
      // what Copy transfers; Control.Copy carries no parent, form, painter or event subscriptions.
      result = (Control)Activator.CreateInstance(this.GetType());
      result.BeginUpdate();
      result.Copy(this);
      result.EndUpdate();
      return result;
    }
    public void EndUpdate()
    {
      // Both this and BeginUpdate skip a hidden or detached control, so calls made in that state
      // are not counted.
      if (ParentVisible && _Form != null)
      {
        _BeginUpdates.Value = false;
        if (!(_BeginUpdates.Value)) // if all updates have been ended (counter is 0)
        {
          _PaintPlanner.End();
        }
      }
    }
    public ControlCollection GetParentGraph()
    {
      return GetParentGraph(null);
    }
    public ControlCollection GetParentGraph(Control aRootControl)
    {
      ControlCollection result;
      result = new ControlCollection();
      // Each ancestor is inserted at index 0, so the outermost comes first; this control and
      // aRootControl are excluded. For this->A->B->C with C top-level, null gives [C,B,A] and C
      // gives [B,A]. A root that is not an ancestor acts like null.
      for (Control LParent = this; ((LParent.Parent != null) && (LParent.Parent != aRootControl)); LParent = LParent.Parent)
      {
        result.Insert(0, LParent.Parent);
      }
      return result;
    }

    public virtual void MouseDown() { }
    public virtual void MouseUp() { }
    public virtual void MouseMove() { }

    public virtual void Paint(Graphics aGraphics)
    {
      if (_Painter == null)
      {
        // The painter is created from the registry on the first paint; Prepare, Paint and Cleanup
        // then run in that order.
        _Painter = PainterRegistry.CreatePainter(this);
      }
      PaintLog.Paint(this);
      _Painter.Prepare(aGraphics, this);
      _Painter.Paint(aGraphics, this);
      _Painter.Cleanup(aGraphics, this);
    }
    public virtual void Refresh()
    {
      // Paints only when a form is set and this control and every ancestor are visible.
      if (_Form != null && ParentVisible)
      {
        this.PaintDeck.ControlBlaster.PaintControl(this);
      }
    }
    public void SendToBack()
    {
      if (_ZOrder.Pool != null)
      {
        _ZOrder.Pool.SendToBack(this);
      }
    }
    public virtual void SetCursor() { }
    public void SystemColorsChanged()
    {
      _Colorizer.SystemColorsChanged();
    }

    //
    // Public properties
    //

    public bool AutoRefresh
    {
      get
      {
        return _AutoRefresh;
      }
      set
      {
        _AutoRefresh = value;
        // One flag drives all four refreshers; Container switches it on in its constructor, and
        // BandSpring switches it off for its lens.
        _BoundsRefresher.Enabled = _AutoRefresh;
        _ColorRefresher.Enabled = _AutoRefresh;
        _PropertyRefresher.Enabled = _AutoRefresh;
        _VisibleRefresher.Enabled = _AutoRefresh;
      }
    }
    public Bounds Bounds
    {
      get
      {
        return _Bounds;
      }
      set
      {
        // Copies into the existing Bounds object, so the handlers wired up in the constructor stay
        // attached.
        _Bounds.Copy(value);
      }
    }
    public CalculatedBounds CalculatedBounds
    {
      get
      {
        return _CalculatedBounds;
      }
    }
    public bool CanGoHot
    {
      get
      {
        return _CanGoHot;
      }
      set
      {
        _CanGoHot = value;
      }
    }
    public quavono.Cursor Cursor
    {
      get
      {
        return _CursorSetter.Cursor;
      }
      set
      {
        _CursorSetter.Cursor = value;
      }
    }
    public bool Enabled
    {
      get
      {
        return _Enabled;
      }
      set
      {
        // There is no equality check: the hook, EnabledChanged, the property refresher and Changed
        // all run even when the value stays the same, which is why CheckBoxFocusController
        // compares the old and new values.
        bool oldEnabled = _Enabled;
        _Enabled = value;
        OnEnabledChanged(_Enabled, oldEnabled);
        TriggerEnabledChanged(_Enabled, oldEnabled);
        _PropertyRefresher.Refresh();
        TriggerChanged();
      }
    }
    public Form Form
    {
      get
      {
        return _Form;
      }
      set
      {
        Form oldForm = _Form;
        // The field is assigned before InternalAfterFormChanged, so its overrides see the new
        // Form. This setter does not raise BeforeFormChanged or AfterFormChanged.
        _Form = value; // assign new form
        InternalAfterFormChanged(_Form, oldForm); // then do stuff
      }
    }
    public FormOverlay FormOverlayParent
    {
      get
      {
        // Returns this control if it is a FormOverlay, otherwise the nearest ancestor that is one,
        // or null.
        FormOverlay result = null;
        if (this is FormOverlay)
        {
          result = (FormOverlay)this;
        }
        else if (Parent != null)
        {
          result = Parent.FormOverlayParent;
        }
        return result;
      }
    }
    public HotControlBlaster HotControlBlaster
    {
      get
      {
        // Resolution order is this control's own override, then the parent's result, recursively.
        // Only a control without a parent falls back to its own form's paint deck, so a whole
        // subtree ends at its topmost ancestor's form. Returns null if nothing applies.
        if (_HotControlBlaster != null)
        {
          return _HotControlBlaster;
        }
        if (Parent != null)
        {
          return Parent.HotControlBlaster;
        }
        if (this.PaintDeck != null)
        {
          return this.PaintDeck.HotControlBlaster;
        }
        return null;
      }
      set
      {
        _HotControlBlaster = value;
      }
    }
    public HotControlSelector HotControlSelector
    {
      get
      {
        // Same lookup as HotControlBlaster, ending at the topmost ancestor's form.
        if (_HotControlSelector != null)
        {
          return _HotControlSelector;
        }
        if (Parent != null)
        {
          return Parent.HotControlSelector;
        }
        if (this.Form != null)
        {
          return this.Form.HotControlSelector;
        }
        return null;
      }
      set
      {
        _HotControlSelector = value;
      }
    }
    public HotControlPaintPlanner HotControlPaintPlanner
    {
      get
      {
        // Unlike the blaster and selector, this value is not taken from the parent.
        return _HotControlPaintPlanner;
      }
      set
      {
        _HotControlPaintPlanner = value;
      }
    }
    public Control HotLense
    {
      get
      {
        return _HotLense;
      }
      set
      {
        _HotLense = value;
      }
    }
    public bool IsCold
    {
      get
      {
        return !_IsHot;
      }
    }
    public bool IsHot
    {
      get
      {
        return _IsHot;
      }
      set
      {
        bool oldIsHot = _IsHot;
        _IsHot = value;
        // Raised on every assignment, and OnHotChanged runs before the subscribers.
        TriggerHotChanged(this, _IsHot, oldIsHot);
      }
    }
    public Keyboard Keyboard
    {
      get
      {
        // Null while no form is set, like PaintDeck and Pool.
        if (_Form != null)
        {
          return _Form.Keyboard;
        }
        else
        {
          return null;
        }
      }
    }
    public int LevelCount
    {
      get
      {
        int result;
        result = 0;
        // Counts ancestors: a top-level control gives 0, its child 1, and a grandchild 2.
        if (Parent != null)
        {
          result++;
          result += Parent.LevelCount;
        }
        return result;
      }
    }
    public Mouse Mouse
    {
      get
      {
        // Has no null check, so Form must be set before Mouse or any Mouse*Point property is read.
        return _Form.Mouse;
      }
    }
    public Point MousePointOffset
    {
      get
      {
        Point result; Point LParentOffset;
        result = Point.Empty;
        // Sums the locations of all ancestors, leaving out this control's own location. A parent
        // at (10,5) inside a top-level control at (100,50) gives (110,55).
        if (_Parent != null)
        {
          result = _Parent.Bounds.Location;
          LParentOffset = _Parent.MousePointOffset;
          result.Offset(LParentOffset.X, LParentOffset.Y);
        }
        return result;
      }
    }
    public Point MouseUpPoint
    {
      get
      {
        Point result; Point LMousePointOffset; Point LSourceMouseUpPoint;
        LMousePointOffset = MousePointOffset;
        LSourceMouseUpPoint = this.Mouse.FormMouseUpPoint;
        result = LSourceMouseUpPoint;
        // Converts the form-space point into the parent's coordinate space: the form point
        // (150,80) with offset (110,55) gives (40,25). The two properties below do the same.
        result.Offset(-LMousePointOffset.X, -LMousePointOffset.Y);
        return result;
      }
    }
    public Point MouseDownPoint
    {
      get
      {
        Point result; Point LMousePointOffset; Point LSourceMouseDownPoint;
        LMousePointOffset = MousePointOffset;
        LSourceMouseDownPoint = this.Mouse.FormMouseDownPoint;
        result = LSourceMouseDownPoint;
        result.Offset(-LMousePointOffset.X, -LMousePointOffset.Y);
        return result;
      }
    }
    public Point MouseMovePoint
    {
      get
      {
        Point result; Point LMousePointOffset; Point LSourceMouseMovePoint;
        LMousePointOffset = MousePointOffset;
        LSourceMouseMovePoint = this.Mouse.FormMouseMovePoint;
        result = LSourceMouseMovePoint;
        result.Offset(-LMousePointOffset.X, -LMousePointOffset.Y);
        return result;
      }
    }
    public Painter Painter
    {
      get
      {
        return _Painter;
      }
      set
      {
        _Painter = value;
        // Assigning null brings back the registry's default painter; in both cases the control is
        // refreshed.
        if (_Painter == null) // if owner wants default painter...
        {
          _Painter = PainterRegistry.CreatePainter(this); // ...create one for it, if any was registered
        }
        Refresh();
      }
    }
    public PaintDeck PaintDeck
    {
      get
      {
        if (_Form != null)
        {
          return _Form.PaintDeck;
        }
        else
        {
          return null;
        }
      }
    }
    public quavono.Control Parent
    {
      get
      {
        return _Parent;
      }
      set
      {
        Control oldParent = _Parent;
        // Order: BeforeParentChanged subscribers, the BeforeSetParent hook, removal from the old
        // parent's Children, the assignment, addition to the new parent's Children, the
        // AfterSetParent hook, then AfterParentChanged subscribers. All of it runs even when the
        // value is unchanged.
        TriggerBeforeParentChanged(value, oldParent);
        BeforeSetParent(value, oldParent);
        // Every parent must implement IChildren, as Container does; with a parent that does not,
        // the cast throws.
        if (_Parent != null)
        {
          ((IChildren)_Parent).Children.Remove(this);
        }
        _Parent = value;
        if (_Parent != null)
        {
          ((IChildren)_Parent).Children.Add(this);
        }
        AfterSetParent(value, oldParent);
        TriggerAfterParentChanged(value, oldParent);
      }
    }
    public bool ParentEnabled
    {
      get
      {
        bool result;
        // True only when this control and every ancestor are enabled, so one disabled container
        // disables its whole subtree for this check.
        result = (_Enabled && (_Parent == null || (_Parent.ParentEnabled)));
        return result;
      }
    }
    public bool ParentVisible
    {
      get
      {
        bool result;
        // Same rule for visibility; BeginUpdate, EndUpdate and Refresh rely on it.
        result = (_Visible && (_Parent == null || (_Parent.ParentVisible)));
        return result;
      }
    }
    public ControlPool Pool
    {
      get
      {
        if (this.Form != null)
        {
          return this.Form.ControlPool;
        }
        else
        {
          return null;
        }
      }
    }
    public Popup PopupParent
    {
      get
      {
        // Same upward walk as FormOverlayParent, but for the nearest Popup.
        Popup result = null;
        if (this is Popup)
        {
          result = (Popup)this;
        }
        else if (Parent != null)
        {
          result = Parent.PopupParent;
        }
        return result;
      }
    }
    public PopupMenuController PopupMenuController
    {
      get
      {
        return _PopupMenuController;
      }
    }
    public PopupMenuModel PopupMenuModel
    {
      get
      {
        return _PopupMenuModel;
      }
      set
      {
        bool wasActive = false;
        Point oldLocation = Point.Empty;
        // When a model is already active on a form, the old popup's display state and location are
        // saved before its controller is removed.
        if (_PopupMenuModel != null && this.Form != null)
        {
          wasActive = _PopupMenuController.Popup.IsDisplayed;
          oldLocation = _PopupMenuController.Popup.Bounds.Location;
          PopupMenuControllerRegistry.Remove(this);
          _PopupMenuController = null;
          _PopupMenuModel = null;
        }
        _PopupMenuModel = value;
        if (_PopupMenuModel != null && this.Form != null)
        {
          _PopupMenuController = PopupMenuControllerRegistry.Create(this);
          if (wasActive)
          {
            // Replacing the model while its menu is open reopens the new menu at the same
            // location. Without a form only the field changes, and InternalAfterFormChanged
            // creates the controller later.
            _PopupMenuController.Show(this, oldLocation);
          }
        }
      }
    }
    public Scroller Scroller
    {
      get
      {
        return _Scroller;
      }
    }
    public bool ShowHot
    {
      get
      {
        return GetShowHot();
      }
    }
    public bool Visible
    {
      get
      {
        return _Visible;
      }
      set
      {
        // Like Enabled, this raises the hook, VisibleChanged and Changed on every assignment, but
        // unlike Enabled it does not call the property refresher.
        bool oldVisible = _Visible;
        _Visible = value;
        OnVisibleChanged(_Visible, oldVisible);
        TriggerVisibleChanged(_Visible, oldVisible);
        TriggerChanged();
      }
    }
    public ZOrder ZOrder
    {
      get
      {
        return _ZOrder;
      }
    }

    //
    // Events
    //

    protected void TriggerBeforeParentChanged(Control aNewParent, Control aOldParent)
    {
      // With no subscribers the field is null and the trigger does nothing; every Trigger method
      // here uses the same test.
      if (_BeforeParentChangedDelegate != null)
      {
        _BeforeParentChangedDelegate(this, aNewParent, aOldParent);
      }
    }
    public event ControlBeforeParentChangedDelegate BeforeParentChanged
    {
      add
      {
        // Subscriptions are combined into and removed from this private field through Delegator,
        // and the matching Trigger method invokes the field.
        _BeforeParentChangedDelegate = (ControlBeforeParentChangedDelegate)Delegator.Add(_BeforeParentChangedDelegate, value);
      }
      remove
      {
        _BeforeParentChangedDelegate = (ControlBeforeParentChangedDelegate)Delegator.Remove(_BeforeParentChangedDelegate, value);
      }
    }
    protected void TriggerAfterParentChanged(Control aNewParent, Control aOldParent)
    {
      if (_AfterParentChangedDelegate != null)
      {
        _AfterParentChangedDelegate(this, aNewParent, aOldParent);
      }
    }
    public event ControlAfterParentChangedDelegate AfterParentChanged
    {
      add
      {
        _AfterParentChangedDelegate = (ControlAfterParentChangedDelegate)Delegator.Add(_AfterParentChangedDelegate, value);
      }
      remove
      {
        _AfterParentChangedDelegate = (ControlAfterParentChangedDelegate)Delegator.Remove(_AfterParentChangedDelegate, value);
      }
    }
    protected void TriggerChanged()
    {
      if (_ChangedDelegate != null)
      {
        // Changed is the common notification for bounds, colors, z-order, enabled and visible
        // changes.
        _ChangedDelegate(this);
      }
    }
    public event ControlChangedDelegate Changed
    {
      add
      {
        _ChangedDelegate = (ControlChangedDelegate)Delegator.Add(_ChangedDelegate, value);
      }
      remove
      {
        _ChangedDelegate = (ControlChangedDelegate)Delegator.Remove(_ChangedDelegate, value);
      }
    }
    protected void TriggerEnabledChanged(bool aNewValue, bool aOldValue)
    {
      if (_EnabledChangedDelegate != null)
      {
        _EnabledChangedDelegate(this, aNewValue, aOldValue);
      }
    }
    public event ControlEnabledChangedDelegate EnabledChanged
    {
      add
      {
        _EnabledChangedDelegate = (ControlEnabledChangedDelegate)Delegator.Add(_EnabledChangedDelegate, value);
      }
      remove
      {
        _EnabledChangedDelegate = (ControlEnabledChangedDelegate)Delegator.Remove(_EnabledChangedDelegate, value);
      }
    }
    public void TriggerBeforeFormChanged(Form aNewForm, Form aOldForm)
    {
      // Public, unlike most triggers here, so it can be raised from outside this class; the Form
      // setter does not raise it.
      if (_BeforeFormChangedDelegate != null)
      {
        _BeforeFormChangedDelegate(this, aNewForm, aOldForm);
      }
    }
    public event ControlBeforeFormChangedDelegate BeforeFormChanged
    {
      add
      {
        _BeforeFormChangedDelegate = (ControlBeforeFormChangedDelegate)Delegator.Add(_BeforeFormChangedDelegate, value);
      }
      remove
      {
        _BeforeFormChangedDelegate = (ControlBeforeFormChangedDelegate)Delegator.Remove(_BeforeFormChangedDelegate, value);
      }
    }
    public void TriggerAfterFormChanged(Form aNewForm, Form aOldForm)
    {
      if (_AfterFormChangedDelegate != null)
      {
        _AfterFormChangedDelegate(this, aNewForm, aOldForm);
      }
    }
    public event ControlAfterFormChangedDelegate AfterFormChanged
    {
      add
      {
        _AfterFormChangedDelegate = (ControlAfterFormChangedDelegate)Delegator.Add(_AfterFormChangedDelegate, value);
      }
      remove
      {
        _AfterFormChangedDelegate = (ControlAfterFormChangedDelegate)Delegator.Remove(_AfterFormChangedDelegate, value);
      }
    }
    private void TriggerHotChanged(Control aControl, bool aNewHot, bool aOldHot)
    {
      // Only the IsHot setter raises this, and the hook runs before the subscribers.
      OnHotChanged();
      if (_HotChangedDelegate != null)
      {
        _HotChangedDelegate(aControl, aNewHot, aOldHot);
      }
    }
    public event ControlHotChangedDelegate HotChanged
    {
      add
      {
        _HotChangedDelegate = (ControlHotChangedDelegate)Delegator.Add(_HotChangedDelegate, value);
      }
      remove
      {
        _HotChangedDelegate = (ControlHotChangedDelegate)Delegator.Remove(_HotChangedDelegate, value);
      }
    }
    protected void TriggerVisibleChanged(bool aNewValue, bool aOldValue)
    {
      if (_VisibleChangedDelegate != null)
      {
        _VisibleChangedDelegate(this, aNewValue, aOldValue);
      }
    }
    public event ControlVisibleChangedDelegate VisibleChanged
    {
      add
      {
        _VisibleChangedDelegate = (ControlVisibleChangedDelegate)Delegator.Add(_VisibleChangedDelegate, value);
      }
      remove
      {
        _VisibleChangedDelegate = (ControlVisibleChangedDelegate)Delegator.Remove(_VisibleChangedDelegate, value);
      }
    }

    #region Implementation of IBounds

    /// <summary>
    /// These interface members are explicit. Several of them, such as the clicker and the
    /// refreshers, reach helpers whose class-level properties are protected, which is how
    /// CheckBoxFocusController gets the clicker by casting to IClicker.
    /// </summary>
    Bounds IBounds.Bounds
    {
      get { return _Bounds; }
    }

    #endregion

    #region Implementation of IBoundsChangedRefresher

    BoundsChangedRefresher IBoundsChangedRefresher.Refresher
    {
      get { return _BoundsRefresher; }
    }

    #endregion

    #region Implementation of IClicker

    Clicker IClicker.Clicker
    {
      get { return _Clicker; }
    }

    #endregion

    #region Implementation of IColorizer

    Colorizer IColorizer.Colorizer
    {
      get { return _Colorizer; }
    }

    #endregion

    #region Implementation of IColorChangedRefresher

    ColorChangedRefresher IColorChangedRefresher.Refresher
    {
      get { return _ColorRefresher; }
    }

    #endregion

    #region Implementation of ICursorSetter

    CursorSetter ICursorSetter.CursorSetter
    {
      get { return _CursorSetter; }
    }

    #endregion

    #region Implementation of IDragger

    Dragger IDragger.Dragger
    {
      get { return _Dragger; }
    }

    #endregion

    #region Implementation of IPropertyChangedRefresher

    PropertyChangedRefresher IPropertyChangedRefresher.Refresher
    {
      get { return _PropertyRefresher; }
    }

    #endregion

    #region Implementation of IVisibleChangedRefresher

    VisibleChangedRefresher IVisibleChangedRefresher.Refresher
    {
      get { return _VisibleRefresher; }
    }

    #endregion

    #region Implementation of IZOrder

    ZOrder IZOrder.ZOrder
    {
      get { return _ZOrder; }
    }

    #endregion
  }
}
