using System;
using System.Drawing;

namespace quavono {
  /// <summary>
  /// Stateless singleton to return a collection of lines that will fit the 
  /// specified size, given text and font information.  Which parameters you
  /// pass in is important: we want to control the height here because we have
  /// control over line height, but we have no control over how wide a particular
  /// line might be -- the text may be broken somewhere other than the last space.
  /// </summary>
  public sealed class TextWrapper {
    /// <summary>
    /// Set by each Wrap call and read by the helpers, so the Texter is not passed through them.
    /// </summary>
    static Texter _Texter;

    TextWrapper() {}

    #region Methods

    /// <summary>
    /// The ruler always advances by WordWidth, so spaces take room but produce no Word. A word
    /// spans PreviousSpaceUsed to SpaceUsed; e.g. 40 plus width 12 gives 40..52.
    /// </summary>
    private static void AddWord(ref string aCurrentWord, Line aLine, WordWrapRuler aWordWrapRuler) {
      aWordWrapRuler.SpaceUsed = aWordWrapRuler.PreviousSpaceUsed  + aWordWrapRuler.WordWidth;
      // Don't add spaces.
      if (aCurrentWord != TextMarkups.Space && aCurrentWord != String.Empty) {
        Word word = new Word(aCurrentWord, aWordWrapRuler.PreviousSpaceUsed, aWordWrapRuler.SpaceUsed);
        // Keeps the ink offset so drawing can allow for the blank bearing before the glyphs.
        word.TranslateTransform = TextRuler.MeasureDrawStringOffset(aCurrentWord, _Texter.Font);
        aLine.Words.Add(word);
      }
      aWordWrapRuler.PreviousSpaceUsed = aWordWrapRuler.SpaceUsed;
      aCurrentWord = String.Empty;
    }
    
    /// <summary>
    /// Drops the character that overflowed, adds what fits, and steps back one so that character
    /// begins the next line.
    /// </summary>
    private static void CharacterWrapLastWord(ref string aCurrentWord, Line aLine, WordWrapRuler aWordWrapRuler, ref int aCurrentCharacterPosition) {
      string wrappedWord = aCurrentWord.Substring(0, aCurrentWord.Length - 1);
      aWordWrapRuler.WordWidth = TextRuler.MeasureWidth(wrappedWord, _Texter.Font);
      if (wrappedWord.Length > 0) { // don't add empty words.
        AddWord(ref wrappedWord, aLine, aWordWrapRuler);
      }
      aCurrentCharacterPosition = aCurrentCharacterPosition - 1;
    }

    /// <summary>
    /// Counts only ' ' characters, unlike TrimStart.
    /// </summary>
    private static int CountLeadingSpaces(string aText) {
      int leadingSpaces = 0;
      while (leadingSpaces < aText.Length 
        && aText[leadingSpaces].ToString() == TextMarkups.Space) {
        leadingSpaces++;
      }
      return leadingSpaces;
    }

    /// <summary>
    /// Construct a line from a character collection, not a collection of words,
    /// where each character is actually a Word containing one character.  This
    /// allows for finer control of the justification process, which would include
    /// characters as words already.  Anticipating this requirement at some earlier
    /// event could save us a lot of processing time.
    /// </summary>
    /// <param name="aLine"></param>
    /// <returns></returns>
    private static Line DivideWordsIntoCharacters(Line aLine, Texter aTexter, int aAvailableWidth, int aLineSpacing, int aLineHeight, bool aStartOfParagraph) {
      // Each character is measured alone and laid end to end from 0 as its own Word, so
      // justification can spread the gaps between characters.
      Line newLine = new Line();
      newLine.LineSpacing = aLineSpacing;
      newLine.Height = aLineHeight;
      newLine.StartOfParagraph = aStartOfParagraph;
      WordWrapRuler wordWrapRuler = new WordWrapRuler(aAvailableWidth);
      foreach (Word word in aLine.Words) {
        string text = word.Text;
        string currentCharacter = String.Empty;
        for (int i = 0; i < text.Length; i++) {
          currentCharacter = text[i].ToString();
          wordWrapRuler.WordWidth = TextRuler.MeasureWidth(currentCharacter, aTexter.Font);
          wordWrapRuler.SpaceUsed = wordWrapRuler.PreviousSpaceUsed  + wordWrapRuler.WordWidth;
          Word newWord = new Word(currentCharacter, wordWrapRuler.PreviousSpaceUsed, wordWrapRuler.SpaceUsed);
          newLine.Words.Add(newWord);
          wordWrapRuler.PreviousSpaceUsed = wordWrapRuler.SpaceUsed;
        }
      }
      // Kept so Wrap resumes after the same text as the word-level line.
      newLine.LastCharacterPosition = aLine.LastCharacterPosition;
      newLine.EndOfParagraph = aLine.EndOfParagraph;
      newLine.IsFull = aLine.IsFull;
      return newLine;
    }
    
