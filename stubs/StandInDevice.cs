// Stand-in for the face-recognition / body-temperature access terminal (no device can be had
// here). It keeps the device's state in memory in this process; NetClient (the binary SDK) and
// MyHttpClient (the HTTP JSON-RPC client) both act on it, so what one writes the other reads.
// As the terminal outlives the program, so does its state: it is read from state.json in the
// device folder (environment variable FACET_DEVICE_DIR, else "device" in the working directory)
// when the program first reaches the device, and written there whole after each change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace sdk.cs.netmanager
{
    public static partial class StandInDevice
    {
        /// <summary>The device's one account.</summary>
        public const string UserName = "admin";
        public const string Password = "admin123";

        /// <summary>Every read or write of the state below holds this lock.</summary>
        public static readonly object Sync = new object();

        /// <summary>The last error of either client, as the SDK's error codes (NetHandle.GetErrInfo).</summary>
        public static uint LastError;

        public class Person
        {
            public int Id;
            public string Code;
            public string Name;
            public string Sex;              // "male" / "female"
            public DateTime Birthday;
            public int Type;                // EM_DOOR_PERSON_TYPE
            public string GroupName;
            public byte[] Face;
            public string FaceToken;
        }

        public class AccessRecord
        {
            public uint RecNo;
            public DateTime Time;
            public string Code;
            public string Name;
            public string Sex;              // "male" / "female"
            public int Pass;                // pass result code (NetHandle.DOOR_ACCESS)
            public float Temperature;
            public int Mask;                // 1 worn, 2 not worn
            public float Similarity;
            public byte[] Picture;
        }

        /// <summary>What the device keeps when it is switched off; every field is saved.</summary>
        internal class State
        {
            public List<Person> Persons = new List<Person>();
            public int NextPersonId = 1;
            public List<AccessRecord> Records = new List<AccessRecord>();
            public uint NextRecNo = 1;
            /// <summary>Configuration bytes per GetDeviceCfg command code.</summary>
            public Dictionary<uint, byte[]> Configs = new Dictionary<uint, byte[]>();
            /// <summary>The configs the JSON-RPC endpoint keeps as JSON content, by name.</summary>
            public Dictionary<string, JToken> RpcConfigs = new Dictionary<string, JToken>
            {
                { "SaveMessage", new JObject { ["Message"] = "" } },
                { "DoorGlobalTime", JToken.Parse("[[{\"PassTimes\":[{\"AccessType\":\"Face\",\"AccessTypeNew\":\"Face\"}]}]]") },
                { "MaskDetectConfig", new JObject { ["DetectMode"] = 0 } },
            };
            public Dictionary<uint, NetClient.FaceLib.Group> FaceGroups = new Dictionary<uint, NetClient.FaceLib.Group>
            {
                { NetClient.FaceLib.DefaultGroup, new NetClient.FaceLib.Group { Name = "Default" } },
            };
            public uint NextFaceGroupID = 2;
            public List<string> DoorGroups = new List<string>();
            public List<STU_DOOR_CFG_PASS_TIME> DoorPassTimes = new List<STU_DOOR_CFG_PASS_TIME>();
            public int NextPassTimeID;
            public List<DoorGroupPassTime> DoorGroupPassTimes = new List<DoorGroupPassTime>();
            public List<STU_DOOR_CARD_INFO> DoorCards = new List<STU_DOOR_CARD_INFO>();
            public byte[] DoorLogo;
            public byte[] DoorVoice;
            public byte[] Firmware;
        }

        static State state;

        /// <summary>The device's state, read from its folder when first used; the caller holds Sync.</summary>
        internal static State Stored
        {
            get { return state ?? (state = Load()); }
        }

        public static List<Person> Persons { get { return Stored.Persons; } }
        public static List<AccessRecord> Records { get { return Stored.Records; } }
        public static Dictionary<uint, byte[]> Configs { get { return Stored.Configs; } }

        static string StateFile()
        {
            string dir = Environment.GetEnvironmentVariable("FACET_DEVICE_DIR");
            if (string.IsNullOrEmpty(dir))
            {
                dir = Path.Combine(Directory.GetCurrentDirectory(), "device");
            }
            return Path.Combine(dir, "state.json");
        }

        static State Load()
        {
            string file = StateFile();
            return File.Exists(file) ? JsonConvert.DeserializeObject<State>(File.ReadAllText(file)) : new State();
        }

        /// <summary>Reads the state afresh from the device folder, as a new process does; the caller holds Sync.</summary>
        internal static void Reload()
        {
            state = Load();
        }

        /// <summary>Writes the whole state to the device folder after a change; the caller holds Sync.</summary>
        internal static void Save()
        {
            string file = StateFile();
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonConvert.SerializeObject(Stored));
        }

        public static Person FindPerson(string code)
        {
            return Persons.Find(p => p.Code == code);
        }

        public static Person FindPerson(int id)
        {
            return Persons.Find(p => p.Id == id);
        }

        /// <summary>Adds a person under a new id; the caller holds Sync.</summary>
        public static Person AddPerson(Person p)
        {
            p.Id = Stored.NextPersonId++;
            Persons.Add(p);
            return p;
        }

        /// <summary>The configuration stored under the command code as its struct, zeroed when never set; the caller holds Sync.</summary>
        internal static T Config<T>(uint code) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] bytes;
            if (!Configs.TryGetValue(code, out bytes) || bytes.Length < size)
            {
                bytes = new byte[size];
            }
            IntPtr p = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(bytes, 0, p, size);
                return (T)Marshal.PtrToStructure(p, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }

        /// <summary>A struct's bytes as the SDK marshals it.</summary>
        internal static byte[] Bytes<T>(T value) where T : struct
        {
            byte[] bytes = new byte[Marshal.SizeOf(typeof(T))];
            IntPtr p = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                Marshal.StructureToPtr(value, p, false);
                Marshal.Copy(p, bytes, 0, bytes.Length);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
            return bytes;
        }

        /// <summary>The text shortened to fit a field of size bytes with its terminating zero.</summary>
        internal static string Fit(string s, int size)
        {
            s = s ?? "";
            while (Encoding.UTF8.GetByteCount(s) >= size)
            {
                s = s.Substring(0, s.Length - 1);
            }
            return s;
        }

        /// <summary>Stores a record under the next record number and saves the state; the caller holds Sync.</summary>
        public static AccessRecord AddRecord(AccessRecord r)
        {
            r.RecNo = Stored.NextRecNo++;
            Records.Add(r);
            Save();
            return r;
        }
    }
}
