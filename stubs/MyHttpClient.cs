// Stand-in for the device SDK's HTTP JSON-RPC client (namespace sdk.cs.http). No device can be had
// here, so the client opens no socket: TryDigest checks the account against the in-process
// stand-in device and Rpc hands each request to StandInDevice.Rpc, the device's JSON-RPC endpoint.
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Codeplex.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using sdk.cs.netmanager;

namespace sdk.cs.http
{
    public static class Global
    {
        private static int packetId;

        /// <summary>A new request id on every call: 1, 2, 3, ...</summary>
        public static int GetPacketID()
        {
            return Interlocked.Increment(ref packetId);
        }
    }

    public class MyHttpClient
    {
        // NET_ERR_NOT_AUTHORIZED: what the uint requests return when the client has no session.
        private const uint ErrNotAuthorized = 0xec000008;
        // Login user name or password error.
        private const uint ErrUserOrPassword = 0xec0000d5;

        // Set by a successful TryDigest; null until then, and every request fails.
        private string session;

        /// <summary>
        /// Digest login. Only the device's account is accepted; otherwise the SDK error code goes to
        /// StandInDevice.LastError, the client keeps no session and false is returned.
        /// </summary>
        public bool TryDigest(string ip, int port, string user, string password, string session)
        {
            lock (StandInDevice.Sync)
            {
                if (user != StandInDevice.UserName || password != StandInDevice.Password)
                {
                    StandInDevice.LastError = ErrUserOrPassword;
                    this.session = null;
                    return false;
                }
            }
            this.session = session;
            return true;
        }

        /// <summary>
        /// Sends one JSON-RPC request with the session added and returns the reply text, or null
        /// when the client is not logged in.
        /// </summary>
        public string Rpc(string request)
        {
            if (session == null || request == null)
            {
                return null;
            }
            string body = request.TrimStart();
            if (body.StartsWith("{"))
            {
                body = "{\"session\":" + JsonConvert.ToString(session) + "," + body.Substring(1);
            }
            return StandInDevice.Rpc(body);
        }

        /// <summary>Adds a person record; returns the parsed reply, or null without a reply.</summary>
        public dynamic SendReq_PersonManager_InsertPerson(string code, string name, int type, string sex, DateTime birthday, string groupName)
        {
            return Send("personManager.insertPerson", new JObject { ["Person"] = PersonJson(code, name, type, sex, birthday, groupName) });
        }

        /// <summary>Updates a person record; returns 0 or the device's error code.</summary>
        public uint SendReq_PersonManager_UpdatePerson(string code, string name, int type, string sex, DateTime birthday, string groupName)
        {
            return ErrorOf(Send("personManager.updatePerson", new JObject { ["Person"] = PersonJson(code, name, type, sex, birthday, groupName) }));
        }

        /// <summary>Removes a person record by code; returns 0 or the device's error code.</summary>
        public uint SendReq_PersonManager_removePerson(string code)
        {
            return ErrorOf(Send("personManager.removePerson", new JObject { ["Code"] = code }));
        }

        /// <summary>
        /// Sends the picture file as the person's face (replaceMode 1 replaces a face already there).
        /// Returns the parsed reply, or null when the file can't be read or no reply comes.
        /// </summary>
        public dynamic SendReq_FaceInfoUpdate_AddFace(string code, string name, string sex, DateTime birthday, string imageName, string imagePath, int replaceMode)
        {
            byte[] picture;
            try
            {
                picture = File.ReadAllBytes(imagePath);
            }
            catch (Exception)
            {
                return null;
            }
            JObject person = PersonJson(code, name, null, sex, birthday, null);
            JObject image = new JObject { ["Name"] = imageName, ["Data"] = Convert.ToBase64String(picture) };
            return Send("faceInfoUpdate.addFace", new JObject { ["Person"] = person, ["Image"] = image, ["ReplaceMode"] = replaceMode });
        }

        /// <summary>Deletes the face data of the person with the device's person id from a face group.</summary>
        public uint SendReq_FaceInfoUpdate_deletePerson(uint personId, uint groupId)
        {
            return ErrorOf(Send("faceInfoUpdate.deletePerson", new JObject { ["PersonID"] = personId, ["GroupID"] = groupId }));
        }

        private static JObject PersonJson(string code, string name, int? type, string sex, DateTime birthday, string groupName)
        {
            JObject person = new JObject
            {
                ["Code"] = code,
                ["Name"] = name,
                ["Sex"] = sex,
                ["Birthday"] = birthday.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            };
            if (type != null)
            {
                person["Type"] = type.Value;
            }
            if (groupName != null)
            {
                person["GroupName"] = groupName;
            }
            return person;
        }

        private dynamic Send(string method, JObject parameters)
        {
            JObject request = new JObject { ["method"] = method, ["params"] = parameters, ["id"] = Global.GetPacketID() };
            string reply = Rpc(request.ToString(Formatting.None));
            return string.IsNullOrEmpty(reply) ? null : DynamicJson.Parse(reply);
        }

        private static uint ErrorOf(dynamic reply)
        {
            if (reply == null)
            {
                return ErrNotAuthorized;
            }
            return reply["result"] ? 0u : (uint)reply["error"]["code"];
        }
    }
}
