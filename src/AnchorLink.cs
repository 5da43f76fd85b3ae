/*
 * Keeps a control's bounds anchored to its parent's bounds: when the parent resizes, the child
 * either grows by the same amount or has its left or top edge moved by it. Four optional setting
 * objects are each created on first read and report changes to ChangedHandler. ChangedHandler
 * recomputes the stretch and shift flags and subscribes to or unsubscribes from the parent's
 * size-change event. The parent's Bounds come from the control's BeforeParentChanged event, and
 * each size delta is routed to a per-axis or a combined update of _ChildBounds.
 */
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
public class AnchorLink
{
    private Control _Control;

    private Bounds _ChildBounds;
    private Bounds _ParentBounds;

    /// <summary>
    /// Derived flags, rewritten only by AssessAnchorState; on each axis at most one of stretch or
    /// shift is set, and stretch wins.
    /// </summary>
    private bool _StretchWidth;
    private bool _StretchHeight;

    private bool _ShiftRight;
    private bool _ShiftDown;

    private Stretcher _Stretcher;
    private Shifter _Shifter;

    private HeightStretcher _HeightStretcher;
    private WidthStretcher _WidthStretcher;

    /// <summary>
    /// _Active is true when any flag is set; _Hooked records whether the size handler is
    /// subscribed, so it is never added or removed twice.
    /// </summary>
    private bool _Active;
    private bool _Hooked;

    public AnchorLink(Control aControl)
    {
        this._Control = aControl;

        this._Control.BeforeParentChanged += new
          ControlBeforeParentChangedDelegate(ControlBeforeParentChangedHandler);

        this._ChildBounds = this._Control.Bounds;
    }

    private void ControlBeforeParentChangedHandler(Control aControl, Control aNewParent, 
                                                                     Control aOldParent)
      {
        // Clearing first unhooks from the old parent; when a new parent exists the second
        // assignment replaces null, so the subscription moves from the old parent to the new one.
        if (null != aOldParent)
        {
            ParentBounds = null;
        }
        if (null != aNewParent)
        {
            ParentBounds = aNewParent.Bounds;
        }
    }

    private void ParentBoundsWidthChanged(int aWidthDelta)
    {
        // Stretch wins: a parent width change of +30 makes a stretched child 30 wider with its
        // left edge unchanged, while a right-shifted child keeps its width and moves its left edge
        // 30.
        if (_StretchWidth)
        {
            _ChildBounds.Width += aWidthDelta;

            return;
        }

        if (_ShiftRight)
        {
            _ChildBounds.Left += aWidthDelta;
        }
    }

    private void ParentBoundsHeightChanged(int aHeightDelta)
    {
        if (_StretchHeight)
        {
            _ChildBounds.Height += aHeightDelta;

            return;
        }

        if (_ShiftDown)
        {
            _ChildBounds.Top += aHeightDelta;
        }
    }

    /// <summary>
    /// Used when both dimensions change at once: builds size and location from copies, then writes
    /// each at most once. Stretching width and shifting down with delta (10, 5) gives width +10 and
    /// top +5.
    /// </summary>
    private void ParentBoundsSizeChanged(Size aDelta)
    {
        bool resizing = false;
        bool shifting = false;

        Point childLocation = _ChildBounds.Location;
        Size childSize = _ChildBounds.Size;

        if (_StretchWidth)
        {
            childSize.Width = _ChildBounds.Width + aDelta.Width;

            resizing = true;
        }
        else if (_ShiftRight)
        {
            childLocation.Offset(aDelta.Width, 0);

            shifting = true;
        }

        if (_StretchHeight)
        {
            childSize.Height = _ChildBounds.Height + aDelta.Height;

            resizing = true;
        }
        else if (_ShiftDown)
        {
            childLocation.Offset(0, aDelta.Height);

            shifting = true;
        }

        if (resizing)
        {
            _ChildBounds.Size = childSize;
        }

        if (shifting)
        {
            _ChildBounds.Location = childLocation;
        }
    }

    private void ParentBoundsAfterSizeChangedHandler(Bounds aBounds,
                                                     Size aNewSize, 
                                                     Size aOldSize, Size aDelta)
      {
        // Both non-zero goes to the combined update, one non-zero goes to its single-axis method,
        // and a zero delta changes nothing.
        if ((0 != aDelta.Width) && (0 != aDelta.Height))
        {
            this.ParentBoundsSizeChanged(aDelta);
            return;
        }

        if (0 != aDelta.Width)
        {
            this.ParentBoundsWidthChanged(aDelta.Width);
            return;
        }

        if (0 != aDelta.Height)
        {
            this.ParentBoundsHeightChanged(aDelta.Height);
        }
    }

