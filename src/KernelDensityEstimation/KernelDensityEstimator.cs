/*
 * Estimates a weighted two-dimensional kernel density over a regular grid and writes it as an
 * ASCII raster. Samples are gathered with AddSample, then CalculateDensity sums every sample's
 * kernel at each cell centre, and SaveToFile writes the values under a header built from the same
 * offsets and cell size. The grid covers the samples' bounding box padded by Radius on every side.
 * Radius, CellSize and the samples must stay unchanged between CalculateDensity and SaveToFile,
 * and SaveToFile needs CalculateDensity to have run first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace KernelDensityEstimation
{
    public class KernelDensityEstimator
    {
        public enum kernelType { gaussianKernel, triangularKernel, epanechnikovKernel, quarticKernel, uniformKernel }

        private List<SamplePoint> samples = new List<SamplePoint>();
        /// <summary>
        /// Indexed [row, col], with row 0 at the lowest y, and holds the result of the last
        /// CalculateDensity call.
        /// </summary>
        private double[,] density;

        public double CellSize { get; set; }
        public double Radius { get; set; }
        public kernelType KernelType { get; set; }

        public void AddSample(double x, double y, double weight)
        {
            samples.Add(new SamplePoint { x = x, y = y, z = weight });
        }

        public void ClearSample()
        {
            samples.Clear();
        }

        public double OffsetX
        {
            // Min throws on an empty sample list, so this and the grid size properties need at
            // least one sample.
            get { return samples.Min(p => p.x) - Radius; }
        }

        public double OffsetY
        {
            get { return samples.Min(p => p.y) - Radius; }
        }

        public int GridWidth
        {
            get { return Cells(samples.Max(p => p.x) - samples.Min(p => p.x)); }
        }

        public int GridHeight
        {
            get { return Cells(samples.Max(p => p.y) - samples.Min(p => p.y)); }
        }

        /// <summary>
        /// Rounds up the cell count over the extent plus a Radius margin on both sides. For
        /// example, extent 10, Radius 2 and CellSize 3 give ceil(14/3) = 5.
        /// </summary>
        private int Cells(double extent)
        {
            return (int)Math.Ceiling((extent + 2 * Radius) / CellSize);
        }

        private double Kernel(double u)
        {
            if (KernelType == kernelType.gaussianKernel)
                return Math.Exp(-u * u / 2) / Math.Sqrt(2 * Math.PI);
            // The Gaussian has already returned by this point, so only the bounded kernels are cut
            // to zero beyond one radius, and u, a non-negative distance ratio, needs only this
            // upper check.
            if (u > 1)
                return 0;
            switch (KernelType)
            {
                case kernelType.triangularKernel:
                    return 1 - u;
                case kernelType.epanechnikovKernel:
                    return 0.75 * (1 - u * u);
                case kernelType.quarticKernel:
                    return 15.0 / 16.0 * (1 - u * u) * (1 - u * u);
                default:
                    return 0.5;
            }
        }

        public void CalculateDensity()
        {
            int width = GridWidth;
            int height = GridHeight;
            double offsetX = OffsetX;
            double offsetY = OffsetY;
            double totalWeight = 0;
            foreach (SamplePoint p in samples)
                totalWeight += p.z;
            // Dividing by Radius squared times total weight scales the sums, and a zero total
            // gives an all-zero grid rather than a division by zero.
            double norm = Radius * Radius * totalWeight;

            density = new double[height, width];
            for (int row = 0; row < height; row++)
            {
                double cy = offsetY + (row + 0.5) * CellSize;
                for (int col = 0; col < width; col++)
                {
                    double cx = offsetX + (col + 0.5) * CellSize;
                    double sum = 0;
                    foreach (SamplePoint p in samples)
                    {
                        double dx = cx - p.x;
                        double dy = cy - p.y;
                        sum += p.z * Kernel(Math.Sqrt(dx * dx + dy * dy) / Radius);
                    }
                    density[row, col] = norm == 0 ? 0 : sum / norm;
                }
            }
        }

        public void SaveToFile(string path)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            int height = density.GetLength(0);
            int width = density.GetLength(1);
            using (StreamWriter sw = new StreamWriter(path))
            {
                sw.WriteLine("ncols " + width);
                sw.WriteLine("nrows " + height);
                sw.WriteLine("xllcorner " + OffsetX.ToString("R", ci));
                sw.WriteLine("yllcorner " + OffsetY.ToString("R", ci));
                sw.WriteLine("cellsize " + CellSize.ToString("R", ci));
                sw.WriteLine("NODATA_value -9999");
                // Rows are written from the largest y downward, as the ASCII grid layout expects,
                // while the corner header gives the lower-left.
                for (int row = height - 1; row >= 0; row--)
                {
                    string[] values = new string[width];
                    for (int col = 0; col < width; col++)
                        values[col] = density[row, col].ToString("R", ci);
                    sw.WriteLine(string.Join(" ", values));
                }
            }
        }
    }
}
