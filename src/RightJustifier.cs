/*
 * Right-aligns each non-empty line by moving every word so that the last word ends exactly at the
 * available width.
 */
namespace quavono {
  public class RightJustifier {
    public void Justify(LineCollection aLines, int aAvailableWidth) {
      foreach (Line line in aLines) {
        if (! line.IsEmpty) {
          Word lastWord = line.Words.Last;
          int translateX = aAvailableWidth - lastWord.End;
          foreach(Word word in line.Words) {
            word.Start = word.Start + translateX;
            word.End = word.End + translateX;
            int x = word.Start;
            // A line wider than the width gets a negative shift; the part past the left edge goes
            // into TranslateTransformX and Start is clamped to 0.
            if (x < 0) {
              word.TranslateTransformX += x;
              word.Start = 0;
            }
          }
        }
      }
    }
  }
}
