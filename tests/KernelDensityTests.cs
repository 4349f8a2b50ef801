using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KernelDensityEstimation;
using Manifold.Interop;
using Xunit;

namespace melsaviaTools.Tests
{
    public class KernelDensityTests
    {
        static Surface Create(Host host, string weight)
        {
            host.Activate("Shops");
            host.Get<ComboBox>("cbxWeightVar").SelectedItem = weight;
            host.Click("btnCreate");
            return host.Doc.ComponentSet.OfType<Surface>().Last();
        }

        // The centre of the highest cell, on the grid of CreateMakesADensitySurfaceOfThePoints.
        static (double x, double y) Highest(Surface s)
        {
            int cell = Enumerable.Range(0, s.Width * s.Height).OrderByDescending(i => s[i % s.Width, i / s.Width]).First();
            return (-1 + (cell % s.Width + 0.5) * 0.5, -1 + (cell / s.Width + 0.5) * 0.5);
        }

        [Fact]
        public void CreateMakesADensitySurfaceOfThePoints()
        {
            using (Host host = new Host(Host.Example))
            {
                host.Get<ComboBox>("cbxKernelType").SelectedIndex = 3;
                host.Get<NumericUpDown>("nudRadius").Value = 2;
                host.Get<NumericUpDown>("nudCellSize").Value = 0.5m;
                Surface surface = Create(host, "--unweighted--");

                Assert.Equal(32, surface.Width);
                Assert.Equal(24, surface.Height);
                Assert.Equal(string.Format("Cellsize: {0}\r\nGridsize: 32 x 24\r\nRadius: 2\r\nKernel type: quarticKernel\r\nWeight variable: --unweighted--", 0.5), surface.Note);
                CoordinateSystemParameterSet parameters = surface.CoordinateSystem.Parameters;
                Assert.Equal(new[] { -1.0, -1.0, 0.5, 0.5 }, new[] { "localOffsetX", "localOffsetY", "localScaleX", "localScaleY" }.Select(p => parameters[parameters.ItemByName(p)].Value));

                (double x, double y) top = Highest(surface);
                Assert.Contains(host.Drawing("Shops").ObjectSet, o => Math.Abs(o.Geom.Center.X - top.x) <= 0.25 && Math.Abs(o.Geom.Center.Y - top.y) <= 0.25);

                host.Drawing("Shops").ObjectSet.Last().Record["Weight"] = null;
                Surface weighted = Create(host, "Weight");
                Assert.EndsWith("Weight variable: Weight", weighted.Note);
                Assert.Equal((4.75, 4.75), Highest(weighted));
            }
        }

        [Fact]
        public void CreateWithoutPointsSaysSo()
        {
            using (Host host = new Host(Host.Example))
            {
                host.Get<ComboBox>("cbxScope").SelectedIndex = 1;
                Assert.Equal("No points found in this drawing / selection.", host.ClickForMessage("btnCreate"));
                Assert.Empty(host.Doc.ComponentSet.OfType<Surface>());
            }
        }

        static string[] Save(KernelDensityEstimator kde)
        {
            string path = Path.GetTempFileName();
            kde.SaveToFile(path);
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            return lines;
        }

        [Fact]
        public void TheGridCoversTheSamplesGrownByTheRadiusRoundedUp()
        {
            KernelDensityEstimator kde = new KernelDensityEstimator { CellSize = 0.4, Radius = 1 };
            kde.AddSample(0, 0, 1);
            kde.AddSample(3, 1, 2);
            Assert.Equal((13, 8, -1.0, -1.0), (kde.GridWidth, kde.GridHeight, kde.OffsetX, kde.OffsetY));

            kde.CalculateDensity();
            string[] lines = Save(kde);
            Assert.Equal(new[] { "ncols 13", "nrows 8", "xllcorner -1", "yllcorner -1", "cellsize 0.4", "NODATA_value -9999" }, lines.Take(6));
            Assert.Equal(8, lines.Skip(6).Count(l => l.Split(' ').Length == 13));
        }

        [Theory]
        [InlineData(KernelDensityEstimator.kernelType.gaussianKernel, 0.374772, true)]
        [InlineData(KernelDensityEstimator.kernelType.triangularKernel, 0.646447, false)]
        [InlineData(KernelDensityEstimator.kernelType.epanechnikovKernel, 0.65625, false)]
        [InlineData(KernelDensityEstimator.kernelType.quarticKernel, 0.717773, false)]
        [InlineData(KernelDensityEstimator.kernelType.uniformKernel, 0.5, false)]
        public void OnlyTheGaussianKernelReachesBeyondTheRadius(KernelDensityEstimator.kernelType kernel, double centre, bool beyond)
        {
            KernelDensityEstimator kde = new KernelDensityEstimator { CellSize = 0.5, Radius = 1, KernelType = kernel };
            kde.AddSample(0, 0, 3);
            kde.CalculateDensity();

            double[][] rows = Save(kde).Skip(6).Select(l => l.Split(' ').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray();
            Assert.Equal(centre, rows[1][1], 5);
            Assert.Equal(beyond, rows[0][0] > 0);
        }
    }
}
