// Stand-in for Managed DirectX's Direct3D: only the values that the editor passes.
namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType { Hardware }
    public enum CreateFlags { SoftwareVertexProcessing }
    public enum SwapEffect { Discard }
    public enum ClearFlags { Target }
    public enum BackBufferType { Mono }
}
