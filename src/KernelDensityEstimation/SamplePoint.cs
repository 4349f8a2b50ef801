/*
 * Holds one sample as an x, y coordinate with a z value.
 */
namespace KernelDensityEstimation
{
    struct SamplePoint
    {
        public double x;
        public double y;
        public double z;
    }
}
