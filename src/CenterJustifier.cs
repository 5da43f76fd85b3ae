/*
 * Centres each non-empty line by moving all its words right by the same amount, so the gap after
 * the last word is split evenly.
 */
namespace quavono {
  public class CenterJustifier {
    public void Justify(LineCollection aLines, int aAvailableWidth) {
      foreach (Line line in aLines) {
        if (! line.IsEmpty) {
          Word lastWord = line.Words.Last;
          // Width 100 and last word ending at 60 give a shift of 20; integer division drops an odd
          // pixel.
          int translateX = (aAvailableWidth - lastWord.End) / 2;
          foreach(Word word in line.Words) {
            word.Start = word.Start + translateX;
            word.End = word.End + translateX;
            int x = word.Start;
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
