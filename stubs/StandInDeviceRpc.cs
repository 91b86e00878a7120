// Stand-in for the access terminal's JSON-RPC endpoint: what the device serves over HTTP to
// MyHttpClient and through the binary SDK's Net_TransJsonByRpc. Each request is served from the
// stand-in device's state (persons, records, configs) and answered the way the device answers:
// {"id":..,"params":..,"result":true,"session":..}, or result false with {"error":{"code":..}}
// where the code is one of the SDK's error codes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace sdk.cs.netmanager
{
    public static partial class StandInDevice
    {
        /// <summary>
        /// Serves one JSON-RPC request and returns the reply text. The request is one JSON object;
        /// text after it makes the request unreadable, as it does for any JSON parser.
        /// </summary>
        public static string Rpc(string request)
        {
            JObject req = null;
            try
            {
                using (JsonTextReader reader = new JsonTextReader(new StringReader(request ?? "")))
                {
                    reader.DateParseHandling = DateParseHandling.None;
                    JObject parsed = JObject.Load(reader);
                    if (!reader.Read())
                    {
                        req = parsed;
                    }
                }
            }
            catch (JsonException)
            {
            }
            lock (Sync)
            {
                JObject reply = req == null
                    ? RpcEndpoint.Failure(null, 0, new RpcEndpoint.Fault(RpcEndpoint.ErrJson, "request is not a JSON object"))
                    : RpcEndpoint.Serve(req, req["session"] ?? 0);
                return reply.ToString(Formatting.None);
            }
        }

        private static class RpcEndpoint
        {
            // SDK error codes (as NetHandle.GetErrInfo lists them).
            public const uint ErrIllegalParam = 0xec000009;
            public const uint ErrNotSupported = 0xec00001e;
            public const uint ErrJson = 0xec00002f;
            public const uint ErrPersonUpdate = 0xec000081;
            public const uint ErrPersonRemove = 0xec000082;
            public const uint ErrFaceAdd = 0xec000084;
            public const uint ErrFaceDelete = 0xec000085;
            public const uint ErrFaceFeature = 0xec00008b;

            // GetDeviceCfg command of STU_DOOR_CFG_TEMPERATURE_DETECT, which TempDetectConfig shows.
            const uint TemperatureDetectCfg = 0x72;

            // The configs kept as JSON content, by name.
            static Dictionary<string, JToken> configs { get { return Stored.RpcConfigs; } }

            public class Fault : Exception
            {
                public readonly uint Code;

                public Fault(uint code, string message) : base(message)
                {
                    Code = code;
                }
            }

            public static JObject Serve(JObject req, JToken session)
            {
                JToken id = req["id"];
                try
                {
                    JToken replyParams = Handle(req["method"]?.ToString(), req["params"], session);
                    JObject reply = new JObject { ["id"] = id };
                    if (replyParams != null)
                    {
                        reply["params"] = replyParams;
                    }
                    else
                    {
                        Save();     // only the methods that write answer without params
                    }
                    reply["result"] = true;
                    reply["session"] = session;
                    return reply;
                }
                catch (Fault fault)
                {
                    return Failure(id, session, fault);
                }
            }

            public static JObject Failure(JToken id, JToken session, Fault fault)
            {
                return new JObject
                {
                    ["id"] = id,
                    ["error"] = new JObject { ["code"] = fault.Code, ["message"] = fault.Message },
                    ["result"] = false,
                    ["session"] = session,
                };
            }

            static JToken Handle(string method, JToken p, JToken session)
            {
                switch (method)
                {
                    case "configCentre.getConfig":
                        return new JObject { ["content"] = GetConfig(Get<string>(p, "name")) };
                    case "configCentre.setConfig":
                        SetConfig(Get<string>(p, "name"), Get<JToken>(p, "content"));
                        return null;
                    case "specific.multicall":
                        return MultiCall(p as JArray, session);
                    case "global.getTime":
                        return new JObject { ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) };
                    case "devDoor.openOnce":
                        OpenOnce(Get<int>(p, "channel"), Get<int>(p, "time"));
                        return null;
                    case "accessRecord.find":
                        return FindRecords(Get<JObject>(p, "Condition"));
                    case "personManager.getPersons":
                        return new JObject { ["Persons"] = new JArray(Persons.OrderBy(x => x.Id).Select(PersonToJson)) };
                    case "personManager.insertPerson":
                        InsertPerson(Get<JObject>(p, "Person"));
                        return null;
                    case "personManager.updatePerson":
                        UpdatePerson(Get<JObject>(p, "Person"));
                        return null;
                    case "personManager.removePerson":
                        RemovePerson(Get<string>(p, "Code"));
                        return null;
                    case "faceInfoUpdate.addFace":
                        AddFace(Get<JObject>(p, "Person"), Get<JObject>(p, "Image"), Get<int>(p, "ReplaceMode"));
                        return null;
                    case "faceInfoUpdate.deletePerson":
                        DeleteFace(Get<uint>(p, "PersonID"), Get<uint>(p, "GroupID"));
                        return null;
                    default:
                        throw new Fault(ErrNotSupported, "unknown method " + method);
                }
            }

            /// <summary>Reads params[name]; a missing or ill-typed value is an illegal parameter.</summary>
            static T Get<T>(JToken parent, string name, bool required = true)
            {
                JToken value = parent is JObject ? parent[name] : null;
                if (value == null || value.Type == JTokenType.Null)
                {
                    if (required)
                    {
                        throw new Fault(ErrIllegalParam, "missing " + name);
                    }
                    return default(T);
                }
                if (typeof(JToken).IsAssignableFrom(typeof(T)))
                {
                    if (!(value is T))
                    {
                        throw new Fault(ErrIllegalParam, "bad " + name);
                    }
                    return (T)(object)value;
                }
                if (typeof(T) == typeof(string) && value.Type != JTokenType.String)
                {
                    throw new Fault(ErrIllegalParam, "bad " + name);
                }
                try
                {
                    return value.ToObject<T>();
                }
                catch (Exception)
                {
                    throw new Fault(ErrIllegalParam, "bad " + name);
                }
            }

            static JArray MultiCall(JArray calls, JToken session)
            {
                if (calls == null)
                {
                    throw new Fault(ErrIllegalParam, "params must be an array of requests");
                }
                JArray replies = new JArray();
                foreach (JToken call in calls)
                {
                    JObject sub = call as JObject;
                    replies.Add(sub == null ? Failure(null, session, new Fault(ErrIllegalParam, "not a request")) : Serve(sub, session));
                }
                return replies;
            }

            static JToken GetConfig(string name)
            {
                if (name == "TempDetectConfig")
                {
                    STU_DOOR_CFG_TEMPERATURE_DETECT cfg = Config<STU_DOOR_CFG_TEMPERATURE_DETECT>(TemperatureDetectCfg);
                    return new JObject { ["Enable"] = cfg.bEnable, ["DetectMode"] = cfg.nDetectMode };
                }
                if (name == "Locales")
                {
                    TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
                    string zone = "GMT" + (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString("hh\\:mm", CultureInfo.InvariantCulture);
                    return new JObject { ["TimeZone"] = zone };
                }
                JToken content;
                if (!configs.TryGetValue(name, out content))
                {
                    throw new Fault(ErrNotSupported, "unknown config " + name);
                }
                return content.DeepClone();
            }

            static void SetConfig(string name, JToken content)
            {
                if (name == "TempDetectConfig")
                {
                    STU_DOOR_CFG_TEMPERATURE_DETECT cfg = Config<STU_DOOR_CFG_TEMPERATURE_DETECT>(TemperatureDetectCfg);
                    int? mode = Get<int?>(content, "DetectMode", false);
                    bool? enable = Get<bool?>(content, "Enable", false);
                    if (mode != null && mode != 0 && mode != 1)
                    {
                        throw new Fault(ErrIllegalParam, "DetectMode is 0 (record only) or 1 (refuse on fever)");
                    }
                    cfg.nDetectMode = mode ?? cfg.nDetectMode;
                    cfg.bEnable = enable ?? cfg.bEnable;
                    Configs[TemperatureDetectCfg] = Bytes(cfg);
                    return;
                }
                JToken old;
                if (!configs.TryGetValue(name, out old))
                {
                    throw new Fault(ErrNotSupported, "unknown config " + name);
                }
                if (content.Type != old.Type)
                {
                    throw new Fault(ErrIllegalParam, "content of " + name + " must be a JSON " + old.Type);
                }
                configs[name] = content.DeepClone();
            }

            static void OpenOnce(int channel, int seconds)
            {
                if (channel != 0 || seconds <= 0)
                {
                    throw new Fault(ErrIllegalParam, "the device has one door (channel 0); time is seconds > 0");
                }
                DoorOpenUntil = DateTime.Now.AddSeconds(seconds);
            }

            /// <summary>
            /// Face access records with Time (Unix seconds, local clock) in [StartTime, EndTime], in
            /// record order, one page of Limit from Offset. An empty page has "Records": null.
            /// </summary>
            static JObject FindRecords(JObject condition)
            {
                long start = Get<long>(condition, "StartTime");
                long end = Get<long>(condition, "EndTime");
                int offset = Get<int>(condition, "Offset");
                int limit = Get<int>(condition, "Limit");
                string accessType = Get<string>(condition, "AccessType", false);
                if (offset < 0 || limit <= 0)
                {
                    throw new Fault(ErrIllegalParam, "Offset >= 0 and Limit > 0");
                }
                // Every record of this device comes from its face camera.
                JArray page = new JArray(Records
                    .Where(r => accessType == null || accessType == "Face")
                    .Select(r => new { Record = r, Time = new DateTimeOffset(r.Time).ToUnixTimeSeconds() })
                    .Where(x => x.Time >= start && x.Time <= end)
                    .OrderBy(x => x.Record.RecNo)
                    .Skip(offset)
                    .Take(limit)
                    .Select(x => new JObject
                    {
                        ["RecNo"] = x.Record.RecNo,
                        ["Time"] = x.Time,
                        ["SearchScore"] = (double)(decimal)x.Record.Similarity,
                    }));
                return new JObject { ["Records"] = page.Count == 0 ? JValue.CreateNull() : (JToken)page };
            }

            static JObject PersonToJson(Person person)
            {
                return new JObject
                {
                    ["Code"] = person.Code,
                    ["Name"] = person.Name,
                    ["Sex"] = person.Sex,
                    ["Birthday"] = person.Birthday.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                    ["GroupName"] = person.GroupName ?? "",
                    ["Type"] = person.Type,
                };
            }

            /// <summary>
            /// Checks the fields of a person object, then writes those present into person. With
            /// required, Sex, Birthday and Type must all be there.
            /// </summary>
            static void ApplyPerson(Person person, JObject json, bool required)
            {
                string name = Get<string>(json, "Name", false);
                string sex = Get<string>(json, "Sex", required);
                string birthday = Get<string>(json, "Birthday", required);
                int? type = Get<int?>(json, "Type", required);
                string groupName = Get<string>(json, "GroupName", false);
                DateTime birth = person.Birthday;
                if (sex != null && sex != "male" && sex != "female")
                {
                    throw new Fault(ErrIllegalParam, "Sex is male or female");
                }
                if (birthday != null && !DateTime.TryParseExact(birthday, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out birth))
                {
                    throw new Fault(ErrIllegalParam, "Birthday is yyyy-MM-dd");
                }
                if (type != null && (type == (int)EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_UNKNOWN || !Enum.IsDefined(typeof(EM_DOOR_PERSON_TYPE), type.Value)))
                {
                    throw new Fault(ErrIllegalParam, "unknown person type " + type);
                }
                person.Name = name ?? person.Name ?? "";
                person.Sex = sex ?? person.Sex;
                person.Birthday = birth;
                person.Type = type ?? person.Type;
                person.GroupName = groupName ?? person.GroupName ?? "";
            }

            static Person FindByCode(JObject json, uint notFound)
            {
                Person person = FindPerson(Get<string>(json, "Code"));
                if (person == null)
                {
                    throw new Fault(notFound, "no person with this code");
                }
                return person;
            }

            static void InsertPerson(JObject json)
            {
                string code = Get<string>(json, "Code");
                if (code.Length == 0 || FindPerson(code) != null)
                {
                    throw new Fault(ErrPersonUpdate, "the code is empty or already taken");
                }
                Person person = new Person { Code = code };
                ApplyPerson(person, json, true);
                AddPerson(person);
            }

            static void UpdatePerson(JObject json)
            {
                ApplyPerson(FindByCode(json, ErrPersonUpdate), json, true);
            }

            static void RemovePerson(string code)
            {
                Person person = FindPerson(code);
                if (person == null)
                {
                    throw new Fault(ErrPersonRemove, "no person with this code");
                }
                NetClient.FaceLib.Remove(person);
            }

            /// <summary>
            /// Stores a JPEG picture as the person's face under a new face token; the person's name,
            /// sex and birthday sent with it are written too. replaceMode 0 refuses to overwrite a
            /// face already there.
            /// </summary>
            static void AddFace(JObject personJson, JObject image, int replaceMode)
            {
                Person person = FindByCode(personJson, ErrFaceAdd);
                byte[] picture;
                try
                {
                    picture = Convert.FromBase64String(Get<string>(image, "Data"));
                }
                catch (FormatException)
                {
                    throw new Fault(ErrIllegalParam, "Image.Data is not base64");
                }
                if (picture.Length < 4 || picture[0] != 0xFF || picture[1] != 0xD8)
                {
                    throw new Fault(ErrFaceFeature, "the picture is not a JPEG");
                }
                if (replaceMode == 0 && person.Face != null)
                {
                    throw new Fault(ErrFaceAdd, "the person has a face already");
                }
                ApplyPerson(person, personJson, false);
                person.Face = picture;
                person.FaceToken = Guid.NewGuid().ToString("N");
            }

            /// <summary>Every face of the stand-in is in face group 1, the group the program finds in.</summary>
            static void DeleteFace(uint personId, uint groupId)
            {
                Person person = personId > int.MaxValue ? null : FindPerson((int)personId);
                if (groupId != 1 || person == null || person.Face == null)
                {
                    throw new Fault(ErrFaceDelete, "no face for this person id in this group");
                }
                person.Face = null;
                person.FaceToken = null;
            }
        }
    }
}
