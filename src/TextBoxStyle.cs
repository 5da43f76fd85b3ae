 
/*
 * Text box style holding a border thickness that starts at 1 and can only be changed by subclasses
 * through SetBorderThickness.
 */
namespace quavono
{
    public class TextBoxStyle
    {
        private int _BorderThickness;


        public TextBoxStyle()
        {
            _BorderThickness = 1;
        }


        protected void SetBorderThickness(int aBorderThickness)
        {
            _BorderThickness = aBorderThickness;
        }

        public int BorderThickness
        {
            get
            {
                return _BorderThickness;
            }
        }


    }
}
