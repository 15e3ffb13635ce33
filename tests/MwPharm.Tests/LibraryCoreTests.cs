/*
 * Checks core library helpers directly. It covers NMEA RMC parsing and degree conversion,
 * coordinate text parsing, GPX writing and reading back, and unique and cleaned file names. It
 * also covers age from a birth date, a dummy phone, and BackgroundDataLoader in its synchronous,
 * asynchronous, failing and aborting uses. The loader tests signal between the test thread and the
 * loader's worker with ManualResetEvents. Each wait is bounded at five seconds, so a broken loader
 * fails the test instead of hanging it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using SybeTia.Core;
using SybeTia.IO.SeniorInspect;
using Xunit;

namespace MwPharm.Tests
{
    public class LibraryCoreTests
    {
        /// <summary>
        /// After the tag come time 123519, status A, latitude 4807.038 N, longitude 01131.000 E,
        /// speed, course 084.4, date 230394 and magnetic variation, with the checksum after the
        /// asterisk.
        /// </summary>
        const string Rmc = "$GPRMC,123519,A,4807.038,N,01131.000,E,022.4,084.4,230394,003.1,W*6A";

        [Fact]
        public void GprmcParsesSentence()
        {
            GPRMC rmc = new GPRMC();
            Assert.True(rmc.Parse(Rmc));
            // Degrees and minutes: 48 + 7.038 / 60 = 48.1173, and 11 + 31.000 / 60 = 11.516667.
            Assert.Equal(48.1173, rmc.Latitude.Value, 6);
            Assert.Equal(11.516667, rmc.Longitude.Value, 6);
            Assert.Equal(84.4, rmc.Course);
            // The two-digit year 94 comes back as 1994.
            Assert.Equal(new DateTime(1994, 3, 23, 12, 35, 19), rmc.Time);
            Assert.True(rmc.HasSatelliteFix);
            Assert.False(rmc.Corrupted);
        }

        [Fact]
        public void GprmcWrongChecksumIsCorrupted()
        {
            GPRMC rmc = new GPRMC();
            // A mismatching checksum fails the whole parse, so not even the latitude is set.
            Assert.False(rmc.Parse(Rmc.Replace("*6A", "*6B")));
            Assert.True(rmc.Corrupted);
            Assert.Null(rmc.Latitude);
        }

        [Fact]
        public void GprmcDegreeToDecimal()
        {
            // 38 + 54/60 + 17.08/3600 = 38.904744, and the W hemisphere makes 77 + 2/60 + 10/3600
            // negative.
            Assert.Equal(38.904744, GPRMC.DegreeToDecimal("38 54 17.08 N"), 6);
            Assert.Equal(-77.036111, GPRMC.DegreeToDecimal("77 2 10 W"), 6);
        }

        [Fact]
        public void GeoLocationParse()
        {
            GeoLocation loc = GeoLocation.Parse("38°54'17\"N,77°2'10\"W");
            Assert.True(loc.Valid);
            // Whole seconds here, so 38 + 54/60 + 17/3600 = 38.904722.
            Assert.Equal(38.904722, loc.Latitude, 6);
            Assert.Equal(-77.036111, loc.Longitude, 6);
        }

        [Fact]
        public void GeoLocationRejectsIncompleteText()
        {
            // A latitude alone is not a location, and X is no hemisphere letter.
            Assert.False(GeoLocation.TryParse("38°54'17\"N"));
            Assert.Throws<ArgumentException>(() => GeoLocation.Parse("38°54'17\"X,77°2'10\"W"));
        }

        [Fact]
        public void GpxWrittenAndReadBack()
        {
            Gpx gpx = new Gpx("test");
            gpx.Metadata = new GpxMetadata { Author = new GpxPerson { Name = "B" } };
            gpx.Wpts = new List<GpxWaypoint> { new GpxWaypoint(48.1173m, -11.5m) { Name = "A", Sat = 3, Fix = GpsFix._3d, Time = new DateTime(1994, 3, 23, 12, 35, 19) } };
            MemoryStream stream = new MemoryStream();
            gpx.GetGpxXml().Save(stream);
            Assert.Contains("<sat>3</sat>", gpx.GetGpxXml().OuterXml);
            Assert.Contains("<author><name>B</name></author>", gpx.GetGpxXml().OuterXml);
            // Saving left the position at the end of the stream, so reading must start again from
            // its beginning.
            stream.Position = 0;
            Gpx read = new Gpx(stream);
            GpxWaypoint w = Assert.Single(read.Wpts);
            Assert.Equal("test", read.Creator);
            // Lat and Lon are decimals and Sat is unsigned, so the values must come back in
            // exactly these types to compare equal.
            Assert.Equal(new object[] { 48.1173m, -11.5m, "A", 3u, GpsFix._3d, new DateTime(1994, 3, 23, 12, 35, 19) }, new object[] { w.Lat, w.Lon, w.Name, w.Sat, w.Fix, w.Time });
        }

        [Fact]
        public void FilenameGetUniqueAndReplace()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // A name not yet taken comes back unchanged; once the file exists, 1 is appended
            // before the extension.
            Assert.Equal(file, Filename.GetUnique(file));
            File.WriteAllText(file, "");
            try { Assert.Equal(Path.ChangeExtension(file, null) + "1.txt", Filename.GetUnique(file)); }
            finally { File.Delete(file); }
            Assert.Equal("a_b_c", Filename.ReplaceInvalidFilenameCharacters("a:b?c", "_"));
        }

        [Fact]
        public void CalculateAgeAroundBirthday()
        {
            Assert.Equal(30, Tools.CalculateAge(DateTime.Today.AddYears(-30)));
            // A birthday that falls tomorrow has not yet been reached, so the age is one less.
            Assert.Equal(29, Tools.CalculateAge(DateTime.Today.AddYears(-30).AddDays(1)));
        }

        [Fact]
        public void BackgroundDataLoaderLoadsTwiceSynchronously()
        {
            BackgroundDataLoader loader = new BackgroundDataLoader();
            loader.DataNeeded += (s, e) => e.Data = e.Id * 2;
            // Each call raises DataNeeded and returns the Data the handler set, so 2 gives 4 and
            // then 3 gives 6 on the same loader.
            Assert.Equal(4, loader.LoadData(2));
            Assert.Equal(6, loader.LoadData(3));
            Assert.False(loader.LoadingInProgress);
        }

        [Fact]
        public void BackgroundDataLoaderLoadsAsynchronously()
        {
            BackgroundDataLoader loader = new BackgroundDataLoader();
            ManualResetEvent done = new ManualResetEvent(false);
            object data = null;
            loader.DataNeeded += (s, e) => e.Data = e.Id + 1;
            loader.LoadingCompleted += (s, e) => { data = e.Data; done.Set(); };
            loader.LoadDataAsync(41);
            Assert.True(done.WaitOne(5000));
            Assert.Equal(42, data);
        }

        [Fact]
        public void BackgroundDataLoaderReportsFailure()
        {
            BackgroundDataLoader loader = new BackgroundDataLoader();
            ManualResetEvent done = new ManualResetEvent(false);
            string message = null;
            loader.DataNeeded += (s, e) => { throw new InvalidOperationException("no data"); };
            loader.LoadingFailed += (s, e) => { message = e.ErrorMessage; done.Set(); };
            // In the asynchronous case a throwing handler is reported through LoadingFailed with
            // its message, while the synchronous call lets the exception itself through.
            loader.LoadDataAsync();
            Assert.True(done.WaitOne(5000));
            Assert.Equal("no data", message);
            Assert.Throws<InvalidOperationException>(() => loader.LoadData());
            Assert.False(loader.LoadingInProgress);
        }

        [Fact]
        public void BackgroundDataLoaderNewAsyncLoadAbortsRunningOne()
        {
            BackgroundDataLoader loader = new BackgroundDataLoader();
            ManualResetEvent started = new ManualResetEvent(false), second = new ManualResetEvent(false), done = new ManualResetEvent(false);
            object data = null;
            bool aborted = false, inProgress = false;
            // Load 1 runs until aborted, and its abort waits in finally until load 3 runs.
            loader.DataNeeded += (s, e) =>
            {
                if (e.Id == 1) { try { started.Set(); Thread.Sleep(10000); } finally { second.WaitOne(5000); } }
                else { second.Set(); Thread.Sleep(500); inProgress = loader.LoadingInProgress; }
                e.Data = e.Id;
            };
            loader.LoadingAborted += (s, e) => aborted = true;
            loader.LoadingCompleted += (s, e) => { data = e.Data; done.Set(); };
            // The aborted worker never completes, and xunit's own context would wait for it.
            SynchronizationContext.SetSynchronizationContext(null);
            loader.LoadDataAsync(1);
            Assert.True(started.WaitOne(5000));
            // Without the abort flag a second asynchronous load is refused while load 1 runs; with
            // it, load 1 is aborted and load 3 starts.
            Assert.Throws<InvalidOperationException>(() => loader.LoadDataAsync(false, 2));
            loader.LoadDataAsync(true, 3);
            Assert.True(done.WaitOne(5000));
            // inProgress was read inside load 3, so it shows the loader counts the new load as
            // running.
            Assert.Equal(new object[] { 3, true, true }, new object[] { data, aborted, inProgress });
        }

        [Fact]
        public void BackgroundDataLoaderAbortsSynchronousLoad()
        {
            BackgroundDataLoader loader = new BackgroundDataLoader();
            ManualResetEvent started = new ManualResetEvent(false);
            loader.DataNeeded += (s, e) => { started.Set(); Thread.Sleep(10000); };
            Thread thread = new Thread(() => loader.LoadData());
            thread.Start();
            Assert.True(started.WaitOne(5000));
            // Aborting from another thread ends the sleeping synchronous load, so the thread
            // finishes well inside the join timeout.
            loader.AbortLoading();
            Assert.True(thread.Join(5000));
            Assert.False(loader.LoadingInProgress);
        }

        [Fact]
        public void DummyPhoneCall()
        {
            DummyPhone phone = new DummyPhone();
            bool hungUp = false;
            phone.HangedUp = (s, e) => hungUp = true;
            Assert.True(phone.Connect("COM1"));
            // Dial leaves the phone calling; a requested hang-up raises HangedUp and ends the call
            // but keeps the port connected.
            Assert.Equal(DialResult.Answered, phone.Dial("123"));
            Assert.True(phone.IsCalling);
            phone.RequestHangUp();
            Assert.True(hungUp && !phone.IsCalling && phone.IsConnected);
        }
    }
}
