using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System.Windows.Forms;

namespace VELLELIX
{
    /// <summary>
    /// Wraps an additional swap chain with the parameters it was built from, so it can be rebuilt
    /// after the device is reset.
    /// </summary>
    public class ManagedSwapChain
    {
        PresentParameters presentParams;    // Parameters for creation
        Control RenderWindow;
        SwapChain chain;

        /// <summary>
        /// The control that this swap chain is rendering to.
        /// </summary>
        public Control renderWindow
        {
            get { return this.RenderWindow; }
            set { this.RenderWindow = value; }
        }
        public SwapChain Chain { get { return this.chain; } }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="device">The device to create this additional swap chain for.</param>
        /// <param name="param">Presentation parameters for the swap chain.</param>
        public ManagedSwapChain(Device device, PresentParameters param)
        {
            // Store these for calls to reset/others
            presentParams = param;
            // renderWindow always follows the DeviceWindow held in the current parameters.
            renderWindow = presentParams.DeviceWindow;
            chain = new SwapChain(device, presentParams);
        }

        /// <summary>
        /// Call to reset the swap chain.  Automatically recreates the 
        /// stored primary swap chain.  Generally, the device.Reset function
        /// will be called first, then each ManagedSwapChain.Reset call.
        /// </summary>
        /// <param name="device">Device to reset.</param>
        public void Reset(Device device)
        {
            // Reset the swap chain
            chain.Dispose();
            // Rebuilds from the stored parameters; call this after the device itself has been
            // reset.
            chain = new SwapChain(device, presentParams);
        }

        /// <summary>
        /// Call to reset the swap chain.  Automatically recreates the 
        /// stored primary swap chain.  Generally, the device.Reset function
        /// will be called first, then each ManagedSwapChain.Reset call.
        /// </summary>
        /// <param name="device">Device to reset.</param>
        /// <param name="param">Presentation parameters for the swap chain.</param>
        public void Reset(Device device, PresentParameters param)
        {
            // Reset the swap chain
            presentParams = param;
            // The new parameters replace the stored ones, so later Reset(device) calls reuse them.
            renderWindow = presentParams.DeviceWindow;
            chain.Dispose();
            chain = new SwapChain(device, param);
        }

        /// <summary>
        /// Free the resources held by this managed swap chain.
        /// </summary>
        public void Release()
        {
            // Properly dispose of this swap chain
            chain.Dispose();
            // After this, Chain returns null, and both Reset overloads fail because each disposes
            // chain first.
            chain = null;
            presentParams = null;
        }
    }
}
