/*
 * Tests the add-in's map colouring in two ways. Through the host, a scope is chosen in
 * cbxScopeColor, btnGo is clicked, and the Color column of the Parcels drawing is read. Directly
 * on ColoredMap, the maps used have every country bordering every other. The host tests expect
 * colours 1 to 4 on the areas in scope and different colours on areas sharing a vertex. When the
 * chosen scope is empty, they expect 0 everywhere.
 */
using System.Linq;
using System.Windows.Forms;
using fenmeLin;
using Manifold.Interop;
using Xunit;

namespace melsaviaTools.Tests
{
    public class FourColorTests
    {
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void GoColoursTouchingAreasDifferently(int scope)
        {
            using (Host host = new Host(Host.Example))
            {
                host.Get<ComboBox>("cbxScopeColor").SelectedIndex = scope;
                host.Click("btnGo");

                Object[] areas = host.Drawing("Parcels").ObjectSet.Where(o => scope == 0 || o.Record.IsSelected()).ToArray();
                Assert.All(areas, a => Assert.InRange((int)a.Record["Color"], 1, 4));
                // Scope 0 covers the whole drawing and scope 1 only the selected areas; the
                // example document is expected to hold nine parcels, three of them selected.
                Assert.Equal(scope == 0 ? 9 : 3, areas.Length);
                foreach (Object a in areas)
                    foreach (Object b in areas.Where(b => b != a && Touch(a, b)))
                        Assert.NotEqual(a.Record["Color"], b.Record["Color"]);
            }
        }

        [Fact]
        public void GoWithNothingSelectedColoursNothing()
        {
            using (Host host = new Host(Host.Example))
            {
                foreach (Object o in host.Drawing("Parcels").ObjectSet)
                    o.Record["Selection (I)"] = false;
                host.Get<ComboBox>("cbxScopeColor").SelectedIndex = 1;
                host.Click("btnGo");

                Assert.All(host.Drawing("Parcels").ObjectSet, o => Assert.Equal(0, o.Record["Color"]));
            }
        }

        static bool Touch(Object a, Object b)
        {
            // Areas count as touching when their first branches share a vertex with exactly equal
            // coordinates; areas meeting along an edge without a common vertex are not compared.
            return a.Geom.BranchSet[0].PointSet.Any(p => b.Geom.BranchSet[0].PointSet.Any(q => p.X == q.X && p.Y == q.Y));
        }

        /// <summary>
        /// With every country adjacent to all others, a colouring needs as many colours as
        /// countries, so 4 countries fit 4 colours and 5 do not.
        /// </summary>
        static ColoredMap Complete(int countries, int colors)
        {
            ColoredMap map = new ColoredMap();
            map.AvailableColors = colors;
            map.CreateMap(countries);
            for (int i = 0; i < countries; i++)
                map.SetAdjacency(i, Enumerable.Range(0, countries).Where(j => j != i).ToArray());
            return map;
        }

        [Fact]
        public void FourColoursAreEnoughForFourNeighboursButNotFive()
        {
            ColoredMap four = Complete(4, 4);
            Assert.True(four.Explore(0, 1));
            Assert.Equal(new[] { 1, 2, 3, 4 }, four.mapColors.OrderBy(c => c));

            Assert.False(Complete(5, 4).Explore(0, 1));
        }

        [Fact]
        public void FiveColoursColourFiveNeighbours()
        {
            ColoredMap five = Complete(5, 5);
            Assert.True(five.Explore(0, 1));
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, five.mapColors.OrderBy(c => c));
        }
    }
}
