/*
 * Paints one menu item button in three calls that must run in order. Prepare casts the control to
 * a MenuItemButton and caches everything the drawing needs: colours, fresh brush and pen sets,
 * style, texts, the image for the current state, and every rectangle and point. Paint then layers
 * the fill, border, check box, checkmark or image, text, shortcut and side-car arrow onto a
 * zero-based surface. Cleanup drops the cached references. Most painting steps choose their colour
 * by trying hot, then enabled, then disabled, and they draw nothing when the matching Show flag is
 * off.
 */
using System.Drawing ;
using System.Drawing.Drawing2D ;
using System.Drawing.Text ;

namespace quavono {
	public class MenuItemButtonPainter : Painter {

		MenuItemButton	_MenuItemButton ;
		MenuItemButtonColors	_Colors ;
		MenuItemButtonBrushes	_Brushes ;
		MenuItemButtonPens	_Pens ;
		/// <summary>
		/// Chosen once in Prepare by SelectTextBrush and shared by the text and the shortcut. When
		/// it is null, neither of them is drawn.
		/// </summary>
		Brush	_TextBrush ;
		MenuStyle	_Style ;
		string  _Text ;
		string	_ShortcutKeyText ;
		StringFormat	_StringFormat ;
		Font	_Font ;
		Image	_Image ;
		Rectangle	_FillRectangle ;
		Rectangle	_BorderRectangle ;
		/// <summary>
		/// The rightmost SideCarArrowStripWidth pixels of the item, at full height. For example, an
		/// item 200 wide with a 16-pixel strip gives x 184 to 199.
		/// </summary>
		Rectangle	_SideCarArrowRectangle ;
		Rectangle	_CheckBoxFillRectangle ;
		Rectangle	_CheckBoxBorderRectangle ;
		Rectangle	_ImageStripRectangle ;
		Point[]		_CheckmarkLine1 ;
		Point[]		_CheckmarkLine2 ;
		Point		_ImageLocation ;
		Point		_TextLocation ;
		Point		_ShortcutKeyTextLocation ;
		/// <summary>
		/// Subtracted from the origin before the text is drawn, so the text lands at TextLocation
		/// minus this offset. For example, location (30,4) with offset (2,0) draws at (28,4).
		/// </summary>
		Point		_TranslateTransform ;
		Point		_ShortcutKeyTranslateTransform ;

