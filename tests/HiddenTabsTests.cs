using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using fenmeLin;
using Manifold.Interop;
using Xunit;

namespace melsaviaTools.Tests
{
    // The Moran and GDAL tabs are removed at load; their controls and methods are reached through the pane's fields.
    public class HiddenTabsTests
    {
        /// <summary>
        /// Reads a private instance field of the pane by name. If the field is renamed, GetField
        /// returns null and the test fails at run time with a null reference.
        /// </summary>
        static T Field<T>(Host host, string name)
        {
            return (T)typeof(melsaviaToolsControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(host.Pane);
        }

        [Fact]
        public void TheDistanceBandIsOpenToTheRelationshipsThatUseIt()
        {
            using (Host host = new Host(Host.Example))
            {
                ComboBox relationship = Field<ComboBox>(host, "cbxMoranSpatialRelationship");
                NumericUpDown band = Field<NumericUpDown>(host, "nudMoranDistanceBand");
                // The band must be enabled at index 3 and disabled at index 4.
                relationship.SelectedIndex = 3;
                Assert.True(band.Enabled);
                relationship.SelectedIndex = 4;
                Assert.False(band.Enabled);
            }
        }

        [Fact]
        public void TheVrtGeoTransformIsWrittenWithDecimalPointsUnderADecimalCommaCulture()
        {
            using (Host host = new Host(Host.Example))
            {
                host.Activate("Shops");
                host.Get<NumericUpDown>("nudRadius").Value = 2;
                host.Get<NumericUpDown>("nudCellSize").Value = 0.5m;
                host.Click("btnCreate");
                Surface surface = host.Doc.ComponentSet.OfType<Surface>().Last();
                string vrt = Path.GetTempFileName();
                // vtempfile is static, so WriteVRT writes to this temp file. The value stays set
                // for any later test in the same process.
                typeof(melsaviaToolsControl).GetField("vtempfile", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, vrt);

                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // de-DE uses a decimal comma, so any culture-dependent formatting would write
                // "0,5" and the expected line would not match. The finally block restores the
                // culture for other tests.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    host.Call("WriteVRT", surface.Name);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }

                // GDAL's order is origin x, pixel width, rotation, origin y, rotation, pixel
                // height. Here that is left edge -1, cell 0.5, top edge 11, and -0.5 because rows
                // run downward.
                Assert.Contains("<GeoTransform>-1,0.5,0,11,0,-0.5</GeoTransform>", File.ReadAllLines(vrt));
                File.Delete(vrt);
            }
        }
    }
}