    private void ChangedHandler()
    {
        // Flags are recomputed first, so a link with no active setting stops receiving parent size
        // changes.
        AssessAnchorState();

        if (_Active)
        {
            HookParentBounds();
        }
        else
        {
            UnHookParentBounds();
        }
    }

    private void HookParentBounds()
    {
        if ((null != _ParentBounds) && !_Hooked)
        {
            _Hooked = true;

            _ParentBounds.AnchorLinks += new 
              BoundsAfterSizeChangedDelegate(ParentBoundsAfterSizeChangedHandler);
        }
    }

    private void UnHookParentBounds()
    {
        if ((null != _ParentBounds) && _Hooked)
        {
            _Hooked = false;
    
            _ParentBounds.AnchorLinks -= new 
              BoundsAfterSizeChangedDelegate(ParentBoundsAfterSizeChangedHandler);
        }
    }

    private void AssessAnchorState()
    {
        _StretchWidth = false;
        _StretchHeight = false;

        _ShiftRight = false;
        _ShiftDown = false;

        // Either stretcher enables width stretching, and Shifter.Right counts only when neither
        // does; height follows the same rule with Shifter.Bottom.
        if (((null != _WidthStretcher) && _WidthStretcher.Width) ||
            ((null != _Stretcher) && _Stretcher.Width))
        {
            _StretchWidth = true;
        }
        else if ((null != _Shifter) && _Shifter.Right)
        {
            _ShiftRight = true;
        }

        if (((null != _HeightStretcher) && _HeightStretcher.Height) ||
            ((null != _Stretcher) && _Stretcher.Height))
        {
            _StretchHeight = true;
        }
        else if ((null != _Shifter) && _Shifter.Bottom)
        {
            _ShiftDown = true;
        }

        _Active = _StretchWidth || _StretchHeight || 
                    _ShiftRight || _ShiftDown;
    }

    public void Copy(AnchorLink aSource)
    {
        // Dropping all four settings and calling ChangedHandler clears every flag and unhooks; the
        // getters then create fresh, subscribed objects only for settings the source has.
        this._Stretcher = null;
        this._Shifter = null;
        this._HeightStretcher = null;
        this._WidthStretcher = null;
        ChangedHandler();

        if (null != aSource._Stretcher)
        {
            Stretcher.Width = aSource._Stretcher.Width;
            Stretcher.Height = aSource._Stretcher.Height;
        }

        if (null != aSource._Shifter)
        {
            Shifter.Bottom = aSource._Shifter.Bottom;
            Shifter.Right = aSource._Shifter.Right;
        }

        if (null != aSource._HeightStretcher)
        {
            HeightStretcher.Height = aSource._HeightStretcher.Height;
        }

        if (null != aSource._WidthStretcher)
        {
            WidthStretcher.Width = aSource._WidthStretcher.Width;
        }
    }

    public Bounds ParentBounds
    {
        set
        {
            // Unhooking before replacing is needed, or the old parent's events would keep resizing
            // this child.
            this.UnHookParentBounds();
            this._ParentBounds = value;
            if (_Active)
            {
                HookParentBounds();
            }
        }

        get
        {
            return(this._ParentBounds);
        }
    }

    public Bounds ChildBounds
    {
        get
        {
            return(this._ChildBounds);
        }
    }

    public Stretcher Stretcher
    {
        get
        {
            // Created on first read and subscribed to ChangedHandler; Shifter, WidthStretcher and
            // HeightStretcher follow the same lazy pattern.
            if (null == _Stretcher)
            {
                this._Stretcher = new Stretcher();
                this._Stretcher.Changed += new StretcherChangedDelegate(ChangedHandler);
            }

            return(this._Stretcher);
        }
    }

    public Shifter Shifter
    {
        get
        {
            if (null == _Shifter)
            {
                this._Shifter = new Shifter();
                this._Shifter.Changed += new ShifterChangedDelegate(ChangedHandler);
            }

            return(this._Shifter);
        }
    }

    public WidthStretcher WidthStretcher
    {
        get
        {
            if (null == _WidthStretcher)
            {
                this._WidthStretcher = new WidthStretcher();
                this._WidthStretcher.Changed += new StretcherChangedDelegate(ChangedHandler);
            }

            return(this._WidthStretcher);
        }
    }

    public HeightStretcher HeightStretcher
    {
        get
        {
            if (null == _HeightStretcher)
            {
                this._HeightStretcher = new HeightStretcher();
                this._HeightStretcher.Changed += new StretcherChangedDelegate(ChangedHandler);
            }

            return(this._HeightStretcher);
        }
    }

    public Control Control
    {
        get
        {
            return(this._Control);
        }
    }
}
}