		/// <summary>
		/// Must run before Paint, because every painting step reads the fields set here. The cast
		/// throws if the control is not a MenuItemButton. _Colors and _Brushes are set before
		/// SelectTextBrush runs, because it reads both.
		/// </summary>
		public override void Prepare(Graphics aGraphics , Control aControl) {
			_MenuItemButton = (MenuItemButton)aControl ;
			_Colors = _MenuItemButton.Colors ;
			_Brushes = new MenuItemButtonBrushes(_Colors) ;
			_Pens = new MenuItemButtonPens(_Colors) ;
			_Style = _MenuItemButton.Style ;
			MenuItem	lMenuItem = _MenuItemButton.MenuItem ;

			// The text keeps its ampersand, which the format draws as the accelerator's underline.
			_Text = lMenuItem.Text ;
			_Font = _MenuItemButton.Font ;
			_StringFormat = new StringFormat() ;
			_StringFormat.HotkeyPrefix = HotkeyPrefix.Show ;
			// The shortcut text is only read by PaintShortcut, which Paint calls only when
			// HasShortcutKey is true, so it is fetched only then.
			if (HasShortcutKey) {
				_ShortcutKeyText = lMenuItem.ShortcutKey.DisplayText ;
			}
			_TextBrush = SelectTextBrush() ;
			_TextLocation = _MenuItemButton.TextLocation ;
			_TranslateTransform = _MenuItemButton.TranslateTransform ;
			_ShortcutKeyTextLocation = _MenuItemButton.ShortcutKeyTextLocation ;
			_ShortcutKeyTranslateTransform = _MenuItemButton.ShortcutKeyTranslateTransform ;

			_FillRectangle = _MenuItemButton.Bounds.AsZeroBasisRectangle ;
			_BorderRectangle = _MenuItemButton.Bounds.AsZeroBasisDrawRectangle ;
			_ImageStripRectangle = new Rectangle(0 , 0 , _Style.ImageStripWidth , _FillRectangle.Height) ;
			// This uses the same width as the fill rectangle, so the strip tracks the item's right
			// edge.
			_SideCarArrowRectangle = new Rectangle(_FillRectangle.Width - _Style.SideCarArrowStripWidth , 0 , _Style.SideCarArrowStripWidth , _FillRectangle.Height) ;

			// The check box sits in the image strip, in from the left by its offset and centred
			// vertically; the border rectangle is one pixel smaller, as DrawRectangle needs.
			_CheckBoxFillRectangle = new Rectangle(_Style.MenuItemCheckBoxOffset , (_FillRectangle.Height - _Style.MenuItemCheckBoxHeight) / 2 , _Style.MenuItemCheckBoxWidth , _Style.MenuItemCheckBoxHeight) ;
			_CheckBoxBorderRectangle = new Rectangle(_CheckBoxFillRectangle.Location , new Size(_CheckBoxFillRectangle.Width - 1 , _CheckBoxFillRectangle.Height - 1)) ;

			// Two polylines one pixel apart give a checkmark two pixels thick, centred in the box.
			int		lX = _CheckBoxFillRectangle.Left + _CheckBoxFillRectangle.Width / 2 ;
			int		lY = _CheckBoxFillRectangle.Top + _CheckBoxFillRectangle.Height / 2 ;
			_CheckmarkLine1 = new Point[] {new Point(lX - 3 , lY - 1) , new Point(lX - 1 , lY + 1) , new Point(lX + 3 , lY - 3)} ;
			_CheckmarkLine2 = new Point[] {new Point(lX - 3 , lY) , new Point(lX - 1 , lY + 2) , new Point(lX + 3 , lY - 2)} ;

			// As on tool buttons: the hot image (with its shadow) when hot, the faded one when
			// enabled and the greyed one when disabled, centred on the check box.
			if (IsDisabled) {
				_Image = lMenuItem.GeneratedImages.Disabled ;
			}
			else if (IsHot) {
				_Image = lMenuItem.GeneratedImages.Hot ;
			}
			else {
				_Image = lMenuItem.GeneratedImages.Normal ;
			}
			if (_Image != null) {
				// The image is centred on the box centre. For example, a 16 by 16 image on centre
				// (11,10) is drawn at (3,2).
				_ImageLocation = new Point(lX - _Image.Width / 2 , lY - _Image.Height / 2) ;
			}
		}

		/// <summary>
		/// The call order is the layering: each step draws over the ones before it. A checked item
		/// shows its image inside the check box in place of the checkmark; an unchecked item shows
		/// the image with no box.
		/// </summary>
		public override void Paint(Graphics aGraphics , Control aControl) {

			PaintFill(aGraphics) ;
			PaintBorder(aGraphics) ;

			if (IsChecked) {
				PaintCheckBoxFill(aGraphics) ;
				PaintCheckBoxBorder(aGraphics) ;

				if (!HasImage) {
					PaintCheckmark(aGraphics) ;
				}
			}

			PaintImage(aGraphics) ;
			PaintText(aGraphics) ;

			if (HasShortcutKey) {
				PaintShortcut(aGraphics) ;
			}

			if (HasSideCar) {
				PaintSideCarArrow(aGraphics) ;
			}
		}

		/// <summary>
		/// After this, the state properties such as IsHot and IsChecked throw, because
		/// _MenuItemButton is null. Prepare must run again before the next Paint.
		/// </summary>
		public override void Cleanup(Graphics aGraphics , Control aControl) {
			_MenuItemButton = null ;
			_Colors = null ;
			_Brushes = null ;
			_Pens = null ;
			_Text = null ;
			_Font = null ;
			_Style = null ;
			_StringFormat = null ;
			_Image = null ;
			_CheckmarkLine1 = null ;
			_TextBrush = null ;
		}
		/// <summary>
		/// Checked items try the checked brushes and unchecked items the plain ones, each in the
		/// order hot, enabled, disabled. A state whose Show flag is off falls through to the next.
		/// A checked item never falls back to the unchecked brushes, and if nothing matches the
		/// result is null.
		/// </summary>
		Brush SelectTextBrush() {
			Brush	vBrush = null ;

			if (IsChecked) {
				if (IsHot && _Colors.ShowHotCheckedText) {
					vBrush = _Brushes.HotCheckedText ;
				}
				else if (IsEnabled && _Colors.ShowCheckedText) {
					vBrush = _Brushes.CheckedText ;
				}
				else if (IsDisabled && _Colors.ShowDisabledCheckedText) {
					vBrush = _Brushes.DisabledCheckedText ;
				}
			}
			else if (IsHot && _Colors.ShowHotText) {
				vBrush = _Brushes.HotText ;
			}
			else if (IsEnabled && _Colors.ShowText) {
				vBrush = _Brushes.Text ;
			}
			else if (IsDisabled && _Colors.ShowDisabledText) {
				vBrush = _Brushes.DisabledText ;
			}

			return vBrush ;
		}


