// Stand-in for Managed DirectX's Direct3D PresentParameters: only the values that the editor sets.
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public class PresentParameters
    {
        public bool Windowed;
        public SwapEffect SwapEffect;
        public Control DeviceWindow;
    }
}