    /// <summary>
    /// 
    /// </summary>
    /// <param name="aCurrentWord"></param>
    /// <param name="aNextCharacter"></param>
    /// <returns></returns>
    private static bool EndOfWord(string aCurrentWord, string aNextCharacter) {
      // A boundary is any change between space and non-space, so space runs form words of their
      // own; e.g. "ab  cd" gives "ab", "  ", "cd".
      bool outcome = false;
      // if the current word ends with a space, the next character should be a character, not a space.
      // if the next character is a space, the current word should not end with a space.
      bool endWithSpace = aCurrentWord.EndsWith(TextMarkups.Space);
      if (endWithSpace && aNextCharacter != TextMarkups.Space)
        outcome = true;
      else if (aNextCharacter == TextMarkups.Space && !endWithSpace)
        outcome = true;
      return outcome;
    }

    private static bool IsNewLine(string aWord) {
      // Callers pass one character, so only "\r" or "\n" can match here.
      return aWord == TextMarkups.LineFeed 
        || aWord == TextMarkups.CarriageReturn 
        || aWord == TextMarkups.CarriageReturnLineFeed
        || aWord == TextMarkups.LineFeedCarriageReturn;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="aText"></param>
    /// <param name="aTexter"></param>
    /// <param name="aAvailableWidth"></param>
    /// <returns></returns>
    private static Line ParseWords(string aText, Texter aTexter, int aAvailableWidth, int aLineSpacing, int aLineHeight, bool aStartOfParagraph) {
      Line line = new Line();
      line.LineSpacing = aLineSpacing;
      line.Height = aLineHeight;
      line.StartOfParagraph = aStartOfParagraph;
      int leadingSpaces = 0;
      // A continuation line skips the spaces left at the break; a paragraph's first line keeps its
      // indent.
      if (!aStartOfParagraph)
        leadingSpaces = CountLeadingSpaces(aText);
      int availableWidth = aAvailableWidth;
      WordWrapRuler wordWrapRuler = new WordWrapRuler(availableWidth);
      string currentWord = String.Empty;
      string currentCharacter = String.Empty;
      // Positions count from the start of aText, so the skipped spaces are consumed along with the
      // line.
      int currentCharacterPosition = leadingSpaces;
      int currentWordStartingPosition = 0;
      bool finishedOut = (currentCharacterPosition >= aText.Length);
      bool finishedEOP = false;
      bool finishedWrap = false;
      while (!wordWrapRuler.OutOfSpace && !finishedOut && !finishedEOP && !finishedWrap) {
        currentCharacter = aText[currentCharacterPosition].ToString();
        // if the current character is a newline, the current word is finished 
        // and we're out of text, since this line is finished.
        if (IsNewLine(currentCharacter)) {
          string nextCharacter = String.Empty;
          if (currentCharacterPosition + 1 < aText.Length)
            nextCharacter = aText[currentCharacterPosition + 1].ToString();
          // IL has two newline forms as far as I know
          if (currentCharacter == TextMarkups.CarriageReturn && nextCharacter == TextMarkups.LineFeed) {
            currentCharacterPosition = currentCharacterPosition + 1;
          }
          AddWord(ref currentWord, line, wordWrapRuler);
          currentCharacterPosition = currentCharacterPosition + 1;
          finishedEOP = true;
        } else {
          // are we at the end of a word?
          if (EndOfWord(currentWord, currentCharacter)) {
            AddWord(ref currentWord, line, wordWrapRuler);
            currentWordStartingPosition = currentCharacterPosition;
          }
          // austere but beautiful:
          currentWord += currentCharacter;
          // The whole word so far is remeasured, so OutOfSpace compares the full run including the
          // new character.
          wordWrapRuler.WordWidth = TextRuler.MeasureWidth(currentWord, _Texter.Font);
          currentCharacterPosition = currentCharacterPosition + 1;
          // if we're at the very end of this text string, the current word is finished.
          finishedOut = (currentCharacterPosition >= aText.Length);
          // Overflow is tested after appending, so WrapLastWord must take back the character that
          // caused it.
          if (wordWrapRuler.OutOfSpace) {
            // NOTE: this is probably a problem because we can only parse into a single word, then
            // go back and force it into a single character word, which is not what we want here.
            // It's better to have zero parsing at the word level and go strictly to character level
            // so that the regular version shouldn't need to be reparsed.
            // actually, the current logic works rather well, so don't mess with it.
            WrapLastWord(ref currentWord, currentCharacter, line, wordWrapRuler, ref currentCharacterPosition, currentWordStartingPosition);
            finishedWrap = true;
          } else if (currentWord != TextMarkups.Space) {
            // At the end of the text the last word is added and the line ends a paragraph; a final
            // lone space is not added.
            if (finishedOut) {
              AddWord(ref currentWord, line, wordWrapRuler);
              finishedEOP = true;
            }
          }
        }  
      }
      line.IsFull = wordWrapRuler.OutOfSpace;
      line.EndOfParagraph = finishedEOP;
      // Index just past what this line consumed; Wrap cuts the remaining text here.
      line.LastCharacterPosition = currentCharacterPosition;
      return line;
    }
    
    private static void WrapLastWord(ref string aCurrentWord, string aCurrentCharacter, Line aLine, WordWrapRuler aWordWrapRuler, ref int aCurrentCharacterPosition, int aCurrentWordStartingPosition) {
      // A line with no words must still consume text. One character is kept even if it overflows;
      // longer words are split by character.
      if (aLine.Words.Count == 0) {
        if (aCurrentWord.Length == 1) {
          AddWord(ref aCurrentWord, aLine, aWordWrapRuler);
        } else {
          CharacterWrapLastWord(ref aCurrentWord, aLine, aWordWrapRuler, ref aCurrentCharacterPosition);
        }
      } else {
        if (_Texter.TextWrap == TextWrap.Word) {
          // Rewinds to the start of the word that overflowed, so it begins the next line; words
          // already added stay.
          aCurrentCharacterPosition = aCurrentWordStartingPosition;
        } else {
          CharacterWrapLastWord(ref aCurrentWord, aLine, aWordWrapRuler, ref aCurrentCharacterPosition);
        }
      }
    }

    /// <summary>
    /// Wraps a string within the dimensions specified, returning a collection of lines
    /// that contain words with start and end coordinates. 
    /// </summary>
    /// <param name="aTexter"></param>
    /// <param name="aSize"></param>
    /// <param name="aLineLimit"></param>
    /// <returns></returns>
    public static TextModel Wrap(Texter aTexter, Size aSize, int aLineLimit) {
      _Texter = aTexter;
      int width = aSize.Width;
      int height = aSize.Height;
      TextModel textModel = new TextModel();
      Line line = null;
      // Font.Height is the line spacing, while lineHeight is the measured ink height;
      // verticalRuler advances by the line spacing, as the painter steps each line.
      int lineSpacing = aTexter.Font.Height;
      int lineHeight = TextRuler.MeasureHeight(aTexter.Font);
      bool startOfParagraph = true;
      bool justified = _Texter.IsJustified;
      string remainingText = aTexter.Text;
      int verticalRuler = 0;
      int horizontalRuler = 0;
      bool finished = false;
      // A line that starts inside the height is kept even if it ends below it.
      while (remainingText.Length > 0 && verticalRuler < height && !finished) {
        line = ParseWords(remainingText, aTexter, width, lineSpacing, lineHeight, startOfParagraph);
        // When justified, a line of one word is split into characters so the justifier can spread
        // it.
        bool fillsLine = line.Words.Count == 1 && !line.EndOfParagraph && justified;
        bool startsParagraph = line.Words.Count == 1 && startOfParagraph && justified;
        if (!line.IsEmpty) {
          if (fillsLine || startsParagraph) {
            // If this line contains one word that fills either the maximum width, it must 
            // be divided into characters, because a single word cannot be wrapped.
            line = DivideWordsIntoCharacters(line, aTexter, width, lineSpacing, lineHeight, startOfParagraph);
          }
        }
        textModel.Lines.Add(line);
        // while the width of a single word may be wider than the maximum,
        // set the horizontal ruler only if it has not been exceeded.
        if (line.Words.Count > 0 && line.Words.Last.End > horizontalRuler) {
          horizontalRuler = line.Words.Last.End;
        }
        remainingText = remainingText.Substring(line.LastCharacterPosition);
        verticalRuler += lineSpacing;
        // The next line starts a paragraph only after a line that ended at a newline or at the end
        // of the text.
        startOfParagraph = line.EndOfParagraph; // newlines influence paragraph start
        // Warning: could fail on new lines
        if ((aLineLimit != 0) && (textModel.Lines.Count == aLineLimit))
          finished = true;
      }
      textModel.TextSize = new Size(horizontalRuler, verticalRuler);
      // When all text fit, the final line ends a paragraph, so full justification leaves it
      // unstretched unless it also starts one.
      if ((remainingText.Length == 0) && (line != null))
        line.EndOfParagraph = true;
			// alignment
      if (justified) {
        FullJustifier fullJustifier = new FullJustifier();
        fullJustifier.Justify(textModel.Lines, width);
      } 
      else if (_Texter.IsRightAligned) {
        RightJustifier rightJustifier = new RightJustifier();
        rightJustifier.Justify(textModel.Lines, width);
      } 
      else if (_Texter.IsCenterAligned) {
        CenterJustifier centerJustifier = new CenterJustifier();
        centerJustifier.Justify(textModel.Lines, width);
      }
      return textModel;
    }
    #endregion
  }
}
