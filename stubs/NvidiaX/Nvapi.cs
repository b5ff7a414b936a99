// Stand-in for the NvidiaX NVAPI wrapper (the GPU driver's API): a driver API is not rebuilt; these
// are the types the program names, for a machine without an NVIDIA GPU.
namespace NvidiaX.NVIDIA.Native.NVAPI
{
    public enum NVDRS_SETTING_TYPE
    {
        NVDRS_DWORD_TYPE,
        NVDRS_BINARY_TYPE,
        NVDRS_STRING_TYPE,
        NVDRS_WSTRING_TYPE,
    }

    public enum NVDRS_GPU_SUPPORT
    {
    }

    public enum NVAPI_STATUS
    {
    }
}

namespace NvidiaX.NVIDIA.Native.Structs
{
    internal static class NamespaceMarker
    {
    }
}

namespace NvidiaX.GPU
{
    internal static class NamespaceMarker
    {
    }
}

namespace NvidiaX.GfeGRID
{
    internal static class NamespaceMarker
    {
    }
}

namespace NvNative
{
    internal static class NamespaceMarker
    {
    }
}
