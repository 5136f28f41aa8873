// Stand-in for the NvAPIWrapper library: what a GPU thermal sensor measures.
namespace NvAPIWrapper.GPU
{
    public enum ThermalSensorTarget
    {
        GPU
    }
}
