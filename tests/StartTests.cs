using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace melsaviaTools.Tests
{
    public class StartTests
    {
        [Fact]
        public void ThePaneFollowsTheActiveDrawingAndShowsItsVersion()
        {
            using (Host host = new Host(Host.Example))
            {
                Assert.Equal(new[] { "tpKDE", "tpFourColor", "tpGPX", "tpViews", "tpSearch", "tpAbout", "tpHistory" },
                    host.Get<TabControl>("tcMain").TabPages.Cast<TabPage>().Select(p => p.Name));
                Assert.Equal("Version 1.0.0.0", host.Get<Label>("lblVersion").Text);
                Assert.Equal(new object[] { "Color" }, host.Get<ComboBox>("cbxColVar").Items.Cast<object>());

                host.Activate("Shops");
                Assert.Equal(new object[] { "Weight" }, host.Get<ComboBox>("cbxColVar").Items.Cast<object>());
                Assert.Contains("Weight", host.Get<ComboBox>("cbxWeightVar").Items.Cast<object>());

                host.Doc.NewQuery("Query", false);
                host.Activate("Query");
                Assert.Equal(0, host.Get<ComboBox>("cbxWeightVar").SelectedIndex);
            }
        }
    }
}
