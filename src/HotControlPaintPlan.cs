/*
 * Paints a control in its hot look at B priority. Prepare must run first; it takes the hot control
 * from parameter 1 and the cold one from parameter 2.
 */
namespace quavono
{
  /// <summary>
  /// Summary description for HotControlPaintPlan.
  /// </summary>
  public class HotControlPaintPlan : PaintPlan
  {
    private Control _HotControl;
    private Control _ColdControl;
    public HotControlPaintPlan(PaintDeck aPaintDeck, Control aHotControl, Control aColdControl)
      : base(aPaintDeck)
    {  
      SetPriority(PaintPriority.BPlan);
    }

    public override void Prepare(params object[] aParameters)
    {
      _HotControl = (Control)aParameters[1];
      _ColdControl = (Control)aParameters[2];
    }

    public override void Execute()
    {
      // Nothing is painted unless the control shows hot, has a form and its parent is visible.
      if (_HotControl.ShowHot && _HotControl.Form != null && _HotControl.ParentVisible)
        _HotControl.PaintDeck.HotControlBlaster.PaintHot(_HotControl);
    }
  }
}
