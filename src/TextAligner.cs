using System.Drawing;
namespace quavono
{
	public partial class TextAligner
	{
    private Texter _Texter;
    private TextMetric _TextMetric;
    private bool _LeftAligned;
    private Size _ControlSize;
    private int _LineSpacing;
    private int _LineHeight;
    private int _LineLimit;
    private TextModel _TextModel;
    private Size _TextSize;
    private Size _TextSizeWithMargins;
    private Size _ControlSizeWithoutMargins;
    private int _TotalLineHeight;
    private int _TotalLineHeightWithMargins;

    public TextAligner(Texter aTexter, Size aControlSize)
		{
      _Texter = aTexter;
      _ControlSize = aControlSize;
      _LineLimit = 0;
      this.Align();
		}

    public TextAligner(Texter aTexter, Size aControlSize, int aLineLimit)
    {
      _Texter = aTexter;
      _ControlSize = aControlSize;
      _LineLimit = aLineLimit;
      this.Align();
    }

    //==========
    // Private Interface
    //==========
    private void MeasureText()
    {
      //---
      // Use the control size to set the region in which to contain the first
      // measure of the text, unless the Texter sizes itself automatically.
      //---
      if (_Texter.AutoSize.IsOff)
      {
        // A fixed-size text is measured and positioned within the control minus margins; autosized
        // text is measured unconstrained.
        _TextMetric = TextRuler.MeasureAndPosition(_Texter.Text, _Texter.Font, _ControlSizeWithoutMargins, _Texter.TextAlignment);
      }
      else
      {
        _TextMetric = TextRuler.Measure(_Texter.Text, _Texter.Font);
      }
      _TextSize = _TextMetric.Size;
      // The two sizes start out equal; no margin is added here.
      _TextSizeWithMargins = _TextMetric.Size;
    }

    /// <summary>
    /// The wrap area grows to a very large size (10000) on each autosized axis, so the text sets
    /// the control size on that axis.
    /// </summary>
    private void WrapText()
    {
      // Wrap the text within our bounds.
      Size l_Bounds; //---
      // Rules for setting wrap boundary.
      //---
      if ((_Texter.AutoSize.Width) && (_Texter.AutoSize.Height))
        // Removed margins because they will only shrink the control.
        l_Bounds = new Size(10000, 10000);
      else if (_Texter.AutoSize.Width)
        l_Bounds = new Size(10000, _ControlSizeWithoutMargins.Height);
      else if (_Texter.AutoSize.Height)
        l_Bounds = new Size(_ControlSizeWithoutMargins.Width, 10000);
      else
      {
        l_Bounds = _ControlSizeWithoutMargins;
        //---
        // To prevent lines from "running" over each other vertically, we
        // have to assume that there may have been line wraps.
        // When the Texter is multiline, we use the total line height, including
        // Line Spacing.
        //
        // With multiline, this allows Line to fill its width and allow
        // Word to align correctly, including a negative alignment, e.g. baseline -4.
        // ---
        if (_Texter.LineCount > 1)
          l_Bounds.Height = _TotalLineHeightWithMargins;
      }

      //---
      // Don't try to wrap if wrap bounds are 0 width or 0 height.
      // Effectively, this measures only the first Line.
      //---
      if ((l_Bounds.Width > 0) && (l_Bounds.Height > 0))
      {
        _TextModel = TextWrapper.Wrap(_Texter, l_Bounds, _LineLimit);
        _TextSize = _TextModel.TextSize;
        _TextSizeWithMargins = _TextSize;
        this.CenterLinesVertically();
      }
      else
      {
        _TextSize.Height  = _LineHeight;
        _TextSizeWithMargins.Height = _LineHeight;
      }
    }

