// Stand-in for the face-recognition / body-temperature access terminal (no device can be had
// here). It keeps the device's state in memory in this process; NetClient (the binary SDK) and
// MyHttpClient (the HTTP JSON-RPC client) both act on it, so what one writes the other reads.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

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

        public static readonly List<Person> Persons = new List<Person>();
        public static readonly List<AccessRecord> Records = new List<AccessRecord>();

        /// <summary>Configuration bytes per GetDeviceCfg command code.</summary>
        public static readonly Dictionary<uint, byte[]> Configs = new Dictionary<uint, byte[]>();

        static int nextPersonId = 1;
        static uint nextRecNo = 1;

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
            p.Id = nextPersonId++;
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

        /// <summary>Stores a record under the next record number; the caller holds Sync.</summary>
        public static AccessRecord AddRecord(AccessRecord r)
        {
            r.RecNo = nextRecNo++;
            Records.Add(r);
            return r;
        }
    }
}
