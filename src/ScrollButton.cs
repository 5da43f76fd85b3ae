/*
 * An arrow button on a scroll bar that raises its Scroll event once on press and then repeatedly
 * through an AutoScroller until release. MouseDown starts the auto-repeat before firing the first
 * scroll, and MouseUp stops it. Each mouse handler refreshes the button, so its drawing can follow
 * IsDown, which reads the clicker state.
 */
namespace quavono {
	public class ScrollButton : Control {

		private ScrollDelegate _ScrollDelegate;
		private AutoScroller _AutoScroller;
		private ScrollBarStyle _Style;

		public ScrollButton() {
			BoundsRefresher.Enabled = false;
			_AutoScroller = new AutoScroller(new AutoScrollDelegate(TriggerScroll));
			Colorizer.Colors = new XPThemeScrollButtonColors();
			_Style = new NormalScrollBarStyle();
		}

		public override void MouseDown() {
			base.MouseDown();
			_AutoScroller.Start();
			TriggerScroll();
			Refresh();
		}

		public override void MouseMove() {
			base.MouseMove();
			Refresh();
		}

        public override void MouseUp() {
            base.MouseUp();
            _AutoScroller.Stop();
            Refresh();
        }

		public event ScrollDelegate Scroll {
			add {
				// Each add or remove replaces the single delegate field with what Delegator
				// returns. TriggerScroll calls that field only when it is non-null.
				_ScrollDelegate = (ScrollDelegate)Delegator.Add(_ScrollDelegate, value);
			}
			remove {
				_ScrollDelegate = (ScrollDelegate)Delegator.Remove(_ScrollDelegate, value);
			}
		}

		public ScrollButtonColors Colors {
			get {
				return (ScrollButtonColors)Colorizer.Colors;
			}
			set {
				Colorizer.Colors = value;
			}
		}

		public bool IsDown {
			get {
				return Clicker.Clicking;
			}
		}

		public ScrollBarStyle Style {
			get {
				return _Style;
			}
			set {
				_Style = value.Clone();
			}
		}

		private void TriggerScroll() {
			if (_ScrollDelegate != null) {
				_ScrollDelegate(this);
			}
		}
	}
}
