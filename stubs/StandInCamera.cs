// Stand-in for the access terminal's camera, thermometer and face recognition. The device sees a
// face when a picture file appears in its camera folder (environment variable FACET_CAMERA_DIR,
// else "camera" in the working directory), named <anything>_<temperature>_<mask|nomask>.<jpg|png>,
// e.g. visit_36.5_mask.jpg. It recognises the person whose registered face picture has the same
// bytes (similarity 100; anyone else is a stranger, similarity 0), decides the pass from its own
// state (stranger, black list, temperature-detection config), stores the access record, reports
// it to every real-load subscriber (Net_RealLoadPicture), raises a black-list person as an alarm
// (ALARM_EVENT_DOOR_BLACK_LIST) to every alarm subscription and deletes the file. The folder is
// polled on a background thread while there are subscribers; a file is taken once its size has
// stayed the same over a poll and its picture is complete. The callbacks run on that thread.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace sdk.cs.netmanager
{
    public static partial class StandInDevice
    {
        /// <summary>Size of the camera's picture, which the renderer reports for the live view.</summary>
        public const int CameraWidth = 1280;
        public const int CameraHeight = 720;

        static readonly Regex cameraFileName = new Regex(@"^.*_(?<temp>[0-9]+(\.[0-9]+)?)_(?<mask>mask|nomask)\.(jpg|png)$", RegexOptions.IgnoreCase);
        static Thread cameraThread;
        // Camera thread only: length and write time of each waiting file at the last poll (a file is
        // read once they stay the same over a poll), and the files it leaves alone until it restarts.
        static Dictionary<string, string> cameraSeen = new Dictionary<string, string>();
        static readonly HashSet<string> cameraKept = new HashSet<string>();

        /// <summary>Starts the camera thread unless it runs; the caller holds Sync.</summary>
        internal static void StartCamera()
        {
            if (cameraThread == null)
            {
                cameraThread = new Thread(CameraLoop);
                cameraThread.IsBackground = true;
                cameraThread.Start();
            }
        }

        static void CameraLoop()
        {
            while (true)
            {
                lock (Sync)
                {
                    if (!deviceHandles.Values.Any(h => h.Kind == "realload"))
                    {
                        cameraThread = null;
                        cameraSeen.Clear();
                        cameraKept.Clear();
                        return;
                    }
                }
                foreach (string file in FinishedCameraFiles())
                {
                    See(file);
                }
                Thread.Sleep(200);
            }
        }

        static List<string> FinishedCameraFiles()
        {
            string dir = Environment.GetEnvironmentVariable("FACET_CAMERA_DIR");
            if (string.IsNullOrEmpty(dir))
            {
                dir = Path.Combine(Directory.GetCurrentDirectory(), "camera");
            }
            List<string> finished = new List<string>();
            Dictionary<string, string> seen = new Dictionary<string, string>();
            try
            {
                Directory.CreateDirectory(dir);
                foreach (string file in Directory.GetFiles(dir))
                {
                    if (cameraKept.Contains(file) || !cameraFileName.IsMatch(Path.GetFileName(file)))
                    {
                        continue;
                    }
                    FileInfo info = new FileInfo(file);
                    string stamp = info.Length + "/" + info.LastWriteTimeUtc.Ticks;
                    string before;
                    if (info.Length > 0 && cameraSeen.TryGetValue(file, out before) && before == stamp)
                    {
                        finished.Add(file);
                    }
                    seen[file] = stamp;
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            cameraSeen = seen;
            return finished;
        }

        /// <summary>One face at the camera: recognise, decide, record, report, take the file away.</summary>
        static void See(string file)
        {
            byte[] picture;
            try
            {
                picture = File.ReadAllBytes(file);
            }
            catch (IOException)
            {
                return;     // still being written: next poll
            }
            catch (UnauthorizedAccessException)
            {
                cameraKept.Add(file);
                return;
            }
            byte[] jpegStart = { 0xFF, 0xD8 }, jpegEnd = { 0xFF, 0xD9 };
            byte[] pngStart = { 0x89, 0x50, 0x4E, 0x47 }, pngEnd = { 0x49, 0x45, 0x4E, 0x44, 0xAE, 0x42, 0x60, 0x82 };
            bool jpeg = picture.Take(2).SequenceEqual(jpegStart), png = picture.Take(4).SequenceEqual(pngStart);
            if (!jpeg && !png)
            {
                if (picture.Length >= 4)
                {
                    Console.WriteLine("camera: " + file + " is not a JPEG or PNG picture, left alone");
                    cameraKept.Add(file);
                }
                return;
            }
            if (!picture.Skip(picture.Length - (jpeg ? 2 : 8)).SequenceEqual(jpeg ? jpegEnd : pngEnd))
            {
                return;     // the picture is not complete yet: next poll
            }
            Match name = cameraFileName.Match(Path.GetFileName(file));
            float temperature = float.Parse(name.Groups["temp"].Value, CultureInfo.InvariantCulture);
            int mask = name.Groups["mask"].Value.Equals("mask", StringComparison.OrdinalIgnoreCase) ? 1 : 2;

            AccessRecord record;
            List<KeyValuePair<uint, DeviceHandle>> loads;
            object blackList = null;
            lock (Sync)
            {
                Person person = Persons.Find(p => p.Face != null && p.Face.SequenceEqual(picture));
                record = AddRecord(new AccessRecord
                {
                    Time = new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond, DateTimeKind.Local),    // whole seconds, as the device reports them
                    Code = person == null ? "" : person.Code,
                    Name = person == null ? "" : person.Name,
                    Sex = person == null ? "" : person.Sex,
                    Pass = DecidePass(person, temperature),
                    Temperature = temperature,
                    Mask = mask,
                    Similarity = person == null ? 0 : 100,
                    Picture = picture,
                });
                loads = deviceHandles.Where(h => h.Value.Kind == "realload").ToList();
                if (person != null && person.Type == (int)EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_BLACK_LIST)
                {
                    blackList = new STU_ALARM_EVENT_DOOR_BLACK_LIST
                    {
                        stuTime = NetClient.FaceLib.ToStuTime(record.Time),
                        szEvent = "黑名单解锁事件",
                        nChannel = 0,
                        emAccessType = EM_DOOR_ACCESS_TYPE.DOOR_ACCESS_TYPE_FACE,
                        stuPerson = new STU_ALARM_PERSON_INFO
                        {
                            szCode = Fit(person.Code, 32),
                            szName = Fit(person.Name, 64),
                            szGroupName = Fit(person.GroupName, 64),
                            emType = (EM_DOOR_PERSON_TYPE)person.Type,
                            emSex = NetClient.FaceLib.Sex(person.Sex),
                        },
                    };
                }
            }

            STU_EVENT_FACE_RECOGNIZE_CUTOUT cutout = new STU_EVENT_FACE_RECOGNIZE_CUTOUT();
            cutout.nRecNo = record.RecNo;
            cutout.stuTime.year = (uint)record.Time.Year;
            cutout.stuTime.month = (uint)record.Time.Month;
            cutout.stuTime.day = (uint)record.Time.Day;
            cutout.stuTime.hour = (uint)record.Time.Hour;
            cutout.stuTime.minute = (uint)record.Time.Minute;
            cutout.stuTime.second = (uint)record.Time.Second;
            cutout.stuTime.millisecond = (uint)record.Time.Millisecond;
            cutout.szCode = Fit(record.Code, 64);
            cutout.szName = Fit(record.Name, 64);
            cutout.emSex = record.Sex == "male" ? EM_SEX_TYPE.MALE : record.Sex == "female" ? EM_SEX_TYPE.FEMALE : EM_SEX_TYPE.UNKNOWN;
            cutout.nPass = record.Pass;
            cutout.fTemperature = record.Temperature;
            cutout.nMask = record.Mask;
            cutout.fSimilarity = record.Similarity;
            foreach (KeyValuePair<uint, DeviceHandle> load in loads)
            {
                Report(load.Key, load.Value, EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_WHOLE, new STU_EVENT_FACE_RECOGNIZE_WHOLE(), picture);
                Report(load.Key, load.Value, EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_PART, cutout, picture);
            }
            if (blackList != null)
            {
                RaiseAlarm(EM_ALARM_EVENT_TYPE.ALARM_EVENT_DOOR_BLACK_LIST, blackList);
            }

            try
            {
                File.Delete(file);
            }
            catch (Exception)
            {
                cameraKept.Add(file);
            }
        }

        /// <summary>The pass result code (NetHandle.DOOR_ACCESS); the caller holds Sync.</summary>
        static int DecidePass(Person person, float temperature)
        {
            if (person == null)
            {
                return 16;      // stranger
            }
            if (person.Type == (int)EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_BLACK_LIST)
            {
                return 9;       // black list
            }
            STU_DOOR_CFG_TEMPERATURE_DETECT detect = Config<STU_DOOR_CFG_TEMPERATURE_DETECT>((uint)EM_DEVICE_CFG_TYPE.DEVICE_CFG_DOOR_TEMPERATURE_DETECT);
            if (detect.bEnable && detect.nDetectMode == 1
                && (temperature < detect.fNormalMinimum || temperature > detect.fNormalMaximum))
            {
                return 20;  // fever, in deny mode
            }
            return 1;           // pass
        }

        /// <summary>Calls a subscriber's fAnalyzeDataCallBack with the event and the picture.</summary>
        static void Report(uint handle, DeviceHandle load, EM_EVENT_SP_TYPE type, object info, byte[] picture)
        {
            IntPtr data = Marshal.AllocHGlobal(Marshal.SizeOf(info));
            IntPtr buffer = IntPtr.Zero;
            int size = 0;
            try
            {
                Marshal.StructureToPtr(info, data, false);
                if (load.NeedPicture)
                {
                    size = picture.Length;
                    buffer = Marshal.AllocHGlobal(size);
                    Marshal.Copy(picture, 0, buffer, size);
                }
                ((fAnalyzeDataCallBack)load.Callback)(handle, (int)type, data, buffer, size, load.User, load.NeedPicture ? 2 : 0, IntPtr.Zero);
            }
            catch (Exception e)
            {
                Console.WriteLine("camera: event callback failed: " + e);
            }
            finally
            {
                Marshal.FreeHGlobal(data);
                if (buffer != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
        }
    }
}
