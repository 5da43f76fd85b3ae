/*
 * Holds the palette a colour picker shows, as six standard rows and a grey row of seven colours
 * each plus a custom row of up to seven. It also holds the current selection, which is either a
 * colour or a no-colour flag. Setting SelectedColor clears the no-colour flag, and both setters
 * raise Changed with the selected colour. ColorRow stores colours in an ArrayList that grows on an
 * indexed write. CustomColorRow fills its seven slots in turn, then wraps to slot 0 and overwrites
 * the oldest entry.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Collections;


namespace quavono
{

    public class ColorModel
    {
        private ColorRow _StandardColorRowOne;
        private ColorRow _StandardColorRowTwo;
        private ColorRow _StandardColorRowThree;
        private ColorRow _StandardColorRowFour;
        private ColorRow _StandardColorRowFive;
        private ColorRow _StandardColorRowSix;
        private ColorRow _GreyColorRow;
        private CustomColorRow _CustomColorRow;
        private bool _NoColorSelected;
        private Color _SelectedColor;

        private ColorModelChangedDelegate _ColorModelChangedDelegate;

        public ColorModel()
        {
            _StandardColorRowOne = new StandardColorRowOne();
            _StandardColorRowTwo = new StandardColorRowTwo();
            _StandardColorRowThree = new StandardColorRowThree();
            _StandardColorRowFour = new StandardColorRowFour();
            _StandardColorRowFive = new StandardColorRowFive();
            _StandardColorRowSix = new StandardColorRowSix();
            _GreyColorRow = new GreyColorRow();
            _CustomColorRow = new CustomColorRow();
            // The initial selection is white, with the no-colour flag false.
            _SelectedColor = Color.White;
        }

        public ColorRow StandardColorRowOne
        {
            get
            {
                return _StandardColorRowOne;
            }
        }

        public ColorRow StandardColorRowTwo
        {
            get
            {
                return _StandardColorRowTwo; ;
            }
        }

        public ColorRow StandardColorRowThree
        {
            get
            {
                return _StandardColorRowThree; ;

            }
        }

        public ColorRow StandardColorRowFour
        {
            get
            {
                return _StandardColorRowFour; ;
            }
        }

        public ColorRow StandardColorRowFive
        {
            get
            {
                return _StandardColorRowFive;
            }
        }

        public ColorRow StandardColorRowSix
        {
            get
            {
                return _StandardColorRowSix;
            }
        }

        public ColorRow GreyColorRow
        {
            get
            {
                return _GreyColorRow;
            }
        }

        public CustomColorRow CustomColorRow
        {
            get
            {
                return _CustomColorRow;
            }
        }


        public bool NoColor
        {
            get
            {
                return _NoColorSelected;
            }
            set
            {
                // Leaves _SelectedColor untouched, so Changed still carries the last colour even
                // when no colour is selected.
                _NoColorSelected = value;
                TriggerChanged();
            }
        }

        public Color SelectedColor
        {
            get
            {
                return _SelectedColor;
            }
            set
            {
                _SelectedColor = value;
                // Choosing a colour always ends the no-colour state.
                _NoColorSelected = false;
                TriggerChanged();
            }
        }


        public void TriggerChanged()
        {
            if (_ColorModelChangedDelegate != null)
            {
                _ColorModelChangedDelegate(_SelectedColor);
            }
        }

        public event ColorModelChangedDelegate Changed
        {
            add
            {
                _ColorModelChangedDelegate = (ColorModelChangedDelegate)Delegator.Add(_ColorModelChangedDelegate, value);
            }
            remove
            {
                _ColorModelChangedDelegate = (ColorModelChangedDelegate)Delegator.Remove(_ColorModelChangedDelegate, value);
            }
        }
    }

    public class ColorRow : IEnumerable
    {
        public ArrayList _Colors;

        public ColorRow()
        {
            _Colors = new ArrayList();
            // Capacity only reserves space; Count starts at 0 until entries are written.
            _Colors.Capacity = 7;
        }
                            
        /// <summary>
        /// Reading past Count throws, as ArrayList does.
        /// </summary>
        public Color this[int aIndex]
        {
            get
            {
                return (Color)_Colors[aIndex];
            }
            set
            {
                // Writing past the end pads with nulls up to aIndex. For example, this[2] on an
                // empty row adds three nulls and then replaces index 2, and the padded slots hold
                // null until written.
                if (aIndex > _Colors.Count - 1)
                {
                    for (int i = _Colors.Count; i <= aIndex; i++)
                    {
                        _Colors.Add(null);
                    }
                }
                _Colors[aIndex] = value;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Yields each entry boxed, including any null padding.
            return _Colors.GetEnumerator();
        }
    }

    public class CustomColorRow : ColorRow
    {
        /// <summary>
        /// The slot the next Add writes, kept in the range 0 to 6.
        /// </summary>
        private int _NextColorIndex;

        private CustomColorAddedDelegate _CustomColorAddedDelegate;

        public CustomColorRow()
        {
        }
                
        /// <summary>
        /// Stores the colour, raises CustomColorAdded with the slot used, then advances the slot.
        /// After slot 6 it wraps to 0, so the eighth Add overwrites the first colour.
        /// </summary>
        public void Add(Color aColor)
        {
            this[_NextColorIndex] = aColor;
            TriggerCustomColorAdded(aColor,_NextColorIndex);
            _NextColorIndex++;
            if(_NextColorIndex > 6){
                _NextColorIndex = 0;
            }
        }

        public void TriggerCustomColorAdded(Color aColor,int aIndex)
        {
            if (_CustomColorAddedDelegate != null)
            {
                _CustomColorAddedDelegate(aColor,aIndex);
            }
        }

        public event CustomColorAddedDelegate CustomColorAdded
        {
            add
            {
                _CustomColorAddedDelegate = (CustomColorAddedDelegate)Delegator.Add(_CustomColorAddedDelegate, value);
            }
            remove
            {
                _CustomColorAddedDelegate = (CustomColorAddedDelegate)Delegator.Remove(_CustomColorAddedDelegate, value);
            }
        }



    }

    public class GreyColorRow : ColorRow
    {
        public GreyColorRow() :
            base()
        {
            // Writing indexes 0 to 6 in order grows the row to exactly seven entries, going from
            // white to black.
            this[0] = Color.White;
            this[1] = Color.WhiteSmoke;
            this[2] = Color.LightGray;
            this[3] = Color.Silver;
            this[4] = Color.DarkGray;
            this[5] = Color.Gray;
            this[6] = Color.Black;
        }
    }

    /// <summary>
    /// Across the standard rows, each column keeps roughly one hue family, from pale tints in row
    /// one to dark shades in row six.
    /// </summary>
    public class StandardColorRowFive : ColorRow
    {
        public StandardColorRowFive():
            base()
        {
            this[0] = Color.Firebrick;
            this[1] = Color.Chocolate;
            this[2] = Color.Goldenrod;
            this[3] = Color.Green;
            this[4] = Color.DarkCyan;
            this[5] = Color.DarkBlue;
            this[6] = Color.DarkOrchid;
        }
    }

    public class StandardColorRowFour : ColorRow
    {
        public StandardColorRowFour() :
            base()
        {
            this[0] = Color.Crimson;
            this[1] = Color.DarkOrange;
            this[2] = Color.Gold;
            this[3] = Color.LimeGreen;
            this[4] = Color.DarkTurquoise;
            this[5] = Color.Blue;
            this[6] = Color.MediumOrchid;
        }
    }

    public class StandardColorRowOne : ColorRow
    {
        public StandardColorRowOne() :
            base()
        {
            this[0] = Color.MistyRose;
            this[1] = Color.PapayaWhip;
            this[2] = Color.LightYellow;
            this[3] = Color.Honeydew;
            this[4] = Color.LightCyan;
            this[5] = Color.AliceBlue;
            this[6] = Color.Lavender;
        }
    }

    public class StandardColorRowSix : ColorRow
    {
        public StandardColorRowSix() :
            base()
        {
            this[0] = Color.Maroon;
            this[1] = Color.SaddleBrown;
            this[2] = Color.DarkGoldenrod;
            this[3] = Color.DarkGreen;
            this[4] = Color.DarkSlateGray;
            this[5] = Color.MidnightBlue;
            this[6] = Color.Purple;
        }
    }

    public class StandardColorRowThree : ColorRow
    {
        public StandardColorRowThree() :
            base()
        {
            this[0] = Color.Red;
            this[1] = Color.Orange;
            this[2] = Color.Yellow;
            this[3] = Color.Lime;
            this[4] = Color.Cyan;
            this[5] = Color.DodgerBlue;
            this[6] = Color.Fuchsia;
        }
    }

    public class StandardColorRowTwo : ColorRow
    {
        public StandardColorRowTwo() :
            base()
        {
            this[0] = Color.Pink;
            this[1] = Color.PeachPuff;
            this[2] = Color.LemonChiffon;
            this[3] = Color.PaleGreen;
            this[4] = Color.PaleTurquoise;
            this[5] = Color.LightSkyBlue;
            this[6] = Color.Plum;
        }
    }

}
