/*
 * Data types for measured text layout: a TextModel keeps Lines, each Line keeps the Words placed
 * on it, and a TextMetric records where a measured text block sits and how far its drawing must be
 * shifted. Line keeps a running total of word widths by listening to its WordCollection's Added
 * event. DrawStringOffsetCollection stores per-font DrawStringOffset entries, looked up by font
 * name, point size rounded up and style. The collections refuse to add an instance they already
 * hold and throw when asked to remove one they do not hold.
 */
namespace quavono
  {
  using System;
  using System.Drawing;
  using System.Collections;

  //------------------------------------------------------------------------------------------------------------------------------------------------------

  public class TextMetric
    {
    private Point _Location;
    private Size _Size;
    private Point _TranslateTransform;
    private Point _DrawStringOffset;
    /// <summary>
    /// An empty metric, with zero size, zero offset and zero translation.
    /// </summary>
    public TextMetric() : base()
      {
      _TranslateTransform = Point.Empty;
      _Size = Size.Empty;
      }
    /// <summary>
    /// Until Location is set, the translation equals the draw-string offset.
    /// </summary>
    public TextMetric(Point aDrawStringOffset, Size aTextSize) : base()
      {
      _DrawStringOffset = aDrawStringOffset;
      _Size = aTextSize;
      _TranslateTransform = aDrawStringOffset;
      }
    public Point DrawStringOffset { get { return _DrawStringOffset; } }
    public Point Location
      {
      get { return _Location; }
      // Negative coordinates are clamped to zero and the overshoot is added to the translation, so
      // the location stays non-negative. Each assignment restarts from the offset, so earlier
      // clamping does not accumulate. Example: offset (2, 3) and value (-5, 4) give Location (0,
      // 4) and TranslateTransform (7, 3).
      set
        {
        _Location = value;
        _TranslateTransform = _DrawStringOffset;
        if(_Location.X < 0)
          {
          _TranslateTransform.X += -_Location.X;
          _Location.X = 0;
          }
        if(_Location.Y < 0)
          {
          _TranslateTransform.Y += -_Location.Y;
          _Location.Y = 0;
          }
        }
      }
    public Size Size{ get { return _Size; } }
    public Point TranslateTransform { get { return _TranslateTransform; } }
    }

  //------------------------------------------------------------------------------------------------------------------------------------------------------

  public class NullTextMetric : TextMetric
    {
    /// <summary>
    /// Adds nothing to the parameterless TextMetric: its size, offset and translation are all zero.
    /// </summary>
    public NullTextMetric()
      {
      }
    }
  
  //------------------------------------------------------------------------------------------------------------------------------------------------------

  public class Line
    {
    private int _LastCharacterPosition;
    private bool _StartOfParagraph;
    private bool _EndOfParagraph;
    private bool _IsFull;
    private int _LineSpacing;
    private WordCollection _Words;
    private int _Height;
    /// <summary>
    /// Grows with each added word. WordCollection.Remove raises no event, so removing words leaves
    /// this total as it was unless the setter assigns it.
    /// </summary>
    private int _TotalWordWidth;
    public Line() : base()
      {
      _Words = new WordCollection();
      _Words.Added += WordAddedHandler;
      }
    /// <summary>
    /// Adds the word's Width, which is End minus Start, to the running total.
    /// </summary>
    private void WordAddedHandler(Word aWord)
      {
      _TotalWordWidth += aWord.Width;
      }
    /// <summary>
    /// The flags, Height and LineSpacing are plain stored values; Line computes none of them.
    /// </summary>
    public bool IsEmpty { get { return _Words.Count == 0; } }
    public bool IsFull
      {
      get { return _IsFull; }
      set { _IsFull = value; }
      }
    public bool EndOfParagraph
      {
      get { return _EndOfParagraph; }
      set { _EndOfParagraph = value; }
      }
    public int Height
      {
      get { return _Height; }
      set { _Height = value; }
      }
    public int LastCharacterPosition
      {
      get { return _LastCharacterPosition; }
      set { _LastCharacterPosition = value; }
      }
    public int LineSpacing
      {
      get { return _LineSpacing; }
      set { _LineSpacing = value; }
      }
    public bool StartOfParagraph
      {
      get { return _StartOfParagraph; }
      set { _StartOfParagraph = value; }
      }
    public int TotalWordWidth
      {
      get { return _TotalWordWidth; }
      set { _TotalWordWidth = value; }
      }
    public WordCollection Words
      {
      get { return _Words; }
      }
    }
    
  //------------------------------------------------------------------------------------------------------------------------------------------------------

  public class LineCollection : CollectionBase
    {
    /// <summary>
    /// Refuses a Line already held. Line defines no Equals, so the check compares object identity.
    /// </summary>
    public void Add(Line aLine)
      {
      if(this.InnerList.Contains(aLine))
        { throw new Exception(GetType().FullName + string.Format(".Add(): {0} already in collection.", aLine.GetType().Name)); }
      this.InnerList.Add(aLine);
      }

    public void Remove(Line aLine)
      {
      if(!this.InnerList.Contains(aLine))
        { throw new Exception(GetType().FullName + string.Format(".Remove(): {0} not in collection.", aLine.GetType().Name)); }
      this.InnerList.Remove(aLine);
      }

    public Line this[int aIndex]
      {
      get { return (Line) this.InnerList[aIndex]; }
      }
    }
  
  //------------------------------------------------------------------------------------------------------------------------------------------------------

  public class TextModel
    {
    private LineCollection _Lines;
    private Size _TextSize;
    /// <summary>
    /// Starts with no lines and an empty text size. TextSize is only stored, never computed from
    /// Lines.
    /// </summary>
    public TextModel()
      {
      _Lines = new LineCollection();
      _TextSize = Size.Empty;
      }
    public LineCollection Lines
      {
      get { return _Lines; }
      }
    public Size TextSize
      {
      get { return _TextSize; }
      set { _TextSize = value; }
      }
    }
  
  //------------------------------------------------------------------------------------------------------------------------------------------------------

  public class Word
    {
    private string _Text;
    private int _Start;
    private int _End;
    private Point _TranslateTransform;
    public Word(string aText, int aStart, int aEnd)
      {
      _Text = aText;
      _Start = aStart;
      _End = aEnd;
      }
    public int Start
      {
      get { return _Start; }
      set { _Start = value; }
      }
    public int End
      {
      get { return _End; }
      set { _End = value; }
      }
    /// <summary>
    /// Derived as End minus Start; for example, Start 4 and End 9 give 5. Line sums these values.
    /// </summary>
    public int Width
      {
      get { return _End - _Start; }
      }
    public string Text
      {
      get { return _Text; }
      }
    public Point TranslateTransform
      {
      get { return _TranslateTransform; }
      set { _TranslateTransform = value; }
      }
    /// <summary>
    /// Writes X directly on the stored Point field. This works because _TranslateTransform is a
    /// field; changing X on the value returned by TranslateTransform would only change a copy.
    /// </summary>
    public int TranslateTransformX
      {
      get { return _TranslateTransform.X; }
      set { _TranslateTransform.X = value; }
      }
    public int TranslateTransformY
      {
      get { return _TranslateTransform.Y; }
      set { _TranslateTransform.Y = value; }
      }
    }
  
  //------------------------------------------------------------------------------------------------------------------------------------------------------

  public class WordCollection : CollectionBase
    {
    private WordCollectionAddedDelegate _AddedDelegate;
    /// <summary>
    /// Rejects an instance already held, then raises Added once the word is in the list. This is
    /// how Line keeps its width total current.
    /// </summary>
    public void Add(Word aWord)
      {
      if(this.InnerList.Contains(aWord))
        { throw new Exception(GetType().FullName + string.Format(".Add(): {0} already in collection.", aWord.GetType().Name)); }
      this.InnerList.Add(aWord);
      TriggerAdded(aWord);
      }

    /// <summary>
    /// Raises no event, unlike Add.
    /// </summary>
    public void Remove(Word aWord)
      {
      if(!this.InnerList.Contains(aWord))
        { throw new Exception(GetType().FullName + string.Format(".Remove(): {0} not in collection.", aWord.GetType().Name)); }
      this.InnerList.Remove(aWord);
      }

    /// <summary>
    /// Throws when the collection is empty, because the index becomes -1.
    /// </summary>
    public Word Last { get { return this[Count - 1]; } }

    public Word this[int aIndex]
      {
      get { return (Word) this.InnerList[aIndex]; }
      }

    protected void TriggerAdded(Word aWord)
      {
      if(_AddedDelegate != null)
        { _AddedDelegate(aWord); }
      }
    public event WordCollectionAddedDelegate Added
      {
      add
        { _AddedDelegate = (WordCollectionAddedDelegate) Delegator.Add(_AddedDelegate, value); }
      remove
        { _AddedDelegate = (WordCollectionAddedDelegate) Delegator.Remove(_AddedDelegate, value); }
      }
    }
  
  //------------------------------------------------------------------------------------------------------------------------------------------------------

  public class DrawStringOffset
    {
    private string _FontName;
    private int _FontSize;
    private FontStyle _FontStyle;
    private int _Height;
    private int _SpaceWidth;
    private Point _Offset;
    public DrawStringOffset(Font aFont, int aHeight, Point aOffset, int aSpaceWidth) : base()
      {
      _FontName = aFont.Name;
      // The point size is rounded up to a whole number, so 10.2 and 11 both store 11 and share one
      // entry.
      _FontSize = (int) Math.Ceiling(aFont.SizeInPoints);
      _FontStyle = aFont.Style;
      _Height = aHeight;
      _Offset = aOffset;
      _SpaceWidth = aSpaceWidth;
      }
    public int Height { get { return _Height; } }
    public Point Offset { get { return _Offset; } }
    public int SpaceWidth { get { return _SpaceWidth;} }
    /// <summary>
    /// Compares only name, rounded-up size and style, so fonts that differ in other ways match the
    /// same entry.
    /// </summary>
    public bool Matches(Font aFont)
      {
      return _FontName == aFont.Name &&
             _FontSize == (int) Math.Ceiling(aFont.SizeInPoints) &&
             _FontStyle == aFont.Style;
      }
    }

  //------------------------------------------------------------------------------------------------------------------------------------------------------

  public class DrawStringOffsetCollection : CollectionBase
    {
    /// <summary>
    /// Checks for the same instance, not for an entry matching the same font. Two entries for one
    /// font can therefore both be added, and lookups return the first.
    /// </summary>
    public void Add(DrawStringOffset aDrawStringOffset)
      {
      int Index = this.InnerList.IndexOf(aDrawStringOffset);
      if(Index != -1)
        { throw new Exception(GetType().FullName + string.Format(".Add(): {0} already in collection.", aDrawStringOffset.GetType().Name)); }
      this.InnerList.Add(aDrawStringOffset);
      }

    /// <summary>
    /// Scans in order and returns the index of the first entry whose Matches accepts the font. It
    /// returns -1 when none matches, including when the collection is empty.
    /// </summary>
    public int IndexOf(Font aFont)
      {
      int Result = -1;
      int Counter = 0;
      while(Result == -1 && Counter < this.Count)
        {
        DrawStringOffset oDrawStringOffset = this[Counter];
        if(oDrawStringOffset.Matches(aFont))
          { Result = Counter; }
        else
          { ++Counter; }
        }
      return Result;
      }
  
    /// <summary>
    /// Returns null rather than throwing when no entry matches.
    /// </summary>
    public DrawStringOffset Find(Font aFont)
      {
      int Index = IndexOf(aFont);
      if(Index != -1)
        { return this[Index]; }
      return null;
      }
  
    public void Remove(DrawStringOffset aDrawStringOffset)
      {
      int Index = this.InnerList.IndexOf(aDrawStringOffset);
      if(Index == -1)
        { throw new Exception(GetType().FullName + string.Format(".Remove(): {0} not in collection.", aDrawStringOffset.GetType().Name)); }
      this.InnerList.RemoveAt(Index);
      }

    public DrawStringOffset this[int aIndex]
      {
      get { return (DrawStringOffset) this.InnerList[aIndex]; }
      }
    /// <summary>
    /// Font indexer with the same null-on-miss behaviour as Find.
    /// </summary>
    public DrawStringOffset this[Font aFont]
      {
      get { return Find(aFont); }
      }
    }
  }
