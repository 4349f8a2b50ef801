// Stands in for MathNet Iridium (MathNet.Numerics.LinearAlgebra), which is not served.
// It holds only the member the add-in calls.
namespace MathNet.Numerics.LinearAlgebra
{
    public static class Matrix
    {
        public static double[][] CreateMatrixData(int rows, int columns)
        {
            double[][] data = new double[rows][];
            for (int i = 0; i < rows; i++)
                data[i] = new double[columns];
            return data;
        }
    }
}
