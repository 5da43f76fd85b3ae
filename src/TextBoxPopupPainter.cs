using System.Drawing;
using System.Windows.Forms;

namespace quavono {
	/// <summary>
	/// Used by TextBoxPopup to paint the border.
	/// </summary>
	public class TextBoxPopupPainter : Painter {
		//  --  Internals ----------------------------------------------

		private TextBoxPopup _TextBoxPopup;

	  private TextBoxPopupColors _Colors;

	  private TextBoxPopupBrushes _Brushes;
	  private TextBoxPopupPens _Pens;
	  
	  private Rectangle _FillRectangle;
	  private Rectangle _BorderRectangle;

		/// <summary>
		/// Prepares for paint.
		/// </summary>
	  public override void Prepare(Graphics aGraphics, Control aControl) {
	    // The cast throws an InvalidCastException unless aControl is a TextBoxPopup.
	    _TextBoxPopup =  (TextBoxPopup)aControl;

	    _Colors =  _TextBoxPopup.Colors;

	    _Brushes =  new TextBoxPopupBrushes(_Colors);
	    _Pens    =  new TextBoxPopupPens(_Colors);
	    
	    // The fill covers the full zero-based bounds, while the border uses the separate draw
	    // rectangle.
	    _FillRectangle    =  _TextBoxPopup.Bounds.AsZeroBasisRectangle;
	    _BorderRectangle  =  _TextBoxPopup.Bounds.AsZeroBasisDrawRectangle;
	  }

	  /// <summary>
	  /// Paint the TextBoxPopup.
	  /// </summary>
	  public override void Paint(Graphics aGraphics, Control aControl) {
	    // The fill is painted before the border so the border is drawn on top of it.
	    PaintFill(aGraphics);
	    PaintBorder(aGraphics);
		}

		/// <summary>
		/// Cleanup paint.
		/// </summary>
		public override void Cleanup(Graphics aGraphics, Control aControl) {
		  // Cleanup drops all references, so the accessors below return null until the next
		  // Prepare.
		  _TextBoxPopup =  null;
	    
	    _Colors =  null;

	    _Brushes =  null;
	    _Pens =     null;
		}

	  /// <summary>
	  /// Paints the fill.
	  /// </summary>
	  /// <param name="aGraphics">Graphics to paint the fill with.</param>
	  protected void PaintFill(Graphics aGraphics) {
	    // An error takes priority over the disabled state: the error fill is drawn even when the
	    // parent is disabled.
	    if(IsError  &&  _Colors.ShowErrorFill) {
	      // When the error fill is translucent, the normal fill is laid down first so the error
	      // color blends over it and not over whatever lies behind.
	      if(_Colors.ShowFill  &&  IsTranslucent(_Colors.ErrorFill)) {
	        aGraphics.FillRectangle(_Brushes.Fill,  _FillRectangle);
	      }
	      aGraphics.FillRectangle(_Brushes.ErrorFill,  _FillRectangle);
	    } else if(IsEnabled  &&  _Colors.ShowFill) {
	      aGraphics.FillRectangle(_Brushes.Fill,  _FillRectangle);
	    }
	  }

	  /// <summary>
	  /// Paints the border.
	  /// </summary>
	  /// <param name="aGraphics">Graphics to paint the border with.</param>
	  protected void PaintBorder(Graphics aGraphics) {
	    // The error border also takes priority over the disabled state; a disabled popup with no
	    // error gets no border.
	    if(IsError  &&  _Colors.ShowErrorBorder) {
	      aGraphics.DrawRectangle(_Pens.ErrorBorder,  _BorderRectangle);
	    } else if(IsEnabled &&  _Colors.ShowBorder) {
	      aGraphics.DrawRectangle(_Pens.Border,  _BorderRectangle);
	    }
	  }

		/// <summary>
		/// TextBoxPopup is enabled.
		/// </summary>
	  public bool IsEnabled {get {return _TextBoxPopup.ParentEnabled;}}

		/// <summary>
		/// TextBoxPopup has an error.
		/// </summary>
	  public bool IsError {get {return !_TextBoxPopup.TextBox.Validator.Valid;}}

    /// <summary>
    /// Parent TextBoxPopup.
    /// </summary>
    public TextBoxPopup TextBoxPopup {get {return _TextBoxPopup;} }

	  /// <summary>
	  /// Colors used to paint TextBoxPopup.
	  /// </summary>
    public TextBoxPopupColors Colors {get {return _Colors;} }

    /// <summary>
    /// Brushes used to paint TextBoxPopup.
    /// </summary>
    public TextBoxPopupBrushes Brushes {get {return _Brushes;} }
    
    /// <summary>
    /// Pens used to paint TextBoxPopup.
    /// </summary>
    public TextBoxPopupPens Pens {get {return _Pens;} }
    
    /// <summary>
    /// TextBoxPopup's fill rectangle.
    /// </summary>
    public Rectangle FillRectangle {get {return _FillRectangle;} }
    
    /// <summary>
    /// TextBoxPopup's border rectangle.
    /// </summary>
    public Rectangle BorderRectangle {get {return _BorderRectangle;} }
	}
}
