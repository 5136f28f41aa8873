// Stand-in for the NvAPIWrapper library: driver call results.
namespace NvAPIWrapper.Native.General
{
    public enum Status
    {
        NvidiaDeviceNotFound,
        GPUNotPowered
    }
}
