/*
 * Plans for whole-form and divider repaints. FormLoadedPaintPlan only claims A priority. Form
 * resize and control-system swap refresh through FormBlaster at B priority. The shuttering plans
 * run at E priority: they open the deck's cache mode in Prepare and close it at the end of
 * Execute, so Prepare must come first.
 */
using System;
using System.Windows.Forms;

namespace quavono
{
  public class FormLoadedPaintPlan : PaintPlan
  {
    public FormLoadedPaintPlan(PaintDeck aPaintDeck)
      : base(aPaintDeck)
    {
      SetPriority(PaintPriority.APlan);
    }
  }

  public class FormResizePaintPlan : PaintPlan
  {
    public FormResizePaintPlan(PaintDeck aPaintDeck)
      : base(aPaintDeck)
    {
      SetPriority(PaintPriority.BPlan);
      // The deck stays locked from construction until Execute, which unlocks it before refreshing
      // offscreen.
      PaintDeck.Lock(this);
    }

    public override void Execute()
    {
      PaintDeck.Unlock(this);
      PaintDeck.FormBlaster.RefreshOffscreen(this);
    }
  }

  public class SwapControlSystemPaintPlan : PaintPlan
  {
    public SwapControlSystemPaintPlan(PaintDeck aPaintDeck)
      : base(aPaintDeck)
    {
      SetPriority(PaintPriority.BPlan);
    }

    public override void Execute()
    {
      PaintDeck.FormBlaster.Refresh(this);
    }
  }

  public class ShutteringPaintPlan : PaintPlan
  {
    private Divider _Divider;


    public ShutteringPaintPlan(PaintDeck aPaintDeck, Divider aDivider)
      : base(aPaintDeck)
    {
      _Divider = aDivider;
      SetPriority(PaintPriority.EPlan);
    }

    public override void Prepare(params Object[] aParameters)
    {
      PaintDeck.StartCacheMode();
    }

    public override void Execute()
    {
      // Strands are painted before the divider refreshes, inside the cache mode that Prepare
      // opened.
      _Divider.PaintStrands();
      _Divider.Refresh();

      PaintDeck.EndCacheMode();
    }

  }

  public class TwoWayShutteringPaintPlan : PaintPlan
  {
    private TwoWayDivider _TwoWayDivider;


    public TwoWayShutteringPaintPlan(PaintDeck aPaintDeck, TwoWayDivider aTwoWayDivider)
      : base(aPaintDeck)
    {
      _TwoWayDivider = aTwoWayDivider;
      SetPriority(PaintPriority.EPlan);
    }

    public override void Prepare(params Object[] aParameters)
    {
      PaintDeck.StartCacheMode();
    }

    public override void Execute()
    {
      _TwoWayDivider.PaintStrands();
      // The guided divider, when present, is refreshed before the two-way divider itself.
      if (_TwoWayDivider.GuidedDivider != null)
      {
        _TwoWayDivider.GuidedDivider.Refresh();
      }
      _TwoWayDivider.Refresh();
      PaintDeck.EndCacheMode();
    }
  }
}
