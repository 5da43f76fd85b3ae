using System;

namespace quavono {
  public class FullJustifier {
    
    private void JustifyLine(Line aLine, int aAvailableWidth) {
      // Pixels to spread. When the words already fill or exceed the width, the line is left as
      // laid out.
      int idealExcessWidth = aAvailableWidth - aLine.TotalWordWidth;
      if (idealExcessWidth > 0) {
        int spaceBetweenWords = 0;
        // Do this first else we'll get a divide by zero.
        if (aLine.Words.Count > 1) {
            // Integer division drops the remainder, which the last gap absorbs because the last
            // word is pinned right; e.g. 23 spare over 4 gaps gives 5 each.
            spaceBetweenWords = idealExcessWidth / (aLine.Words.Count - 1);
        }
        if (spaceBetweenWords > 0) {
          JustifyWords(aLine.Words, spaceBetweenWords, aAvailableWidth);
        } else {
          // With one word, or less spare than gaps, only the last word moves to the right margin.
          Word lastWord = aLine.Words.Last;
          lastWord.Start = aAvailableWidth - lastWord.Width;
          lastWord.End = aAvailableWidth;
        }
      }
    }

    /// <summary>
    /// Has to assume that there are words which is handled by the caller.
    /// Otherwise we'd get a range error for the first word.
    /// </summary>
    /// <param name="aWords"></param>
    /// <param name="aSpaceBetweenWords"></param>
    /// <param name="aAvailableWidth"></param>
    private void JustifyWords(WordCollection aWords, int aSpaceBetweenWords, int aAvailableWidth) {
      // The first word keeps its Start. The loop skips the last word, which is pinned afterwards.
      int x = aWords[0].Width + aSpaceBetweenWords;
      
      // note that except for the first, we can start with the second.
      for (int i = 1; i < aWords.Count - 1; i++) {
        Word word = aWords[i];
        int wordWidth = word.Width;
        word.Start = x;
        word.End = x + wordWidth;
        if (word.End > aAvailableWidth) {
          throw new Exception(this.GetType().FullName + ".JustifyWords(): Exceeded available width.");
        }
        x = word.End + aSpaceBetweenWords;
      }

      // Last word should end exactly at the right margin.
      if (aWords.Count > 1) { // Do this only in this case else there's a range error for the first word.
        Word lastWord = aWords.Last;
        lastWord.Start = aAvailableWidth - lastWord.Width ;
        lastWord.End = aAvailableWidth;
      }
    }
    
    public void Justify(LineCollection aLines, int aAvailableWidth) {
      foreach (Line line in aLines) {
        if (! line.IsEmpty) { // a line could have just a carriage return
          // A paragraph's last line keeps its layout unless it also starts the paragraph.
          if (!line.EndOfParagraph || line.StartOfParagraph) // Special case where a word occupies the entire width
            JustifyLine(line, aAvailableWidth);
        }
      }
    }
  }
}
