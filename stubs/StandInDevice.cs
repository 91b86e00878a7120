// Stand-in for the face-recognition / body-temperature access terminal (no device can be had
// here). It keeps the device's state in memory in this process; NetClient (the binary SDK) and
// MyHttpClient (the HTTP JSON-RPC client) both act on it, so what one writes the other reads.
using System;
using System.Collections.Generic;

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

        /// <summary>Stores a record under the next record number; the caller holds Sync.</summary>
        public static AccessRecord AddRecord(AccessRecord r)
        {
            r.RecNo = nextRecNo++;
            Records.Add(r);
            return r;
        }
    }
}
