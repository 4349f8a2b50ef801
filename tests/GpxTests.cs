/*
 * Writes a small GPX 1.1 file through Host.Write and enters its path in tbFileName. It then
 * unticks cbxRoutes, ticks cbxCreatePoints and clicks btnImport. Finally it checks the drawings
 * the add-in built: waypoint attributes and positions in Waypoints, point and line objects in
 * Tracks, and no Routes component.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Manifold.Interop;
using Xunit;

namespace melsaviaTools.Tests
{
    public class GpxTests
    {
        /// <summary>
        /// The track holds two segments of three and two points, giving five point objects with
        /// cbxCreatePoints ticked and two lines, both named after the track.
        /// </summary>
        const string Gpx = @"<?xml version=""1.0""?>
<gpx version=""1.1"" creator=""test"" xmlns=""http://www.topografix.com/GPX/1/1"">
  <metadata><name>Walk</name></metadata>
  <wpt lat=""52.1"" lon=""5.1""><ele>12.5</ele><time>2026-05-01T10:00:00Z</time><name>Mill</name><desc>old</desc><sym>Flag</sym></wpt>
  <wpt lat=""52.2"" lon=""5.2""><name>Gate</name></wpt>
  <rte><name>Back</name><rtept lat=""52.3"" lon=""5.3""/><rtept lat=""52.4"" lon=""5.4""/></rte>
  <trk><name>Morning</name>
    <trkseg><trkpt lat=""52.0"" lon=""5.0""><ele>1</ele></trkpt><trkpt lat=""52.01"" lon=""5.01""/><trkpt lat=""52.02"" lon=""5.02""/></trkseg>
    <trkseg><trkpt lat=""52.1"" lon=""5.1""><time>2026-05-01T11:00:00Z</time></trkpt><trkpt lat=""52.11"" lon=""5.11""/></trkseg>
  </trk>
</gpx>";

        [Fact]
        public void ImportMakesDrawingsOfTheTickedKinds()
        {
            using (Host host = new Host(Host.Example))
            {
                host.Get<TextBox>("tbFileName").Text = Host.Write(Gpx);
                host.Get<CheckBox>("cbxRoutes").Checked = false;
                host.Get<CheckBox>("cbxCreatePoints").Checked = true;
                host.Click("btnImport");

                Manifold.Interop.Object[] waypoints = host.Drawing("Waypoints").ObjectSet.ToArray();
                string[] columns = { "Name", "Elevation", "Time", "Symbol" };
                // The expected time has no kind, and DateTime equality compares only ticks, so the
                // value read from the "Z" timestamp must keep 10:00 rather than be shifted to
                // local time.
                Assert.Equal(new object[] { "Mill", 12.5, new DateTime(2026, 5, 1, 10, 0, 0), "Flag" }, columns.Select(c => waypoints[0].Record[c]));
                Assert.Equal(new object[] { "Gate", null, null, null }, columns.Select(c => waypoints[1].Record[c]));
                // X holds the longitude and Y the latitude.
                Assert.Equal((5.1, 52.1), (waypoints[0].Geom.Center.X, waypoints[0].Geom.Center.Y));

                Manifold.Interop.Object[] tracks = host.Drawing("Tracks").ObjectSet.ToArray();
                Assert.Equal(5, tracks.Count(o => o.Type == ObjectType.ObjectPoint));
                Assert.Equal(new object[] { "Morning", "Morning" }, tracks.Where(o => o.Type == ObjectType.ObjectLine).Select(o => o.Record["Name"]));
                Assert.Equal(1.0, tracks[0].Record["Elevation"]);
                // With cbxRoutes unticked no Routes component may exist; the name indexer gives
                // null when no component matches.
                Assert.Null(host.Doc.ComponentSet["Routes"]);
            }
        }
    }
}
