// Stand-in for the CSkin skin library (namespace CCWin): no registry serves it. It holds only the
// types and members that MPingOption uses, and draws no skin: CCSkinMain is a plain Form and
// SkinButton a plain Button.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    public enum TitleType
    {
        EffectTitle
    }

    public class CCSkinMain : Form
    {
        public TitleType EffectCaption { get; set; }
        public int EffectWidth { get; set; }
        public bool ShowDrawIcon { get; set; }
    }
}

namespace CCWin.SkinClass
{
    public enum ControlState
    {
        Normal
    }
}

namespace CCWin.SkinControl
{
    public class SkinButton : Button
    {
        public CCWin.SkinClass.ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
    }
}
