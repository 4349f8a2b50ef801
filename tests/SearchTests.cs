using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace melsaviaTools.Tests
{
    public class SearchTests
    {
        static readonly string Town = Host.Write(@"<document name=""Town"">
  <drawing name=""Shops"">
    <column name=""Name"" type=""ctString""/>
    <column name=""Floors"" type=""ctInteger""/>
    <object type=""point"" Name=""Old Mill Bakery"" Floors=""12"">1 1</object>
    <object type=""point"" Name=""Butcher"" Floors=""2"" selected=""true"">2 2</object>
  </drawing>
  <drawing name=""Streets"">
    <column name=""Name"" type=""ctString""/>
    <object type=""line"" Name=""Mill Road"">0 0, 5 0</object>
    <object type=""line"" Name=""Millstone Lane"">0 1, 5 1</object>
  </drawing>
</document>");

        static string Search(Host host, string text, params string[] options)
        {
            host.Get<TextBox>("tbSearch").Text = text;
            foreach (string option in options)
                host.Get<CheckBox>(option).Checked = true;
            return host.ClickForMessage("btnSearch") ?? host.Get<TextBox>("tbSearchResults").Text;
        }

        [Fact]
        public void SearchListsTheHitsOfEveryDrawingAndSelectsTheirRows()
        {
            using (Host host = new Host(Town))
            {
                Assert.Equal("Please enter a search string.", Search(host, ""));

                Assert.Equal("Shops [1] Name: Old Mill Bakery\r\nStreets [1] Name: Mill Road\r\nStreets [2] Name: Millstone Lane\r\n3 hit(s) found.",
                    Search(host, "Mill", "cbSelectTableRows"));
                Assert.Equal(new[] { true, false }, host.Drawing("Shops").ObjectSet.Select(o => o.Record.IsSelected()));
                Assert.Equal(new[] { true, true }, host.Drawing("Streets").ObjectSet.Select(o => o.Record.IsSelected()));
            }
        }

        [Theory]
        [InlineData("mill", 0)]
        [InlineData("mill", 3, "cbIgnoreCase")]
        [InlineData("Mill", 2, "cbBounded")]
        [InlineData("^Mill", 0)]
        [InlineData("^Mill", 2, "cbRegularExpression")]
        [InlineData("12", 0)]
        [InlineData("12", 1, "cbOther")]
        [InlineData("True", 1, "cbIntrinsic")]
        public void TheOptionsDecideWhatMatches(string text, int hits, params string[] options)
        {
            using (Host host = new Host(Town))
            {
                Assert.EndsWith(hits + " hit(s) found.", Search(host, text, options));
            }
        }
    }
}