    private void CenterLinesVertically()
    {
      if (_TextModel.Lines.Count > 0)
      {
        //---
        // Vertically center lines in their dedicated regions.
        // Kludge for proper alignment with single-lined Text.
        //---
        if (_Texter.LineCount > 1)
        {
          // Centers each line inside its spacing slot: spacing 20 and height 14 give an offset of
          // 3.
          int l_CenterOffset = (_LineSpacing - _LineHeight) / 2;
          foreach(Line l_Line in _TextModel.Lines)
          {
            foreach (Word l_Word in l_Line.Words)
            {
              l_Word.TranslateTransformY -= l_CenterOffset;
            }
          }
        }
        else if (!_Texter.AutoSize.Height) // no Height + Left/Top = right region.
        {
          int l_CenterOffset = TextRuler.AlignVertically(_ControlSizeWithoutMargins, _LineHeight, _Texter.TextAlignment);
          foreach(Line l_Line in _TextModel.Lines)
          {
            foreach (Word l_Word in l_Line.Words)
            {
              l_Word.TranslateTransformY -= l_CenterOffset;
            }
          }
        }
      }
    }

    /// <summary>
    /// A single plain line (one line, no line break, not justified) keeps its measured metric when
    /// the control sizes itself on both axes or when the line fits the fixed control; anything
    /// else is wrapped into a text model and the metric is null. Margins come off the control
    /// size and go back on the text size; an automatic height is never less than the Texter's
    /// lines, and an automatic axis never less than its AutoSize minimum.
    /// </summary>
    private void Align()
    {
      Size l_Margins = Size.Empty;
      if (_Texter.HasMargins)
        l_Margins = new Size(_Texter.Margins.Left + _Texter.Margins.Right, _Texter.Margins.Top + _Texter.Margins.Bottom);
      _ControlSizeWithoutMargins = _ControlSize - l_Margins;
      _LineSpacing = _Texter.Font.Height;
      _LineHeight = TextRuler.MeasureHeight(_Texter.Font);
      // One line is as high as its ink; more lines each take a full line spacing.
      _TotalLineHeight = (_Texter.LineCount > 1) ? _Texter.LineCount * _LineSpacing : _LineHeight;
      _TotalLineHeightWithMargins = _TotalLineHeight + l_Margins.Height;

      this.MeasureText();
      bool l_PlainLine = (_Texter.LineCount == 1) && !_Texter.IsJustified && (_Texter.Text.IndexOfAny(new char[] {'\r', '\n'}) < 0);
      bool l_Fits = _Texter.AutoSize.IsOff ? (_TextSize.Width <= _ControlSizeWithoutMargins.Width) : (_Texter.AutoSize.Width && _Texter.AutoSize.Height);
      if (!(l_PlainLine && l_Fits))
      {
        _TextMetric = null;
        this.WrapText();
      }
      if (_Texter.AutoSize.Height && (_TextSize.Height < _TotalLineHeight))
        _TextSize.Height = _TotalLineHeight;
      _TextSizeWithMargins = _TextSize + l_Margins;
      if (_Texter.AutoSize.Width && (_TextSizeWithMargins.Width < _Texter.AutoSize.MinimumWidth))
        _TextSizeWithMargins.Width = _Texter.AutoSize.MinimumWidth;
      if (_Texter.AutoSize.Height && (_TextSizeWithMargins.Height < _Texter.AutoSize.MinimumHeight))
        _TextSizeWithMargins.Height = _Texter.AutoSize.MinimumHeight;
    }

    //==========
    // Public Interface
    //==========
    public Size ControlSize
    {
      get
      {
        return _ControlSize;
      }
    }

    public Size ControlSizeWithoutMargins
    {
      get
      {
        return _ControlSizeWithoutMargins;
      }
    }

    public Size TextSize
    {
      get
      {
        return _TextSize;
      }
    }

    public Size TextSizeWithMargins
    {
      get
      {
        return _TextSizeWithMargins;
      }
    }

    public int LineSpacing
    {
      get
      {
        return _LineSpacing;
      }
    }

    public TextMetric TextMetric
    {
      get
      {
        return _TextMetric;
      }
    }

    public TextModel TextModel
    {
      get
      {
        return _TextModel;
      }
    }

    public int TotalLineHeight
    {
      get
      {
        return _TotalLineHeight;
      }
    }

    public int TotalLineHeightWithMargins
    {
      get
      {
        return _TotalLineHeightWithMargins;
      }
    }
	}
}
