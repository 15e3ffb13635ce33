using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SybeTia.Core
{
    public partial class Gpx
    {
        /// <summary>
        /// Only the string constructor sets this directly; GetGpxXml writes it as the root's
        /// creator attribute.
        /// </summary>
        private string _creator;
        private GpxMetadata _metadata;
        /// <summary>
        /// The three collections start as null, and GetGpxXml treats a null list and an empty list
        /// alike, writing nothing for either.
        /// </summary>
        private List<GpxWaypoint> _wpt;
        private List<GpxRoute> _rte;
        private List<GpxTrack> _trk;
        private GpxExtensions _extensions;

        public string Creator
        {
            get
            {
                return _creator;
            }
            set
            {
                _creator = value;
            }
        }
        public GpxMetadata Metadata
        {
            get
            {
                return _metadata;
            }
            set
            {
                _metadata = value;
            }
        }
        public List<GpxWaypoint> Wpts
        {
            get
            {
                return _wpt;
            }
            set
            {
                _wpt = value;
            }
        }
        public List<GpxRoute> Rtes
        {
            get
            {
                return _rte;
            }
            set
            {
                _rte = value;
            }
        }
        public List<GpxTrack> Trks
        {
            get
            {
                return _trk;
            }
            set
            {
                _trk = value;
            }
        }
        public GpxExtensions Extensions
        {
            get
            {
                return _extensions;
            }
            set
            {
                _extensions = value;
            }
        }

        /// <summary>
        /// Creates an empty document with only the creator set. Every list stays null, so a caller
        /// must assign a List before adding to it; calling Wpts.Add on a fresh instance throws
        /// NullReferenceException.
        /// </summary>
        public Gpx(string creator)
        {
            _creator = creator;

            _metadata = null;
            _wpt = null;
            _rte = null;
            _trk = null;
            _extensions = null;
        }

        /// <summary>
        /// Populates the instance by passing the parsed document to LoadFromXml. No field is preset
        /// here, so any field that method leaves alone keeps its default of null.
        /// </summary>
        public Gpx(System.Xml.XmlDocument xml)
        {
            LoadFromXml(xml);
        }

        public Gpx(System.IO.Stream stream)
        {
            System.Xml.XmlDocument xml = new XmlDocument();
            // Clearing XmlResolver before Load stops XmlDocument from resolving external DTDs or
            // entities the stream refers to, so loading reads nothing beyond the stream itself.
            xml.XmlResolver = null;
            // Load parses the whole stream into memory and throws XmlException on malformed XML
            // before LoadFromXml ever runs.
            xml.Load(stream);
            LoadFromXml(xml);
        }

        /// <summary>
        /// Builds a new XmlDocument on every call, so the result is a snapshot and later changes to
        /// this object do not reach it. Children are appended in the order the GPX 1.1 schema
        /// sequence requires: metadata, wpt, rte, trk, extensions. Reordering the blocks below
        /// would produce output that fails schema validation.
        /// </summary>
        public XmlDocument GetGpxXml()
        {
            XmlDocument doc = new XmlDocument();
            XmlAttribute attr;

            // The root element carries the GPX 1.1 namespace URI, and version is fixed at 1.1
            // whatever the content.
            XmlElement gpx = doc.CreateElement("gpx", "http://www.topografix.com/GPX/1/1");
            attr = doc.CreateAttribute("version");
            attr.Value = "1.1";
            gpx.Attributes.Append(attr);
            attr = doc.CreateAttribute("creator");
            attr.Value = Creator;
            gpx.Attributes.Append(attr);
            doc.AppendChild(gpx);

            if(Metadata != null)
            {
                // Every Serialize call receives doc so the nodes it creates belong to this
                // document; AppendChild throws ArgumentException for a node created by a different
                // XmlDocument.
                gpx.AppendChild(Metadata.Serialize(doc));
            }

            if(Wpts != null && Wpts.Count > 0)
            {
                // The parameterless Serialize names each element wpt, unlike the trkpt and rtept
                // names used for points inside tracks and routes.
                foreach (GpxWaypoint item in Wpts)
                {
                    gpx.AppendChild(item.Serialize(doc));
                }
            }

            if (Rtes != null && Rtes.Count > 0)
            {
                foreach (GpxRoute item in Rtes)
                {
                    gpx.AppendChild(item.Serialize(doc));
                }
            }

            // Tracks come after routes, and each track writes its own segments in list order.
            if (Trks != null && Trks.Count > 0)
            {
                foreach (GpxTrack item in Trks)
                {
                    gpx.AppendChild(item.Serialize(doc));
                }
            }

            if (Extensions != null)
            {
                // GpxExtensions always yields an empty element, so a non-null Extensions only adds
                // an empty extensions tag.
                gpx.AppendChild(Extensions.Serialize(doc));
            }

            return doc;
        }
    }

    /// <summary>
    /// One track. Descriptive fields are written first, then links, number, type and extensions,
    /// and finally the segments, each of which holds an ordered list of points.
    /// </summary>
    public class GpxTrack
    {
        private string _name;
        private string _cmt;
        private string _desc;
        private string _src;
        private List<GpxLink> _link;
        private uint? _number;
        private string _type;
        private GpxExtensions _extensions;
        /// <summary>
        /// Segment order is kept, and each list entry becomes a separate trkseg element.
        /// </summary>
        private List<GpxTrackSegment> _trkseg;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Cmt
        {
            get { return _cmt; }
            set { _cmt = value; }
        }
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        public string Src
        {
            get { return _src; }
            set { _src = value; }
        }
        public List<GpxLink> Links
        {
            get { return _link; }
            set { _link = value; }
        }
        public uint? Number
        {
            get { return _number; }
            set { _number = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public GpxExtensions Extensions
        {
            get { return _extensions; }
            set { _extensions = value; }
        }
        public List<GpxTrackSegment> TrkSegs
        {
            get { return _trkseg; }
            set { _trkseg = value; }
        }

        /// <summary>
        /// Every member starts as null, so a fresh track serializes to a bare trk element with no
        /// children.
        /// </summary>
        public GpxTrack()
        {
            _name = null;
            _cmt = null;
            _desc = null;
            _src = null;
            _link = null;
            _number = null;
            _type = null;
            _extensions = null;
            _trkseg = null;
        }

        /// <summary>
        /// Child elements are appended in the GPX track sequence, so moving a block changes the
        /// element order in the output. The node is returned unattached; the caller appends it.
        /// </summary>
        internal XmlNode Serialize(XmlDocument xml)
        {
            XmlNode node;

            XmlNode trk = xml.CreateElement("trk");

            // Text fields are skipped when null or empty, so a Name of "" produces no name element
            // rather than an empty one.
            if (!string.IsNullOrEmpty(Name))
            {
                node = xml.CreateElement("name");
                node.InnerText = StringFormatingHelper.ToXmlString(Name);
                trk.AppendChild(node);
            }

            if (!string.IsNullOrEmpty(Cmt))
            {
                node = xml.CreateElement("cmt");
                node.InnerText = StringFormatingHelper.ToXmlString(Cmt);
                trk.AppendChild(node);
            }

            if (!string.IsNullOrEmpty(Desc))
            {
                node = xml.CreateElement("desc");
                node.InnerText = StringFormatingHelper.ToXmlString(Desc);
                trk.AppendChild(node);
            }

            if (!string.IsNullOrEmpty(Src))
            {
                node = xml.CreateElement("src");
                node.InnerText = StringFormatingHelper.ToXmlString(Src);
                trk.AppendChild(node);
            }

            if (Links != null && Links.Count > 0)
            {
                foreach (GpxLink item in Links)
                {
                    trk.AppendChild(item.Serialize(xml));
                }
            }

            // Boxing a uint? that holds a value gives a plain uint, so ToXmlString takes its uint
            // branch and writes digits with no separators; for example, 1500 becomes 1500.
            if (Number != null)
            {
                node = xml.CreateElement("number");
                node.InnerText = StringFormatingHelper.ToXmlString(Number);
                trk.AppendChild(node);
            }

            if (!string.IsNullOrEmpty(Type))
            {
                node = xml.CreateElement("type");
                node.InnerText = StringFormatingHelper.ToXmlString(Type);
                trk.AppendChild(node);
            }

            if (Extensions != null)
            {
                trk.AppendChild(Extensions.Serialize(xml));
            }

            // Segments are written last, after extensions, as the track sequence requires.
            if (TrkSegs != null && TrkSegs.Count > 0)
            {
                foreach (GpxTrackSegment item in TrkSegs)
                {
                    trk.AppendChild(item.Serialize(xml));
                }
            }

            return trk;
        }
    }

    /// <summary>
    /// Groups consecutive track points. Serialize writes the points first and then the extensions;
    /// with neither set, it returns an empty trkseg element.
    /// </summary>
    public class GpxTrackSegment
    {
        private List<GpxWaypoint> _trkpt;
        private GpxExtensions _extensions;

        public List<GpxWaypoint> TrkPts
        {
            get { return _trkpt; }
            set { _trkpt = value; }
        }
        public GpxExtensions Extensions
        {
            get { return _extensions; }
            set { _extensions = value; }
        }

        public GpxTrackSegment()
        {
            _trkpt = null;
            _extensions = null;
        }

        internal XmlNode Serialize(XmlDocument xml)
        {
            XmlNode trkseg = xml.CreateElement("trkseg");

            if (TrkPts != null && TrkPts.Count > 0)
            {
                foreach (GpxWaypoint item in TrkPts)
                {
                    // Passing "trkpt" reuses the full waypoint layout under the element name that
                    // track points use.
                    trkseg.AppendChild(item.Serialize(xml, "trkpt"));
                }
            }

            if (Extensions != null)
            {
                trkseg.AppendChild(Extensions.Serialize(xml));
            }

            return trkseg;
        }
    }

    /// <summary>
    /// Has the same fields and output order as GpxTrack, except that the last child list holds
    /// route points written directly as rtept elements instead of nested segments.
    /// </summary>
    public class GpxRoute
    {
        private string _name;
        private string _cmt;
        private string _desc;
        private string _src;
        private List<GpxLink> _link;
        private uint? _number;
        private string _type;
        private GpxExtensions _extensions;
        private List<GpxWaypoint> _rtept;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Cmt
        {
            get { return _cmt; }
            set { _cmt = value; }
        }
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        public string Src
        {
            get { return _src; }
            set { _src = value; }
        }
        public List<GpxLink> Links
        {
            get { return _link; }
            set { _link = value; }
        }
        public uint? Number
        {
            get { return _number; }
            set { _number = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public GpxExtensions Extensions
        {
            get { return _extensions; }
            set { _extensions = value; }
        }
        public List<GpxWaypoint> RtePts
        {
            get { return _rtept; }
            set { _rtept = value; }
        }

        public GpxRoute()
        {
            _name = null;
            _cmt = null;
            _desc = null;
            _src = null;
            _link = null;
            _number = null;
            _type = null;
            _extensions = null;
            _rtept = null;
        }

        /// <summary>
        /// Mirrors GpxTrack.Serialize field for field. The only difference is the closing loop,
        /// which emits the points themselves.
        /// </summary>
        internal XmlNode Serialize(XmlDocument xml)
        {
            XmlNode node;

            XmlNode rte = xml.CreateElement("rte");

            if (!string.IsNullOrEmpty(Name))
            {
                node = xml.CreateElement("name");
                node.InnerText = StringFormatingHelper.ToXmlString(Name);
                rte.AppendChild(node);
            }

            if (!string.IsNullOrEmpty(Cmt))
            {
                node = xml.CreateElement("cmt");
                node.InnerText = StringFormatingHelper.ToXmlString(Cmt);
                rte.AppendChild(node);
            }

            if (!string.IsNullOrEmpty(Desc))
            {
                node = xml.CreateElement("desc");
                node.InnerText = StringFormatingHelper.ToXmlString(Desc);
                rte.AppendChild(node);
            }

            if (!string.IsNullOrEmpty(Src))
            {
                node = xml.CreateElement("src");
                node.InnerText = StringFormatingHelper.ToXmlString(Src);
                rte.AppendChild(node);
            }

            if (Links != null && Links.Count > 0)
            {
                foreach (GpxLink item in Links)
                {
                    rte.AppendChild(item.Serialize(xml));
                }
            }

            if (Number != null)
            {
                node = xml.CreateElement("number");
                node.InnerText = StringFormatingHelper.ToXmlString(Number);
                rte.AppendChild(node);
            }

            if (!string.IsNullOrEmpty(Type))
            {
                node = xml.CreateElement("type");
                node.InnerText = StringFormatingHelper.ToXmlString(Type);
                rte.AppendChild(node);
            }

            if (Extensions != null)
            {
                rte.AppendChild(Extensions.Serialize(xml));
            }

            if (RtePts != null && RtePts.Count > 0)
            {
                foreach (GpxWaypoint item in RtePts)
                {
                    // Each route point gets the full waypoint layout under the name rtept.
                    rte.AppendChild(item.Serialize(xml, "rtept"));
                }
            }

            return rte;
        }
    }

    /// <summary>
    /// A single point. Lat and Lon are non-nullable and always written; every other member is
    /// optional and left out when null, or when null or empty for strings.
    /// </summary>
    public class GpxWaypoint
    {
        private decimal _lat;
        private decimal _lon;
        private decimal? _ele;
        private DateTime? _time;
        private decimal? _magvar;
        private decimal? _geoidheight;
        private string _name;
        private string _cmt;
        private string _desc;
        private string _src;
        private List<GpxLink> _link;
        private string _sym;
        private string _type;
        /// <summary>
        /// Written through the GpsFix branch of ToXmlString, which removes underscores from the
        /// enum member name.
        /// </summary>
        private GpsFix? _fix;
        private uint? _sat;
        private decimal? _hdop;
        private decimal? _vdop;
        private decimal? _pdop;
        private decimal? _ageofgpsdata;
        private int? _dgpsid;
        private GpxExtensions _extensions;

        public decimal Lat
        {
            get { return _lat; }
            set { _lat = value; }
        }
        public decimal Lon
        {
            get { return _lon; }
            set { _lon = value; }
        }
        public decimal? Ele
        {
            get { return _ele; }
            set { _ele = value; }
        }
        public DateTime? Time
        {
            get { return _time; }
            set { _time = value; }
        }
        public decimal? MagVar
        {
            get { return _magvar; }
            set { _magvar = value; }
        }
        public decimal? GeoidHeight
        {
            get { return _geoidheight; }
            set { _geoidheight = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Cmt
        {
            get { return _cmt; }
            set { _cmt = value; }
        }
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        public string Src
        {
            get { return _src; }
            set { _src = value; }
        }
        public List<GpxLink> Links
        {
            get { return _link; }
            set { _link = value; }
        }
        public string Sym
        {
            get { return _sym; }
            set { _sym = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public GpsFix? Fix
        {
            get { return _fix; }
            set { _fix = value; }
        }
        public uint? Sat
        {
            get { return _sat; }
            set { _sat = value; }
        }
        public decimal? Hdop
        {
            get { return _hdop; }
            set { _hdop = value; }
        }
        public decimal? Vdop
        {
            get { return _vdop; }
            set { _vdop = value; }
        }
        public decimal? Pdop
        {
            get { return _pdop; }
            set { _pdop = value; }
        }
        public decimal? AgeOfGpsData
        {
            get { return _ageofgpsdata; }
            set { _ageofgpsdata = value; }
        }
        public int? DgpsId
        {
            get { return _dgpsid; }
            set { _dgpsid = value; }
        }
        public GpxExtensions Extensions
        {
            get { return _extensions; }
            set { _extensions = value; }
        }

        /// <summary>
        /// The parameters share the field names, so this. selects the fields; without it, each
        /// assignment would copy a parameter onto itself and leave the coordinates at zero.
        /// </summary>
        public GpxWaypoint(decimal _lat, decimal _lon)
        {
            this._lat = _lat;
            this._lon = _lon;

            _ele = null;
            _time = null;
            _magvar = null;
            _geoidheight = null;
            _name = null;
            _cmt = null;
            _desc = null;
            _src = null;
            _link = null;
            _sym = null;
            _type = null;
            _fix = null;
            _sat = null;
            _hdop = null;
            _vdop = null;
            _pdop = null;
            _ageofgpsdata = null;
            _dgpsid = null;
            _extensions = null;
        }

        /// <summary>
        /// The overload used for standalone waypoints directly under the root.
        /// </summary>
        internal XmlNode Serialize(XmlDocument xml)
        {
            return Serialize(xml, "wpt");
        }

        /// <summary>
        /// The name parameter lets one layout serve wpt, trkpt and rtept. Children follow the GPX
        /// 1.1 waypoint order: ele, time, magvar, geoidheight, name, cmt, desc, src, links, sym,
        /// type, fix, sat, hdop, vdop, pdop, ageofgpsdata, dgpsid, extensions.
        /// </summary>
        internal XmlNode Serialize(XmlDocument xml, string name)
        {
            XmlNode node;

            XmlNode wpt = xml.CreateElement(name);

            XmlAttribute attr;
            attr = xml.CreateAttribute("lat");
            // Coordinates go through the decimal branch. 52.0m is integral and prints as 52, while
            // 4.250m prints as 4.25 once trailing zeros are trimmed.
            attr.Value = StringFormatingHelper.ToXmlString(Lat);
            wpt.Attributes.Append(attr);

            attr = xml.CreateAttribute("lon");
            attr.Value = StringFormatingHelper.ToXmlString(Lon);
            wpt.Attributes.Append(attr);

            if (Ele != null)
            {
                node = xml.CreateElement("ele");
                node.InnerText = StringFormatingHelper.ToXmlString(Ele);
                wpt.AppendChild(node);
            }

            if (Time != null)
            {
                node = xml.CreateElement("time");
                // The sortable "s" pattern carries no time zone designator, so the DateTime's Kind
                // cannot be seen in the written text.
                node.InnerText = StringFormatingHelper.ToXmlString(Time);
                wpt.AppendChild(node);
            }

            if (MagVar != null)
            {
                node = xml.CreateElement("magvar");
                node.InnerText = StringFormatingHelper.ToXmlString(MagVar);
                wpt.AppendChild(node);
            }

            if (GeoidHeight != null)
            {
                node = xml.CreateElement("geoidheight");
                node.InnerText = StringFormatingHelper.ToXmlString(GeoidHeight);
                wpt.AppendChild(node);
            }

            if (!string.IsNullOrEmpty(Name))
            {
                node = xml.CreateElement("name");
                node.InnerText = StringFormatingHelper.ToXmlString(Name);
                wpt.AppendChild(node);
            }

            if (!string.IsNullOrEmpty(Cmt))
            {
                node = xml.CreateElement("cmt");
                node.InnerText = StringFormatingHelper.ToXmlString(Cmt);
                wpt.AppendChild(node);
            }

            if (!string.IsNullOrEmpty(Desc))
            {
                node = xml.CreateElement("desc");
                node.InnerText = StringFormatingHelper.ToXmlString(Desc);
                wpt.AppendChild(node);
            }

            if (!string.IsNullOrEmpty(Src))
            {
                node = xml.CreateElement("src");
                node.InnerText = StringFormatingHelper.ToXmlString(Src);
                wpt.AppendChild(node);
            }

            if (Links != null && Links.Count > 0)
            {
                foreach (GpxLink item in Links)
                {
                    wpt.AppendChild(item.Serialize(xml));
                }
            }

            if (!string.IsNullOrEmpty(Sym))
            {
                node = xml.CreateElement("sym");
                node.InnerText = StringFormatingHelper.ToXmlString(Sym);
                wpt.AppendChild(node);
            }

            if (!string.IsNullOrEmpty(Type))
            {
                node = xml.CreateElement("type");
                node.InnerText = StringFormatingHelper.ToXmlString(Type);
                wpt.AppendChild(node);
            }

            if (Fix != null)
            {
                node = xml.CreateElement("fix");
                // The fix text is the enum member name with its underscores stripped.
                node.InnerText = StringFormatingHelper.ToXmlString(Fix);
                wpt.AppendChild(node);
            }

            if (Sat != null)
            {
                node = xml.CreateElement("sat");
                node.InnerText = StringFormatingHelper.ToXmlString(Sat);
                wpt.AppendChild(node);
            }

            if (Hdop != null)
            {
                node = xml.CreateElement("hdop");
                node.InnerText = StringFormatingHelper.ToXmlString(Hdop);
                wpt.AppendChild(node);
            }

            if (Vdop != null)
            {
                node = xml.CreateElement("vdop");
                node.InnerText = StringFormatingHelper.ToXmlString(Vdop);
                wpt.AppendChild(node);
            }

            if (Pdop != null)
            {
                node = xml.CreateElement("pdop");
                node.InnerText = StringFormatingHelper.ToXmlString(Pdop);
                wpt.AppendChild(node);
            }

            if (AgeOfGpsData != null)
            {
                node = xml.CreateElement("ageofgpsdata");
                node.InnerText = StringFormatingHelper.ToXmlString(AgeOfGpsData);
                wpt.AppendChild(node);
            }

            if (DgpsId != null)
            {
                node = xml.CreateElement("dgpsid");
                // DgpsId is an int?, so it is formatted through the int branch with a leading
                // minus and no grouping.
                node.InnerText = StringFormatingHelper.ToXmlString(DgpsId);
                wpt.AppendChild(node);
            }

            if (Extensions != null)
            {
                wpt.AppendChild(Extensions.Serialize(xml));
            }

            return wpt;
        }
    }

    public class GpxMetadata
    {
        private string _name;
        private string _description;
        private GpxPerson _author;
        private GpxCopyright _copyright;
        private List<GpxLink> _link;
        private DateTime? _time;
        private string _keywords;
        private GpxBounds _bounds;
        private GpxExtensions _extensions;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public GpxPerson Author
        {
            get { return _author; }
            set { _author = value; }
        }
        public GpxCopyright Copyright
        {
            get { return _copyright; }
            set { _copyright = value; }
        }
        public List<GpxLink> Links
        {
            get { return _link; }
            set { _link = value; }
        }
        public DateTime? Time
        {
            get { return _time; }
            set { _time = value; }
        }
        public string Keywords
        {
            get { return _keywords; }
            set { _keywords = value; }
        }
        public GpxBounds Bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }
        public GpxExtensions Extensions
        {
            get { return _extensions; }
            set { _extensions = value; }
        }

        public GpxMetadata()
        {
            _name = null;
            _description = null;
            _author = null;
            _copyright = null;
            _link = null;
            _time = null;
            _keywords = null;
            _bounds = null;
            _extensions = null;
        }

        internal XmlNode Serialize(XmlDocument xml)
        {
            XmlNode node;

            XmlNode metadata = xml.CreateElement("metadata");

            if(!string.IsNullOrEmpty(Name))
            {
                node = xml.CreateElement("name");
                // The string is assigned directly; ToXmlString returns strings unchanged, so the
                // output would be the same either way. Markup characters in InnerText are escaped
                // when the document is written.
                node.InnerText = Name;
                metadata.AppendChild(node);
            }

            if(!string.IsNullOrEmpty(Description))
            {
                // The Description property is written under the element name desc.
                node = xml.CreateElement("desc");
                node.InnerText = Description;
                metadata.AppendChild(node);
            }

            if(Author != null)
            {
                metadata.AppendChild(Author.Serialize(xml));
            }

            if(Copyright != null)
            {
                metadata.AppendChild(Copyright.Serialize(xml));
            }

            if(Links != null && Links.Count > 0)
            {
                foreach (GpxLink item in Links)
                {
                    metadata.AppendChild(item.Serialize(xml));
                }
            }

            if(Time != null)
            {
                node = xml.CreateElement("time");
                // Uses the same "s" pattern as waypoint times, so any time zone information is
                // dropped here too.
                node.InnerText = StringFormatingHelper.ToXmlString(Time);
                metadata.AppendChild(node);
            }

            if(!string.IsNullOrEmpty(Keywords))
            {
                node = xml.CreateElement("keywords");
                node.InnerText = Keywords;
                metadata.AppendChild(node);
            }

            if(Bounds != null)
            {
                metadata.AppendChild(Bounds.Serialize(xml));
            }

            if(Extensions != null)
            {
                metadata.AppendChild(Extensions.Serialize(xml));
            }
            
            return metadata;
        }
    }

    public class GpxPerson
    {
        private string _name;
        private GpxEmail _email;
        private GpxLink _link;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public GpxEmail Email
        {
            get { return _email; }
            set { _email = value; }
        }
        public GpxLink Link
        {
            get { return _link; }
            set { _link = value; }
        }

        public GpxPerson()
        {
            _name = null;
            _email = null;
            _link = null;
        }

        internal XmlNode Serialize(XmlDocument xml)
        {
            XmlNode node;

            // The element is always named author, whatever role the person plays.
            XmlNode metadata = xml.CreateElement("author");

            if (!string.IsNullOrEmpty(Name))
            {
                node = xml.CreateElement("name");
                node.InnerText = Name;
                metadata.AppendChild(node);
            }

            // Email and Link are single objects here rather than lists, so each adds at most one
            // child element.
            if (Email != null)
            {
                metadata.AppendChild(Email.Serialize(xml));
            }

            if (Link != null)
            {
                metadata.AppendChild(Link.Serialize(xml));
            }

            return metadata;
        }
    }

    /// <summary>
    /// Stores an email address as the parts before and after '@', which Serialize writes as the id
    /// and domain attributes.
    /// </summary>
    public class GpxEmail
    {
        private string _id;
        private string _domain;

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        /// <summary>
        /// Both parts are stored as given and written verbatim as attributes.
        /// </summary>
        public GpxEmail(string id, string domain)
        {
            _id = id;
            _domain = domain;
        }

        /// <summary>
        /// Splits on every '@' and keeps the first two pieces. With one '@', id is the text before
        /// it and domain the text after it. With two '@' signs, the text after the second is
        /// dropped. With none there is no second piece, so [1] throws IndexOutOfRangeException; a
        /// null string throws NullReferenceException.
        /// </summary>
        public GpxEmail(string email)
        {
            _id = email.Split('@')[0];
            _domain = email.Split('@')[1];
        }

        internal XmlNode Serialize(XmlDocument xml)
        {
            XmlAttribute attr;

            XmlNode email = xml.CreateElement("email");

            attr = xml.CreateAttribute("id");
            attr.Value = Id;
            email.Attributes.Append(attr);

            attr = xml.CreateAttribute("domain");
            attr.Value = Domain;
            email.Attributes.Append(attr);

            return email;
        }
    }

    public class GpxCopyright
    {
        private string _author;
        private int? _year;
        private Uri _license;

        public string Author
        {
            get { return _author; }
            set { _author = value; }
        }
        public int? Year
        {
            get { return _year; }
            set { _year = value; }
        }
        public Uri License
        {
            get { return _license; }
            set { _license = value; }
        }

        /// <summary>
        /// this. is needed because the parameter shadows the field of the same name.
        /// </summary>
        public GpxCopyright(string _author)
        {
            this._author = _author;
            
            _year = null;
            _license = null;
        }

        internal XmlNode Serialize(XmlDocument xml)
        {
            XmlNode node;
            XmlAttribute attr;

            XmlNode copyright = xml.CreateElement("copyright");

            attr = xml.CreateAttribute("author");
            attr.Value = Author;
            copyright.Attributes.Append(attr);

            if(Year != null)
            {
                node = xml.CreateElement("year");
                // Year is an int?, so it takes the int branch; the empty group separator writes a
                // four-digit year without a thousands separator.
                node.InnerText = StringFormatingHelper.ToXmlString(Year);
                copyright.AppendChild(node);
            }

            if(License != null)
            {
                node = xml.CreateElement("license");
                // OriginalString writes the license exactly as it was handed to the Uri, not the
                // normalized form that ToString or AbsoluteUri would give.
                node.InnerText = License.OriginalString;
                copyright.AppendChild(node);
            }

            return copyright;
        }
    }

    public class GpxLink
    {
        private Uri _href;
        private string _text;
        private string _type;

        public Uri Href
        {
            get { return _href; }
            set { _href = value; }
        }
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Href is the only required member. Text and Type stay null until set, and are then
        /// omitted from the output.
        /// </summary>
        public GpxLink(Uri _href)
        {
            this._href = _href;
            
            _text = null;
            _type = null;
        }

        internal XmlNode Serialize(XmlDocument xml)
        {
            XmlNode node;
            XmlAttribute attr;

            XmlNode link = xml.CreateElement("link");

            attr = xml.CreateAttribute("href");
            // Href is dereferenced unconditionally, so it must be non-null; a link built with null
            // throws NullReferenceException here. OriginalString keeps the text as it was first
            // given.
            attr.Value = Href.OriginalString;
            link.Attributes.Append(attr);

            if(!string.IsNullOrEmpty(Text))
            {
                node = xml.CreateElement("text");
                node.InnerText = Text;
                link.AppendChild(node);
            }

            if(!string.IsNullOrEmpty(Type))
            {
                node = xml.CreateElement("type");
                node.InnerText = Type;
                link.AppendChild(node);
            }

            return link;
        }
    }

    /// <summary>
    /// Four required limits of a bounding box, written as minlat, minlon, maxlat and maxlon child
    /// elements in that order.
    /// </summary>
    public class GpxBounds
    {
        private decimal _minlat;
        private decimal _minlon;
        private decimal _maxlat;
        private decimal _maxlon;

        public decimal Minlat
        {
            get { return _minlat; }
            set { _minlat = value; }
        }
        public decimal Minlon
        {
            get { return _minlon; }
            set { _minlon = value; }
        }
        public decimal Maxlat
        {
            get { return _maxlat; }
            set { _maxlat = value; }
        }
        public decimal Maxlon
        {
            get { return _maxlon; }
            set { _maxlon = value; }
        }

        /// <summary>
        /// The values are stored as given; nothing here checks that each minimum lies below its
        /// maximum.
        /// </summary>
        public GpxBounds(decimal _minlat, decimal _minlon, decimal _maxlat, decimal _maxlon)
        {
            this._minlat = _minlat;
            this._minlon = _minlon;
            this._maxlat = _maxlat;
            this._maxlon = _maxlon;
        }

        public XmlNode Serialize(XmlDocument xml)
        {
            XmlNode node;

            XmlNode bounds = xml.CreateElement("bounds");

            node = xml.CreateElement("minlat");
            // Each limit goes through the decimal branch, so 10.0m is written as 10 and 10.50m as
            // 10.5.
            node.InnerText = StringFormatingHelper.ToXmlString(Minlat);
            bounds.AppendChild(node);

            node = xml.CreateElement("minlon");
            node.InnerText = StringFormatingHelper.ToXmlString(Minlon);
            bounds.AppendChild(node);

            node = xml.CreateElement("maxlat");
            node.InnerText = StringFormatingHelper.ToXmlString(Maxlat);
            bounds.AppendChild(node);

            node = xml.CreateElement("maxlon");
            node.InnerText = StringFormatingHelper.ToXmlString(Maxlon);
            bounds.AppendChild(node);

            return bounds;
        }
    }

    /// <summary>
    /// Carries no content of its own. Every Serialize call returns a new empty extensions element
    /// created in the given document.
    /// </summary>
    public class GpxExtensions
    {
        internal XmlNode Serialize(XmlDocument xml)
        {
            XmlNode extensions = xml.CreateElement("extensions");
            return extensions;
        }
    }

    /// <summary>
    /// Formats values for XML text independently of the current thread culture, using one shared
    /// NumberFormatInfo built once in the static constructor.
    /// </summary>
    public static class StringFormatingHelper
    {
        private static System.Globalization.NumberFormatInfo nfi;

        static StringFormatingHelper()
        {
            // A new NumberFormatInfo starts from culture-invariant defaults, and the settings
            // below pin the parts the N format uses, so output never depends on the machine's
            // culture.
            nfi = new System.Globalization.NumberFormatInfo();
            nfi.NegativeSign = "-";
            nfi.NumberDecimalSeparator = ".";
            // An empty group separator stops N and N0 from inserting thousands separators: 12345.6
            // becomes 12345.6, not 12,345.6.
            nfi.NumberGroupSeparator = string.Empty;
            // Pattern 1 puts the negative sign directly before the number, with no space or
            // parentheses, so -3.5 prints as -3.5.
            nfi.NumberNegativePattern = 1;
            // 99 decimals exceeds the 28-digit scale a decimal can carry, so N prints every
            // fraction digit and pads the rest with zeros, which the decimal branch then trims.
            nfi.NumberDecimalDigits = 99;
        }

        /// <summary>
        /// Dispatches on the runtime type. A boxed nullable that holds a value boxes as its
        /// underlying type, so callers pass decimal?, int?, uint?, DateTime? and GpsFix? straight
        /// in after their own null checks. A null argument throws NullReferenceException at
        /// GetType, and a type with no branch, such as double or bool, throws
        /// NotImplementedException.
        /// </summary>
        public static string ToXmlString(object obj)
        {
            if(obj.GetType().Equals(typeof(string)))
            {
                return (string)obj;
            }
            else if (obj.GetType().Equals(typeof(DateTime)))
            {
                // The "s" pattern is culture-invariant: year-month-day, a T, then hours, minutes
                // and seconds, with fractional seconds and any offset dropped.
                return ((DateTime)obj).ToString(@"s");
            }
            else if (obj.GetType().Equals(typeof(int)))
            {
                // N0 with the shared format gives plain digits and a leading minus; for example,
                // -42 stays -42 and 10000 stays 10000.
                return ((int)obj).ToString(@"N0", nfi);
            }
            else if (obj.GetType().Equals(typeof(decimal)))
            {
                decimal d = (decimal)obj;
                // Integral values take the int path so they print without a decimal point: 7.00m
                // equals its rounded value and becomes 7. This path needs the value to fit in
                // Int32, since Convert.ToInt32 throws OverflowException for integral decimals
                // beyond roughly plus or minus 2.1 billion.
                if(d.Equals(decimal.Round(d)))
                {
                    return ToXmlString(Convert.ToInt32((decimal)obj));
                }
                else
                {
                    // Only non-integral values reach this point, so at least one fraction digit is
                    // nonzero.
                    string toReturn = ((decimal)obj).ToString(@"N", nfi);
                    // Zeros are trimmed one at a time: 0.5m formats as 0.5 followed by 98 zeros
                    // and ends as 0.5. The loop always stops at a nonzero fraction digit, so it
                    // never reaches or removes the decimal point.
                    while (toReturn.EndsWith("0")) { toReturn = toReturn.Substring(0, toReturn.Length-1); }
                    return toReturn;
                }
            }
            else if (obj.GetType().Equals(typeof(GpsFix)))
            {
                // The enum member name is written with every '_' character removed.
                return (((GpsFix)obj).ToString()).Replace(@"_", string.Empty);
            }
            else if (obj.GetType().Equals(typeof(uint)))
            {
                // Uses the same N0 formatting as the int branch; a uint has no sign, so it never
                // gets a minus.
                return ((uint)obj).ToString(@"N0", nfi);
            }
            else
            {
                // Reached for any runtime type not listed above; the message names the full type
                // name.
                throw new NotImplementedException(string.Format("This type {0} isn't supported yet.", obj.GetType().FullName));
            }
        }
    }

}
