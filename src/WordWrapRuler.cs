/*
 * Tracks horizontal space while a line is built: PreviousSpaceUsed is where the current word
 * starts, SpaceUsed is where it ends, and WordWidth is the width of the word being measured.
 */
namespace quavono {
  public class WordWrapRuler {
    private int _AvailableSpace;
    private int _CharacterWidth;
    private int _SpaceUsed;
    private int _MaximumWordWidth;
    private int _PreviousSpaceUsed;
    private int _WordWidth;
    public WordWrapRuler(int aAvailableSpace) {
      _AvailableSpace = aAvailableSpace;
      // Starts one pixel above the available space.
      _MaximumWordWidth = aAvailableSpace + 1;
    }

    public int AvailableSpace { get { return _AvailableSpace; } }
    
    public int CharacterWidth { get { return _CharacterWidth; } set { _CharacterWidth = value; } }
    
    /// <summary>
    /// With 100 available, SpaceUsed 60 and WordWidth 45, the sum 105 is out of space. A sum of
    /// exactly 100 still fits.
    /// </summary>
    public bool OutOfSpace { get { return ((_SpaceUsed + _WordWidth) > _AvailableSpace); } }
    
    public int MaximumWordWidth { get { return _MaximumWordWidth; } set { _MaximumWordWidth = value; } }
		
    public int PreviousSpaceUsed { get { return _PreviousSpaceUsed; } set { _PreviousSpaceUsed = value; } }
		
    public int SpaceUsed { get { return _SpaceUsed; } set { _SpaceUsed = value; } }
		
    public int WordWidth { get { return _WordWidth; } set { _WordWidth = value; } }
  }
}
