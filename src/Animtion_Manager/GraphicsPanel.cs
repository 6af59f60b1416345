/*
 * Windows Forms panel that does all its own painting during WM_PAINT with optimized double
 * buffering, reducing flicker on redraw.
 */
using System.Windows.Forms;

namespace Animtion_Manager
{
    class GraphicsPanel : Panel
    {
        public GraphicsPanel()
        {
            //establishes graphic styles for the panel
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
        }
    }
}
