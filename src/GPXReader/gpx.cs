/*
 * Defines the classes that XmlSerializer maps a GPX 1.1 document onto. The root holds arrays of
 * waypoints, routes and tracks, tracks split into segments, and route points, track points and
 * waypoints all share the same wptType class.
 */
using System;
using System.Xml.Serialization;

namespace GPXReader
{
    [XmlType(Namespace = gpxType.Gpx11)]
    [XmlRoot("gpx", Namespace = gpxType.Gpx11)]
    public class gpxType
    {
        public const string Gpx11 = "http://www.topografix.com/GPX/1/1";

        [XmlElement("wpt")]
        public wptType[] wpt;

        [XmlElement("rte")]
        public rteType[] rte;

        [XmlElement("trk")]
        public trkType[] trk;
    }

    [XmlType(Namespace = gpxType.Gpx11)]
    public class wptType
    {
        [XmlAttribute]
        public decimal lat;

        [XmlAttribute]
        public decimal lon;

        public decimal ele;

        /// <summary>
        /// XmlSerializer sets this flag when ele appears in the input, and when writing it emits
        /// ele only if the flag is true, so a missing elevation leaves ele at 0.
        /// </summary>
        [XmlIgnore]
        public bool eleSpecified;

        public DateTime time;

        /// <summary>
        /// Works the same way for time as eleSpecified does for ele.
        /// </summary>
        [XmlIgnore]
        public bool timeSpecified;

        public string name;

        public string sym;
    }

    [XmlType(Namespace = gpxType.Gpx11)]
    public class rteType
    {
        public string name;

        [XmlElement("rtept")]
        public wptType[] rtept;
    }

    [XmlType(Namespace = gpxType.Gpx11)]
    public class trkType
    {
        public string name;

        [XmlElement("trkseg")]
        public trksegType[] trkseg;
    }

    [XmlType(Namespace = gpxType.Gpx11)]
    public class trksegType
    {
        [XmlElement("trkpt")]
        public wptType[] trkpt;
    }
}
