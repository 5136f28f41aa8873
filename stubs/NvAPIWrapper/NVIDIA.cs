// Stand-in for the NvAPIWrapper library: a simulated GPU so the app's NVApi provider runs.
namespace NvAPIWrapper
{
    public static class NVIDIA
    {
        public static void Initialize()
        {
        }

        public static void Unload()
        {
        }
    }
}
