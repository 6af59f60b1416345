// Stand-in for Managed DirectX's Direct3D Surface: a back buffer held as a GDI+ Bitmap.
using System.Drawing;

namespace Microsoft.DirectX.Direct3D
{
    public class Surface
    {
        public Surface(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }
    }
}