		/// <summary>
		/// A hot fill replaces the image strip, which is painted only when the hot branch was not
		/// taken. When IsTranslucent reports the hot colour and the normal fill is shown, the
		/// normal fill goes down first so the hot colour blends over it. A hot item whose
		/// ShowHotFill is off falls through to the enabled or disabled fill.
		/// </summary>
		void PaintFill(Graphics aGraphics) {
			bool	vPaintImageStrip = true ;

			if (IsHot && _Colors.ShowHotFill) {
				if (_Colors.ShowFill && IsTranslucent(_Colors.HotFill)) {
					aGraphics.FillRectangle(_Brushes.Fill , _FillRectangle) ;
				}
				vPaintImageStrip = false ;
				aGraphics.FillRectangle(_Brushes.HotFill , _FillRectangle) ;
			}
			else if (IsEnabled && _Colors.ShowFill) {
				aGraphics.FillRectangle(_Brushes.Fill , _FillRectangle) ;
			}
			else if (IsDisabled && _Colors.ShowDisabledFill) {
				aGraphics.FillRectangle(_Brushes.DisabledFill , _FillRectangle) ;
			}

			if (vPaintImageStrip && _Colors.ShowImageStrip) {
				aGraphics.FillRectangle(_Brushes.ImageStrip , _ImageStripRectangle) ;
			}
		}

		/// <summary>
		/// Drawn after the fill so the outline lies on top of it, using the same precedence as the
		/// fill.
		/// </summary>
		void PaintBorder(Graphics aGraphics) {
			if (IsHot && _Colors.ShowHotBorder) {
				aGraphics.DrawRectangle(_Pens.HotBorder , _BorderRectangle) ;
			}
			else if (IsEnabled && _Colors.ShowBorder) {
				aGraphics.DrawRectangle(_Pens.Border , _BorderRectangle) ;
			}
			else if (IsDisabled && _Colors.ShowDisabledBorder) {
				aGraphics.DrawRectangle(_Pens.DisabledBorder , _BorderRectangle) ;
			}
		}

		void PaintImage(Graphics aGraphics) {
			if (HasImage) {
				aGraphics.DrawImage(_Image , _ImageLocation.X , _ImageLocation.Y) ;
			}
		}

		/// <summary>
		/// Layers the box like PaintFill does: a translucent hot box fill is laid over the normal
		/// box fill when that is shown.
		/// </summary>
		void PaintCheckBoxFill(Graphics aGraphics) {
			if (IsHot && _Colors.ShowHotCheckBoxFill) {
				if (_Colors.ShowCheckBoxFill && IsTranslucent(_Colors.HotCheckBoxFill)) {
					aGraphics.FillRectangle(_Brushes.CheckBoxFill , _CheckBoxFillRectangle) ;
				}
				aGraphics.FillRectangle(_Brushes.HotCheckBoxFill , _CheckBoxFillRectangle) ;
			}
			else if (IsEnabled && _Colors.ShowCheckBoxFill) {
				aGraphics.FillRectangle(_Brushes.CheckBoxFill , _CheckBoxFillRectangle) ;
			}
			else if (IsDisabled && _Colors.ShowDisabledCheckBoxFill) {
				aGraphics.FillRectangle(_Brushes.DisabledCheckBoxFill , _CheckBoxFillRectangle) ;
			}
		}

