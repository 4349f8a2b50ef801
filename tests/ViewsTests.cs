using System.Linq;
using Xunit;

namespace melsaviaTools.Tests
{
    public class ViewsTests
    {
        [Fact]
        public void SavedViewsLoadBackIntoTheDocument()
        {
            string path = Host.Write("");
            using (Host host = new Host(Host.Example))
            {
                host.Doc.ViewSet.Add(host.App.NewView("North", 2500, 5, 9));
                host.Doc.ViewSet.Add(host.App.NewView("Centre", 10000, 5.5, 4.25));
                host.Call("SaveViews", host.Doc.ViewSet, path);
            }
            using (Host host = new Host(Host.Example))
            {
                host.Call("LoadViews", host.App, host.Doc.ViewSet, path);
                Assert.Equal(new[] { ("North", 2500.0, 2500.0, 5.0, 9.0), ("Centre", 10000.0, 10000.0, 5.5, 4.25) },
                    host.Doc.ViewSet.Select(v => (v.Name, v.Scale, v.ScaleAbsolute, v.Center.X, v.Center.Y)));
            }
        }
    }
}
