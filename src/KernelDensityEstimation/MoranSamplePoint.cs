/*
 * Holds one sample as an x, y coordinate with a z value.
 */
namespace fenmeLin
{
    struct MoranSamplePoint
    {
        public double x;
        public double y;
        public double z;
    }
}