		void PaintCheckBoxBorder(Graphics aGraphics) {
			if (IsHot && _Colors.ShowHotCheckBox) {
				aGraphics.DrawRectangle(_Pens.HotCheckBox , _CheckBoxBorderRectangle) ;
			}
			else if (IsEnabled && _Colors.ShowCheckBox) {
				aGraphics.DrawRectangle(_Pens.CheckBox , _CheckBoxBorderRectangle) ;
			}
			else if (IsDisabled && _Colors.ShowDisabledCheckBox) {
				aGraphics.DrawRectangle(_Pens.DisabledCheckBox , _CheckBoxBorderRectangle) ;
			}
		}

		/// <summary>
		/// Each three-point polyline is drawn as two segments, first to middle and middle to last.
		/// Drawing both lines in the same pen gives the two-pixel stroke.
		/// </summary>
		void PaintCheckmark(Graphics aGraphics) {
			if (IsHot && _Colors.ShowHotCheckmark) {
				aGraphics.DrawLine(_Pens.HotCheckmark , _CheckmarkLine1[0] , _CheckmarkLine1[1]) ;
				aGraphics.DrawLine(_Pens.HotCheckmark , _CheckmarkLine1[1] , _CheckmarkLine1[2]) ;

				aGraphics.DrawLine(_Pens.HotCheckmark , _CheckmarkLine2[0] , _CheckmarkLine2[1]) ;
				aGraphics.DrawLine(_Pens.HotCheckmark , _CheckmarkLine2[1] , _CheckmarkLine2[2]) ;
			}
			else if (IsEnabled && _Colors.ShowCheckmark) {
				aGraphics.DrawLine(_Pens.Checkmark , _CheckmarkLine1[0] , _CheckmarkLine1[1]) ;
				aGraphics.DrawLine(_Pens.Checkmark , _CheckmarkLine1[1] , _CheckmarkLine1[2]) ;

				aGraphics.DrawLine(_Pens.Checkmark , _CheckmarkLine2[0] , _CheckmarkLine2[1]) ;
				aGraphics.DrawLine(_Pens.Checkmark , _CheckmarkLine2[1] , _CheckmarkLine2[2]) ;
			}
			else if (IsDisabled && _Colors.ShowDisabledCheckmark) {
				aGraphics.DrawLine(_Pens.DisabledCheckmark , _CheckmarkLine1[0] , _CheckmarkLine1[1]) ;
				aGraphics.DrawLine(_Pens.DisabledCheckmark , _CheckmarkLine1[1] , _CheckmarkLine1[2]) ;

				aGraphics.DrawLine(_Pens.DisabledCheckmark , _CheckmarkLine2[0] , _CheckmarkLine2[1]) ;
				aGraphics.DrawLine(_Pens.DisabledCheckmark , _CheckmarkLine2[1] , _CheckmarkLine2[2]) ;
			}
		}

		/// <summary>
		/// Save and Restore in a finally block keep the translation from leaking into later steps,
		/// even if DrawString throws. The format shows the ampersand as an underline.
		/// </summary>
		protected void PaintText(Graphics aGraphics) {
			if (_TextBrush != null) {
				GraphicsState vSaveState = aGraphics.Save() ;
				try {
					aGraphics.TranslateTransform(-_TranslateTransform.X , -_TranslateTransform.Y) ;
					aGraphics.DrawString(_Text , _Font , _TextBrush , _TextLocation.X , _TextLocation.Y , _StringFormat) ;
				}
				finally {
					aGraphics.Restore(vSaveState) ;
				}
			}
		}

		/// <summary>
		/// Passes no StringFormat, so the default hotkey handling applies and an ampersand in the
		/// shortcut text is drawn as a plain character.
		/// </summary>
		void PaintShortcut(Graphics aGraphics) {
			if (_TextBrush != null) {
				GraphicsState vSaveState = aGraphics.Save() ;
				try {
					aGraphics.TranslateTransform(-_ShortcutKeyTranslateTransform.X , -_ShortcutKeyTranslateTransform.Y) ;
					aGraphics.DrawString(_ShortcutKeyText , _Font , _TextBrush , _ShortcutKeyTextLocation.X , _ShortcutKeyTextLocation.Y) ;
				}
				finally {
					aGraphics.Restore(vSaveState) ;
				}
			}
		}

