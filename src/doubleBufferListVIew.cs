/*
 * A ListView that paints through an off-screen buffer and ignores background-erase notifications,
 * which cuts flicker on redraw.
 */
using System.Windows.Forms;
namespace BrimeDex
{
    public class doubleBufferListVIew : ListView
    {
        public doubleBufferListVIew()
        {
            // EnableNotifyMessage is what makes OnNotifyMessage get called, which the filter below
            // depends on.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.DoubleBuffer
                | ControlStyles.EnableNotifyMessage, true);
            this.UpdateStyles();
        }

        protected override void OnNotifyMessage(Message m)
        {
            //Filter out the WM_ERASEBKGND message

            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }
    }
}
