// Stand-in for DevExpress.Utils: appearance settings and the three-state boolean of the controls.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
    }

    /// <summary>
    /// Applies its font to the control it belongs to, where it has one.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Control _owner;
        private Font _font;

        public AppearanceObject(Control owner)
        {
            _owner = owner;
            Options = new AppearanceOptions();
        }

        public AppearanceOptions Options { get; private set; }

        public Font Font
        {
            get { return _font; }
            set
            {
                _font = value;
                if (_owner != null)
                    _owner.Font = value;
            }
        }
    }
}