		/// <summary>
		/// Has no hot colour, only enabled or disabled. The arrow is a right-pointing triangle 4
		/// wide and 8 tall, 7 pixels into the strip, with its tip on the vertical centre. For
		/// example, a 22-high strip at x 184 gives (191,7), (195,11), (191,15).
		/// </summary>
		void PaintSideCarArrow(Graphics aGraphics) {
			Brush		vBrush = null ;
			if (IsEnabled) {
				vBrush = _Brushes.SideCarArrow ;
			}
			else {
				vBrush = _Brushes.DisabledSideCarArrow ;
			}

			int		vCenter = _SideCarArrowRectangle.Height / 2 ;
			int		vLeft = _SideCarArrowRectangle.Left + 7 ;
			int		vSpot1 = vLeft ;
			int		vSpot2 = vLeft + 4 ;
			Point	vPt1 = new Point(vSpot1 , vCenter - 4) ;
			Point	vPt2 = new Point(vSpot2 , vCenter) ;
			Point	vPt3 = new Point(vSpot2 , vCenter) ;
			Point	vPt4 = new Point(vSpot1 , vCenter + 4) ;

			Point[]		vPoints = {vPt1 , vPt2 , vPt3 , vPt4 , vPt1} ;

			aGraphics.FillPolygon(vBrush , vPoints) ;
		}


		public bool ShowHotText {
			get {return _Colors.ShowHotText ;}
		}

		public bool ShowDisabledText {
			get {return _Colors.ShowDisabledText ;}
		}
		public bool IsChecked {
			get {return _MenuItemButton.MenuItem.Checked ;}
		}
		/// <summary>
		/// Reads the parent's enabled state, not the button's own. IsDisabled is its exact
		/// negation, so exactly one of the two holds.
		/// </summary>
		public bool IsEnabled {
			get {return _MenuItemButton.ParentEnabled ;}
		} 
		public bool IsDisabled {
			get {return !_MenuItemButton.ParentEnabled ;}
		} 
		/// <summary>
		/// Hot when either flag on the button is set. Hot is independent of enabled, so a disabled
		/// item can also be hot.
		/// </summary>
		public bool IsHot {
			get {
				return _MenuItemButton.IsHot || _MenuItemButton.LockedHot ;
			}
		}
		public bool HasShortcutKey {
			get {return _MenuItemButton.MenuItem.HasShortcutKey ;}
		}
		public bool HasSideCar {
			get {return _MenuItemButton.MenuItem.HasSideCar ;}
		}
		/// <summary>
		/// True only when Prepare found an image for the current state.
		/// </summary>
		public bool HasImage {
			get {return _Image != null ;}
		}

		protected StringFormat TextFormat {
			get {return _StringFormat ;}
		}

		public MenuStyle Style {
			get {return _Style ;}
		}
		public MenuItemButton MenuItemButton {
			get {return _MenuItemButton ;}
		}
		public MenuItemButtonColors Colors {
			get {return _Colors ;}
		}
		public MenuItemButtonPens Pens {
			get {return _Pens ;}
		}
		public MenuItemButtonBrushes Brushes {
			get {return _Brushes ;}
		}

		public Rectangle FillRectangle {
			get {return _FillRectangle ;}
		}
		public Rectangle BorderRectangle {
			get {return _BorderRectangle ;}
		}
		public Rectangle SideCarArrowRectangle {
			get {return _SideCarArrowRectangle ;}
		}
		/// <summary>
		/// Returns the fill rectangle of the box. The outline, one pixel smaller, is
		/// CheckBoxBorderRectangle.
		/// </summary>
		public Rectangle CheckBoxRectangle {
			get {return _CheckBoxFillRectangle ;}
		} 
		public Rectangle CheckBoxBorderRectangle {
			get {return _CheckBoxBorderRectangle ;}
		}
		public Rectangle ImageStripRectangle {
			get {return _ImageStripRectangle ;}
		}

		public Point[] CheckmarkLine1 {
			get {return _CheckmarkLine1 ;}
		}
		public Point[] CheckmarkLine2 {
			get {return _CheckmarkLine2 ;}
		}


		public Font Font {
			get {return _Font ;}
		}
		public string Text {
			get {return _Text ;}
		}
		public string ShortcutKeyText {
			get {return _ShortcutKeyText ;}
		}

		public Point TextLocation {
			get {return _TextLocation ;}
		}
		public Point ShortcutKeyTextLocation {
			get {return _ShortcutKeyTextLocation ;}
		}
	}
}
