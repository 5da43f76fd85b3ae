/*
 * Keeps a label's inner TextControl laid out and sized as the label's text settings or size
 * change. Most Texter change events run Calibrate. Calibrate builds a TextAligner from the texter,
 * the label size and the line limit, hands the result to the text control, places it at the
 * top-left margin, and sizes the control and label according to the auto-size mode. Line-count
 * changes and label resizes each run their own shorter layout. A shared _Calibrating flag blocks
 * re-entry, because resizing the label raises the same bounds event this class listens to.
 */
using System.Drawing;

namespace quavono
{
	public class LabelController
	{
		private Label _Label;
		private Texter _Texter;
		private TextControl _TextControl;
		/// <summary>
		/// Set while any layout pass runs, so bounds or text events raised during that pass are
		/// ignored.
		/// </summary>
		private bool _Calibrating;
		private int _LineLimit;

		public LabelController(Label aLabel)
		{
			_Label = aLabel;
			// Hooked before the size changes, so the inner control is relaid out for the new size.
			_Label.Bounds.BeforeSizeChanged += new BoundsBeforeSizeChangedDelegate(LabelBoundsBeforeSizeChangedHandler);
			_TextControl = ((ITextControl) _Label).TextControl;
			_Texter = ((ITexter) _Label).Texter;
			_Texter.AutoSizeChanged += new TexterAutoSizeChangedDelegate(AutoSizeChangedHandler);
			_Texter.FontChanged += new TexterFontChangedDelegate(FontChangedHandler);
			_Texter.LineCountChanged += new TexterLineCountChangedDelegate(LineCountChangedHandler);
			_Texter.MarginsChanged += new TexterMarginsChangedDelegate(MarginsChangedHandler);
			_Texter.TextAlignmentChanged += new TexterTextAlignmentChangedDelegate(TextAlignmentChangedHandler);
			_Texter.TextChanged += new TexterTextChangedDelegate(TextChangedHandler);
			_Texter.TextWrapChanged += new TexterTextWrapChangedDelegate(TextWrapChangedHandler);
		}

		private void Calibrate()
		{
			if(!_Calibrating)
			{
				_Calibrating = true;
				TextAligner aligner = new TextAligner(_Texter, _Label.Bounds.Size, _LineLimit);	
				// The aligner's metric is used when it has one; otherwise the control gets the
				// aligner's text model.
				if(aligner.TextMetric != null)
				{
					_TextControl.TextMetric = aligner.TextMetric;
				}
				else
				{
					_TextControl.TextModel = aligner.TextModel;				
				}
				// The inner control sits inside the margins. For example, a left margin of 4 and a
				// top margin of 3 place it at (4,3).
				_TextControl.Bounds.Location = new Point(_Texter.Margins.Left, _Texter.Margins.Top);				
				// With auto-size off the label keeps its size. Only the inner control is resized,
				// so the label is refreshed explicitly.
				if(_Texter.AutoSize.IsOff)
				{
					_TextControl.Bounds.Size = aligner.ControlSizeWithoutMargins;
					_Label.Refresh();
				}
				else if(_Texter.AutoSize.Width && _Texter.AutoSize.Height)
				{				
					// With both directions on, the label takes the text size plus margins.
					_TextControl.Bounds.Size = aligner.TextSize;
					_Label.Bounds.Size = aligner.TextSizeWithMargins;
				}
				else
				{
					if(_Texter.AutoSize.Width) 
					{
						_TextControl.Bounds.Width = aligner.TextSize.Width;
						_Label.Bounds.Width = aligner.TextSizeWithMargins.Width;
						// Width only: the width follows the text, while the height is the label's
						// height minus the top and bottom margins when it has margins. For
						// example, a height of 30 with margins of 4 and 4 gives 22.
						_TextControl.Bounds.Height = _Label.Bounds.Height;						
						int marginHeight = 0;						
						if(_Label.HasMargins) 
						{
							marginHeight += _Label.Margins.Top;
							marginHeight += _Label.Margins.Bottom;
						}
						_TextControl.Bounds.Height = _TextControl.Bounds.Height - marginHeight;
					}
					else if(_Texter.AutoSize.Height) 
					{
						// Height only: the mirror case. The height follows the text, and the width
						// is the label's width minus the left and right margins.
						_TextControl.Bounds.Height = aligner.TextSize.Height;
						_Label.Bounds.Height = aligner.TextSizeWithMargins.Height;
						_TextControl.Bounds.Width = _Label.Bounds.Width;
						int marginWidth = 0;						
						if(_Label.HasMargins) 
						{
							marginWidth += _Label.Margins.Left;
							marginWidth += _Label.Margins.Right;
						}							
						_TextControl.Bounds.Width = _TextControl.Bounds.Width - marginWidth;
					}
				}
				_Calibrating = false;
			}
		}

		private void AutoSizeChangedHandler()
		{
			Calibrate();
		}
		
		private void FontChangedHandler()
		{
			Calibrate();
		}
		
		private void LineCountChangedHandler(int aNewValue, int aOldValue)
		{
			if(!_Calibrating)
			{
				_Calibrating = true;
				// This aligner is built without the line limit. The label's height is set to the
				// total line height plus margins, and its width is unchanged.
				TextAligner aligner = new TextAligner(_Texter, _Label.Bounds.Size);	
				if(aligner.TextMetric != null)
				{
					_TextControl.TextMetric = aligner.TextMetric;
				}
				else
				{
					_TextControl.TextModel = aligner.TextModel;				
				}
				_TextControl.Bounds.Width = aligner.ControlSizeWithoutMargins.Width;
				_TextControl.Bounds.Height = aligner.TotalLineHeight;
				// Changing the label's height raises BeforeSizeChanged, which the flag causes to
				// be skipped.
				_Label.Bounds.Height = aligner.TotalLineHeightWithMargins;
				_Calibrating = false;
			}
		}
		
		private void MarginsChangedHandler()
		{
			Calibrate();
		}
		
		private void TextAlignmentChangedHandler()
		{
			Calibrate();
		}
		
		private void TextChangedHandler()
		{
			Calibrate();
		}

		private void TextWrapChangedHandler()
		{
			Calibrate();
		}
		
		/// <summary>
		/// Read only by Calibrate. Setting it does not trigger a new layout by itself.
		/// </summary>
		public int LineLimit
		{
			get
			{
				return _LineLimit;
			}
			set
			{
				_LineLimit = value;
			}
		}

		private void LabelBoundsBeforeSizeChangedHandler(Bounds aBounds, Size aNewSize, Size aOldSize, Size aDelta)
		{
			if(!_Calibrating)
			{
				_Calibrating = true;
				// Uses the incoming size rather than the current bounds, because the label has not
				// been resized yet.
				TextAligner aligner = new TextAligner(_Texter, aNewSize);	
				_TextControl.Bounds.Size = aligner.ControlSizeWithoutMargins;
				if(aligner.TextMetric != null)
				{
					_TextControl.TextMetric = aligner.TextMetric;
				}
				else
				{
					_TextControl.TextModel = aligner.TextModel;				
				}
				_Calibrating = false;
			}
		}
	}
}
