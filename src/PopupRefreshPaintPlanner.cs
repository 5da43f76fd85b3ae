/*
 * Schedules a popup repaint: Start creates a plan for the popup and End executes it through the
 * main planner. Executing recalculates the popup's shadow bounds, when it has a shadow, before the
 * deck's popup blaster refreshes the popup.
 */
using System.Drawing;

namespace quavono
{
    public class PopupRefreshPaintPlan : PaintPlan
    {
        private Popup _Popup;

        public PopupRefreshPaintPlan(PaintDeck aPaintDeck, Popup aPopup)
            : base(aPaintDeck)
        {
            _Popup = aPopup;
            
            this.SetPriority(PaintPriority.CPlan);
        }

        public override void Execute()
        {
            if (_Popup.Shadow != null)
            {
                _Popup.Shadow.CalculateBounds();
            }

            this.PaintDeck.PopupBlaster.Refresh(_Popup);
        }
    }

    public class PopupRefreshPaintPlanner : ControlRefreshPaintPlanner
    {
        public PopupRefreshPaintPlanner(PaintDeck aPaintDeck, IMainPaintPlanner aIMainPaintPlanner)
            : base(aPaintDeck, aIMainPaintPlanner)
        { }

        public override void Start(Control aControl, Rectangle aOldRectangle)
        {
            // The control must be a Popup, or the cast throws.
            IMainPaintPlanner.CreatePlan(typeof(PopupRefreshPaintPlan), PaintDeck, (Popup) aControl);
        }

        public override void End()
        {
            IMainPaintPlanner.ExecutePlan(typeof(PopupRefreshPaintPlan));
        }
    }
}
