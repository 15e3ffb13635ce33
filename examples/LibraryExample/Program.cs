/*
 * Exercises SybeTia.Core and SybeTia.WinForms once each on fixed inputs, one step after another.
 * The GPX step writes a one-waypoint document into a MemoryStream and reads it back from that same
 * stream, so the printed waypoint shows what survived the round trip. The file step creates a real
 * empty file in the temp folder before calling Filename, and deletes it at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using SybeTia.Core;
using SybeTia.WinForms;

namespace LibraryExample
{
    /// <summary>
    /// Calls the jobs of SybeTia.Core and SybeTia.WinForms on inputs held here and prints the results.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            GPRMC rmc = new GPRMC();
            bool valid = rmc.Parse("$GPRMC,123519,A,4807.038,N,01131.000,E,022.4,084.4,230394,003.1,W*6A");
            Console.WriteLine("GPRMC: valid {0}, lat {1}, lon {2}, speed {3} kn, course {4}, time {5:s}, fix {6}, corrupted {7}",
                valid, rmc.Latitude, rmc.Longitude, rmc.Speed, rmc.Course, rmc.Time, rmc.HasSatelliteFix, rmc.Corrupted);

            // The escaped \" puts a double quote, the seconds mark, into the coordinate text.
            GeoLocation loc = GeoLocation.Parse("38°54'17\"N,77°2'10\"W");
            Console.WriteLine("GeoLocation: {0:F6}, {1:F6} ({2}, {3})", loc.Latitude, loc.Longitude,
                GPRMC.DDtoDMS(loc.Latitude, CoordinateType.Latitude), GPRMC.DDtoDMS(loc.Longitude, CoordinateType.Longitude));

            Gpx gpx = new Gpx("LibraryExample");
            // The DateTime is built without a zone, so its Kind is Unspecified when it is written.
            gpx.Wpts = new List<GpxWaypoint> { new GpxWaypoint(48.1173m, 11.516667m) { Name = "Start", Sat = 3, Time = new DateTime(1994, 3, 23, 12, 35, 19) } };
            MemoryStream stream = new MemoryStream();
            gpx.GetGpxXml().Save(stream);
            Console.WriteLine("GPX written: {0} bytes", stream.Length);
            // Save leaves the stream positioned at its end. Rewinding lets the reader start at the
            // first byte instead of finding nothing.
            stream.Position = 0;
            GpxWaypoint wpt = new Gpx(stream).Wpts[0];
            Console.WriteLine("GPX read back: {0} at {1}, {2}, sat {3}, time {4:s}", wpt.Name, wpt.Lat, wpt.Lon, wpt.Sat, wpt.Time);

            string file = Path.Combine(Path.GetTempPath(), "LibraryExample.txt");
            File.WriteAllText(file, "");
            Console.WriteLine("Filename.GetUnique({0}) = {1}", file, Filename.GetUnique(file));
            Console.WriteLine("Filename.ReplaceInvalidFilenameCharacters(\"a:b?c\", \"_\") = {0}", Filename.ReplaceInvalidFilenameCharacters("a:b?c", "_"));
            File.Delete(file);

            Console.WriteLine("Tools.CalculateAge(1957-10-01) = {0}", Tools.CalculateAge(new DateTime(1957, 10, 1)));

            Color[] colors = ColorMap.Create(ColorMapType.Jet, 4, 255);
            Console.WriteLine("ColorMap.Create(Jet, 4, 255) = {0}", string.Join(" ", Array.ConvertAll(colors, c => "#" + c.ToArgb().ToString("X8"))));
        }
    }
}
