/*
 * Turns a GPX XML document back into the Gpx object model. LoadFromXml walks the root's children
 * and passes each metadata, wpt, rte and trk element to a reader, which builds one model object
 * and returns it. Each reader loops over its child elements, dispatches on local name and ignores
 * names it does not know. Numbers and dates are parsed by fixed invariant rules, so a malformed
 * value throws rather than being skipped. ReadTrack runs ReadRoute on the trk element for the
 * members the two share, then reads the segments itself.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace SybeTia.Core
{
    /// <summary>
    /// Reading half of Gpx: takes back what GetGpxXml writes. Elements are matched by local name,
    /// so the namespace of the children does not matter. Absent lists stay null.
    /// </summary>
    public partial class Gpx
    {
        private void LoadFromXml(XmlDocument xml)
        {
            // The root element is taken whatever its name. GetAttribute gives an empty string, not
            // null, when creator is missing.
            XmlElement gpx = xml.DocumentElement;
            _creator = gpx.GetAttribute("creator");
            foreach (XmlElement e in Children(gpx))
            {
                switch (e.LocalName)
                {
                    // A second metadata element replaces the first, while wpt, rte and trk
                    // elements accumulate in document order.
                    case "metadata": _metadata = ReadMetadata(e); break;
                    case "wpt": Add(ref _wpt, ReadWaypoint(e)); break;
                    case "rte": Add(ref _rte, ReadRoute(e)); break;
                    case "trk": Add(ref _trk, ReadTrack(e)); break;
                    // Only the presence of extensions is kept: an empty GpxExtensions is stored
                    // and its children are not read. The same holds at every other extensions case
                    // below.
                    case "extensions": _extensions = new GpxExtensions(); break;
                }
            }
        }

        private static IEnumerable<XmlElement> Children(XmlNode node)
        {
            // Text, comment and whitespace nodes are dropped, so only element children are
            // visited.
            return node.ChildNodes.OfType<XmlElement>();
        }

        /// <summary>
        /// The assignment inside the parentheses runs before Add, so the caller's field itself
        /// receives the new list on the first item. For example, three wpt elements give a list of
        /// three, and none leave _wpt null.
        /// </summary>
        private static void Add<T>(ref List<T> list, T item)
        {
            (list = list ?? new List<T>()).Add(item);
        }

        private static decimal Dec(string text)
        {
            // NumberStyles.Float with the invariant culture accepts "48.1173", "-0.5" or "1e3"
            // whatever the machine's culture, but rejects thousands separators. Bad text throws
            // FormatException.
            return decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static DateTime Time(string text)
        {
            // A value ending in Z gives a DateTime of kind Utc, and one with no zone gives kind
            // Unspecified.
            return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind);
        }

        private static GpxLink ReadLink(XmlElement e)
        {
            // RelativeOrAbsolute lets a relative href build a Uri instead of throwing.
            GpxLink link = new GpxLink(new Uri(e.GetAttribute("href"), UriKind.RelativeOrAbsolute));
            foreach (XmlElement c in Children(e))
            {
                if (c.LocalName == "text") link.Text = c.InnerText;
                if (c.LocalName == "type") link.Type = c.InnerText;
            }
            return link;
        }

        /// <summary>
        /// GpxPerson writes its element as the schema's "author"; "metadata" is read too.
        /// </summary>
        private static GpxMetadata ReadMetadata(XmlElement e)
        {
            GpxMetadata m = new GpxMetadata();
            // Links are collected in a local list and set once after the loop, so Links stays null
            // unless at least one link element occurs.
            List<GpxLink> links = null;
            foreach (XmlElement c in Children(e))
            {
                string t = c.InnerText;
                switch (c.LocalName)
                {
                    case "name": m.Name = t; break;
                    case "desc": m.Description = t; break;
                    case "author":
                    case "metadata": m.Author = ReadPerson(c); break;
                    case "copyright": m.Copyright = ReadCopyright(c); break;
                    case "link": Add(ref links, ReadLink(c)); break;
                    case "time": m.Time = Time(t); break;
                    case "keywords": m.Keywords = t; break;
                    case "bounds": m.Bounds = new GpxBounds(Dec(c["minlat"].InnerText), Dec(c["minlon"].InnerText), Dec(c["maxlat"].InnerText), Dec(c["maxlon"].InnerText)); break;
                    case "extensions": m.Extensions = new GpxExtensions(); break;
                }
            }
            m.Links = links;
            return m;
        }

        private static GpxPerson ReadPerson(XmlElement e)
        {
            GpxPerson p = new GpxPerson();
            foreach (XmlElement c in Children(e))
            {
                if (c.LocalName == "name") p.Name = c.InnerText;
                if (c.LocalName == "email") p.Email = new GpxEmail(c.GetAttribute("id"), c.GetAttribute("domain"));
                if (c.LocalName == "link") p.Link = ReadLink(c);
            }
            return p;
        }

        private static GpxCopyright ReadCopyright(XmlElement e)
        {
            GpxCopyright copyright = new GpxCopyright(e.GetAttribute("author"));
            foreach (XmlElement c in Children(e))
            {
                // int.Parse throws on a year such as "2005a" or on one outside the int range.
                if (c.LocalName == "year") copyright.Year = int.Parse(c.InnerText, CultureInfo.InvariantCulture);
                if (c.LocalName == "license") copyright.License = new Uri(c.InnerText, UriKind.RelativeOrAbsolute);
            }
            return copyright;
        }

        /// <summary>
        /// Reads wpt, rtept and trkpt alike.
        /// </summary>
        private static GpxWaypoint ReadWaypoint(XmlElement e)
        {
            // lat and lon are attributes, not children. A missing one gives an empty string, and
            // Dec then throws FormatException.
            GpxWaypoint w = new GpxWaypoint(Dec(e.GetAttribute("lat")), Dec(e.GetAttribute("lon")));
            List<GpxLink> links = null;
            foreach (XmlElement c in Children(e))
            {
                string t = c.InnerText;
                switch (c.LocalName)
                {
                    case "ele": w.Ele = Dec(t); break;
                    case "time": w.Time = Time(t); break;
                    case "magvar": w.MagVar = Dec(t); break;
                    case "geoidheight": w.GeoidHeight = Dec(t); break;
                    case "name": w.Name = t; break;
                    case "cmt": w.Cmt = t; break;
                    case "desc": w.Desc = t; break;
                    case "src": w.Src = t; break;
                    case "link": Add(ref links, ReadLink(c)); break;
                    case "sym": w.Sym = t; break;
                    case "type": w.Type = t; break;
                    // "2d" and "3d" are the enum members _2d and _3d.
                    case "fix": w.Fix = (GpsFix)Enum.Parse(typeof(GpsFix), char.IsDigit(t, 0) ? "_" + t : t); break;
                    // uint.Parse rejects a negative count such as "-1" with an OverflowException.
                    case "sat": w.Sat = uint.Parse(t, CultureInfo.InvariantCulture); break;
                    case "hdop": w.Hdop = Dec(t); break;
                    case "vdop": w.Vdop = Dec(t); break;
                    case "pdop": w.Pdop = Dec(t); break;
                    case "ageofgpsdata": w.AgeOfGpsData = Dec(t); break;
                    case "dgpsid": w.DgpsId = int.Parse(t, CultureInfo.InvariantCulture); break;
                    case "extensions": w.Extensions = new GpxExtensions(); break;
                }
            }
            w.Links = links;
            return w;
        }

        /// <summary>
        /// Also reads the members a track shares with a route; see ReadTrack.
        /// </summary>
        private static GpxRoute ReadRoute(XmlElement e)
        {
            GpxRoute r = new GpxRoute();
            List<GpxLink> links = null;
            // Route points keep their document order, and a route with no rtept leaves RtePts
            // null.
            List<GpxWaypoint> points = null;
            foreach (XmlElement c in Children(e))
            {
                string t = c.InnerText;
                switch (c.LocalName)
                {
                    case "name": r.Name = t; break;
                    case "cmt": r.Cmt = t; break;
                    case "desc": r.Desc = t; break;
                    case "src": r.Src = t; break;
                    case "link": Add(ref links, ReadLink(c)); break;
                    case "number": r.Number = uint.Parse(t, CultureInfo.InvariantCulture); break;
                    case "type": r.Type = t; break;
                    case "extensions": r.Extensions = new GpxExtensions(); break;
                    case "rtept": Add(ref points, ReadWaypoint(c)); break;
                }
            }
            r.Links = links;
            r.RtePts = points;
            return r;
        }

        private static GpxTrack ReadTrack(XmlElement e)
        {
            // ReadRoute runs on the trk element itself. Its switch has no trkseg case, so segments
            // are skipped there and read below. The route object is dropped once its shared
            // members have been copied.
            GpxRoute r = ReadRoute(e);
            GpxTrack trk = new GpxTrack { Name = r.Name, Cmt = r.Cmt, Desc = r.Desc, Src = r.Src, Links = r.Links, Number = r.Number, Type = r.Type, Extensions = r.Extensions };
            List<GpxTrackSegment> segments = null;
            // Only trkseg children are taken, and each one yields a segment even when it is empty.
            // Example: two trkseg elements, the first holding three trkpt and the second none,
            // give TrkSegs with two entries, the second with TrkPts null.
            foreach (XmlElement s in Children(e).Where(c => c.LocalName == "trkseg"))
            {
                GpxTrackSegment segment = new GpxTrackSegment();
                List<GpxWaypoint> points = null;
                foreach (XmlElement c in Children(s))
                {
                    if (c.LocalName == "trkpt") Add(ref points, ReadWaypoint(c));
                    if (c.LocalName == "extensions") segment.Extensions = new GpxExtensions();
                }
                segment.TrkPts = points;
                Add(ref segments, segment);
            }
            trk.TrkSegs = segments;
            return trk;
        }
    }
}
