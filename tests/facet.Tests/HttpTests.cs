using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using sdk.cs.netmanager;
using Xunit;

namespace facet.Tests
{
    /// <summary>The HTTP helpers of facet.SDK.Test against the stand-in device.</summary>
    public class HttpTests
    {
        /// <summary>
        /// Builds the helper with a fixed address, ports 27778 and 80 and user admin; a test can
        /// pass another password to make authentication fail.
        /// </summary>
        static SDK.Test Helper(NetHandle h, string password = "admin123")
        {
            return new SDK.Test(h, "127.0.0.1", 27778, 80, "admin", password);
        }

        [Fact]
        public void SavedMessagesAreWrittenAndReadBackWithTheirSeparatorsReplaced()
        {
            SDK.Test test = Helper(null);
            string key = Dev.Code();
            Assert.True(test.setSaveMessage(key, "a,b=c"));
            // Commas and equals signs are stored as their fullwidth forms, so "a,b=c" reads back
            // as "a，b＝c".
            Assert.Equal("a，b＝c", test.getSavedMessage(key));
            // Saving again under the same key overwrites the earlier value.
            Assert.True(test.setSaveMessage(key, "d"));
            Assert.Equal("d", test.getSavedMessage(key));
            // An unknown key reads as an empty string, and so does the device version for an
            // arbitrary key.
            Assert.Equal("", test.getSavedMessage("missing" + key));
            Assert.Equal("", test.getDeviceVersion(key));
        }

        [Fact]
        public void DoorOpensAndDeviceTimeIsReadWithItsZone()
        {
            SDK.Test test = Helper(null);
            Assert.True(test.DoorOpenOnce());
            // The door counts as open while StandInDevice.DoorOpenUntil lies in the future.
            Assert.True(StandInDevice.DoorOpenUntil > DateTime.Now);
            string zone;
            // The device time comes back as a "yyyy-MM-dd HH:mm:ss" string that must be within a
            // minute of local time; the zone comes back through the out parameter.
            DateTime time = DateTime.ParseExact(test.GetDeviceTime(out zone), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            Assert.True(Math.Abs((time - DateTime.Now).TotalMinutes) < 1);
            Assert.StartsWith("GMT", zone);
            Assert.Equal("Face", test.AccessType());
        }

        [Fact]
        public void AWrongPasswordFailsEveryHelperWithoutThrowing()
        {
            SDK.Test test = Helper(null, "wrong");
            string zone;
            Assert.False(test.DoorOpenOnce());
            Assert.Null(test.GetDeviceTime(out zone));
            // On failure the zone is set to an empty string, so a caller never receives it
            // unassigned.
            Assert.Equal("", zone);
            Assert.False(test.setSaveMessage("k", "v"));
            Assert.Null(test.TempDetect());
            // The range from 0 to int.MaxValue covers any record time, so this null comes from the
            // failed login and not from an empty range.
            Assert.Null(test.dicScore2(0, int.MaxValue));
        }

        [Fact]
        public void DetectionSettingsFollowTheDeviceConfiguration()
        {
            Ui.Run(() =>
            {
                NetHandle h = Dev.Connect(null);
                // The configuration is read twice: old keeps the device's settings for the finally
                // block, and deny is changed to detect mode 1.
                NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT old = h.config_GetDoorTemperatureDetect();
                NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT deny = h.config_GetDoorTemperatureDetect();
                deny.nDetectMode = 1;
                Assert.True(h.config_SetDoorTemperatureDetect(deny));
                try
                {
                    SDK.Test test = Helper(h);
                    // With mode 1 the temperature check reads "1", while mask detection stays at
                    // "0".
                    Assert.Equal("1", test.TempDetect());
                    Assert.Equal("0", test.MaskDetect());
                    string stranger, access, mask, temperature;
                    test.Detect(out stranger, out access, out mask, out temperature);
                    Assert.Equal(new[] { "Face", "Face", "0", "1" }, new[] { stranger, access, mask, temperature });
                    // TestAllSysCfg only has to finish without throwing.
                    test.TestAllSysCfg();
                }
                finally
                {
                    h.config_SetDoorTemperatureDetect(old);
                    h.Logout();
                }
            });
        }

        [Fact]
        public void RecordScoresAreFoundByTheRecordTime()
        {
            Ui.Run(() =>
            {
                List<Tuple<string, STU_EVENT_FACE_RECOGNIZE_CUTOUT>> seen = new List<Tuple<string, STU_EVENT_FACE_RECOGNIZE_CUTOUT>>();
                NetHandle h = Dev.Connect(seen);
                Assert.True(h.StartRealLoad());
                byte[] face = Dev.Jpeg();
                Dev.Register(Dev.Code(), face);
                // A second of its own, so that no earlier record shares the time key.
                Thread.Sleep(1000);
                STU_TIME t = Dev.See(seen, face, 36.6f, "mask").stuTime;
                h.Logout();
                DateTime entry = new DateTime((int)t.year, (int)t.month, (int)t.day, (int)t.hour, (int)t.minute, (int)t.second);
                // The event time carries no zone, so DateTimeOffset applies the local offset; the
                // resulting Unix second serves as both the start and the end of the range.
                int second = (int)new DateTimeOffset(entry).ToUnixTimeSeconds();

                SDK.Test test = Helper(null);
                // The single record in that second scores 100.
                Assert.Equal(100.0, test.logScore(second, second, 1, entry));
                // More records asked for than came back, none of them at that time.
                Assert.Equal(-1.0, test.logScore(second, second, 2, entry.AddSeconds(1)));
                // dicScore and dicScore2 key their scores by the entry time's ToString form.
                Assert.Equal(100.0, test.dicScore(second, second, 1)[entry.ToString()]);
                Assert.Equal(100.0, test.dicScore2(second, second)[entry.ToString()]);
            });
        }

        [Fact]
        public void ScoresOfARangeWithoutRecordsAreEmpty()
        {
            SDK.Test test = Helper(null);
            int start = (int)new DateTimeOffset(2001, 1, 1, 0, 0, 0, TimeSpan.Zero).ToUnixTimeSeconds();
            // A minute in 2001 holds no records, so logScore returns -1 and both dictionaries are
            // empty rather than null, unlike after a failed login.
            Assert.Equal(-1.0, test.logScore(start, start + 60, 1, DateTime.Now));
            Assert.Empty(test.dicScore(start, start + 60, 1));
            Assert.Empty(test.dicScore2(start, start + 60));
        }
    }
}
