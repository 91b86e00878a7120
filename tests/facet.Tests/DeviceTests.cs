using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using sdk.cs.http;
using sdk.cs.netmanager;
using Xunit;

namespace facet.Tests
{
    /// <summary>The device jobs through NetHandle, CDoorPersonOperate, CFaceRecordFind and CEventSubscribe.</summary>
    public class DeviceTests
    {
        /// <summary>
        /// Checks login both ways. A wrong password must fail and leave LoginID at zero, while the
        /// right account must expose the serial number through both GetSysInfo and config_sysCfg.
        /// </summary>
        [Fact]
        public void LoginIsRefusedWithAWrongPasswordAndAcceptedWithTheAccount()
        {
            Ui.Run(() =>
            {
                // Params(null) gets no recognition list, so no real-load callback is installed for
                // this handle.
                NetHandle h = new NetHandle(null, Dev.Params(null));
                Assert.False(h.Login("127.0.0.1", 27778, "admin", "wrong"));
                Assert.Equal(0u, h.LoginID);
                // The failed login must leave an error in Net_LastError, and GetErrInfo must turn
                // that error into text containing the expected code.
                Assert.Contains("EC0000D5", NetHandle.GetErrInfo(NetClient.Net_LastError()));
                Assert.True(h.Login("127.0.0.1", 27778, "admin", "admin123"));
                Assert.Contains("SI0000000001", h.GetSysInfo());
                Assert.Equal("SI0000000001", h.config_sysCfg().stuDeviceInfo.szSerialNumber);
                h.Logout();
                // After Logout the handle must no longer report system info.
                Assert.Equal("", h.GetSysInfo());
            });
        }

        /// <summary>
        /// Runs one person's life cycle. The person is registered over HTTP, then listed and
        /// renamed over the raw JSON channel, found in the face library with a downloadable photo,
        /// and finally deleted.
        /// </summary>
        [Fact]
        public void PersonAddedOverHttpIsListedAndFoundWithItsPhotoThenDeleted()
        {
            Ui.Run(() =>
            {
                NetHandle h = Dev.Connect(null);
                string code = Dev.Code();
                byte[] face = Dev.Jpeg();
                MyHttpClient client = Dev.Register(code, face);
                // A hand-built getPersons request with empty params, so the reply lists every
                // person on the device. The id comes from Global.GetPacketID for each request.
                string request = "{\"method\":\"personManager.getPersons\",\"params\":{},\"id\":" + Global.GetPacketID() + ",\"session\":0}";
                string reply;
                // The third argument is the reply size limit. 4 MiB holds the whole list, while
                // the 16-byte limit two lines below must make the call fail with reply left null
                // instead of returning a cut reply.
                Assert.True(h.Net_SendAndRevceive(request, out reply, 4 * 1024 * 1024));
                Assert.Contains("\"Code\":\"" + code + "\"", reply);
                Assert.False(h.Net_SendAndRevceive(request, out reply, 16));
                Assert.Null(reply);
                // updatePerson finds the person by Code. Success is shown by "result":true in the
                // reply and by the new Name in a fresh getPersons reply.
                string rename = "{\"method\":\"personManager.updatePerson\",\"params\":{\"Person\":{\"Code\":\"" + code +
                    "\",\"Name\":\"山田 花子\",\"Type\":1,\"Sex\":\"female\",\"Birthday\":\"1990-01-02\"}},\"id\":" + Global.GetPacketID() + "}";
                Assert.True(h.Net_SendAndRevceive(rename, out reply, 4096));
                Assert.Contains("\"result\":true", reply);
                Assert.True(h.Net_SendAndRevceive(request, out reply, 4 * 1024 * 1024));
                Assert.Contains("\"Name\":\"山田 花子\"", reply);

                // PreFindFaceInfo fills the find instance. FindFaces, GetFaceImageInfo and
                // DownloadFaceImage all use that same instance until CloseFindFaceInfo releases it
                // at the end.
                uint find = 0;
                Assert.True(h.PreFindFaceInfo(ref find));
                STU_PERSON_FACE_INFO[] found = Dev.FindFaces(h, find, code);
                Assert.Single(found);
                // The person ID from the search result selects whose image info to fetch, and the
                // first face token is then downloaded.
                STU_FACE_IMAGE_INFO_GET_IN_PARAM infoIn = new STU_FACE_IMAGE_INFO_GET_IN_PARAM { nFindInstance = find, nPersonID = found[0].stPersonInfo.nPersonID };
                STU_FACE_IMAGE_INFO_GET_OUT_PARAM infoOut = new STU_FACE_IMAGE_INFO_GET_OUT_PARAM();
                Assert.True(h.GetFaceImageInfo(ref infoIn, ref infoOut));
                string saved = Path.Combine(Ui.WorkDir, code + ".jpg");
                Assert.True(h.DownloadFaceImage(find, infoOut.stFaceImageInfoArr[0].szFaceToken, saved));
                // Byte-for-byte equality shows the stored photo comes back exactly as it was
                // uploaded.
                Assert.Equal(face, File.ReadAllBytes(saved));

                // The face is deleted by person ID and then the person by code, and each call must
                // return 0. The search that follows must then find nothing for the code.
                Assert.Equal(0u, client.SendReq_FaceInfoUpdate_deletePerson(found[0].stPersonInfo.nPersonID, 1));
                Assert.Equal(0u, client.SendReq_PersonManager_removePerson(code));
                Assert.Empty(Dev.FindFaces(h, find, code));
                Assert.True(h.CloseFindFaceInfo(ref find));
                h.Logout();
            });
        }

        /// <summary>
        /// Creates a face group, renames it, finds it in the full list and deletes it. Deleting
        /// group 1 must fail.
        /// </summary>
        [Fact]
        public void FaceGroupsAreCreatedRenamedAndDeletedButNotTheDeviceLibrary()
        {
            Ui.Run(() =>
            {
                NetHandle h = Dev.Connect(null);
                string name = Dev.Code();
                STU_FACE_GROUP_CREATE_IN_PARAM createIn = new STU_FACE_GROUP_CREATE_IN_PARAM { szGroupName = name };
                STU_FACE_GROUP_CREATE_OUT_PARAM createOut = new STU_FACE_GROUP_CREATE_OUT_PARAM();
                Assert.True(h.CreateFaceGroup(ref createIn, ref createOut));
                STU_FACE_GROUP_EDIT_IN_PARAM editIn = new STU_FACE_GROUP_EDIT_IN_PARAM { nGroupID = createOut.nGroupID, szGroupName = name + "x" };
                STU_FACE_GROUP_EDIT_OUT_PARAM editOut = new STU_FACE_GROUP_EDIT_OUT_PARAM();
                Assert.True(h.EditFaceGroup(ref editIn, ref editOut));
                STU_FACE_GROUP_ARRAY_INFO all = new STU_FACE_GROUP_ARRAY_INFO();
                Assert.True(h.GetAllFaceGroups(ref all));
                // Only the first nGroupCount entries of stGroupInfoArr are filled, so the list is
                // cut to that count before the new ID and the renamed name are checked.
                Assert.Contains(all.stGroupInfoArr.Take(all.nGroupCount), g => g.nGroupID == createOut.nGroupID && g.szGroupName == name + "x");

                STU_FACE_GROUP_DELETE_IN_PARAM deleteIn = new STU_FACE_GROUP_DELETE_IN_PARAM { nGroupID = createOut.nGroupID };
                STU_FACE_GROUP_DELETE_OUT_PARAM deleteOut = new STU_FACE_GROUP_DELETE_OUT_PARAM();
                Assert.True(h.DeleteFaceGroup(ref deleteIn, ref deleteOut));
                // Group 1 is the group FindFaces searches as the device library, and the device
                // must refuse to delete it.
                deleteIn.nGroupID = 1;
                Assert.False(h.DeleteFaceGroup(ref deleteIn, ref deleteOut));
                h.Logout();
            });
        }

        /// <summary>
        /// Follows one recognition end to end: the callback reports it, the face record search
        /// finds it, and the door access record search finds it with its cut-out picture.
        /// </summary>
        [Fact]
        public void FaceAtTheCameraReachesTheRealLoadCallbackAndIsFoundAsARecordWithItsPicture()
        {
            Ui.Run(() =>
            {
                // Passing this list to Connect installs the callback that appends each
                // recognition, so StartRealLoad must run before See can observe anything.
                List<Tuple<string, STU_EVENT_FACE_RECOGNIZE_CUTOUT>> seen = new List<Tuple<string, STU_EVENT_FACE_RECOGNIZE_CUTOUT>>();
                NetHandle h = Dev.Connect(seen);
                Assert.True(h.StartRealLoad());
                string code = Dev.Code();
                byte[] face = Dev.Jpeg();
                Dev.Register(code, face);
                // A 36.5 degree reading with a "mask" file name must give a Pass result for the
                // registered code, with nMask 1. The "nomask" case in the next test gives 2.
                STU_EVENT_FACE_RECOGNIZE_CUTOUT cutout = Dev.See(seen, face, 36.5f, "mask");
                Assert.Equal(code, cutout.szCode);
                Assert.Equal((int)NetHandle.DOOR_ACCESS.Pass, cutout.nPass);
                Assert.Equal(1, cutout.nMask);
                // Item1 is the file path the callback received, and that file must hold the
                // picture shown to the camera.
                Assert.Equal(face, File.ReadAllBytes(seen.Last().Item1));

                CFaceRecordFind find = new CFaceRecordFind(h);
                // The search is narrowed by the cutout's record number, with the other arguments
                // at zero and empty times, so exactly one record must match.
                Assert.True(find.StartFindFaceRec(0, (int)cutout.nRecNo, 0, 0, new STU_TIME(), new STU_TIME()));
                uint count = 0;
                Assert.True(find.GetFaceRecognitionRecordCount(ref count));
                Assert.Equal(1u, count);
                // The unmanaged buffer has room for one STU_FACE_REC_REC_INFO. The record is
                // copied out with PtrToStructure before the finally block frees the buffer, and
                // the buffer is freed even when an assert throws.
                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(STU_FACE_REC_REC_INFO)));
                STU_FACE_REC_REC_INFO record;
                try
                {
                    Assert.True(find.GetFaceRecognitionRecordResult(0, 1, ptr));
                    record = (STU_FACE_REC_REC_INFO)Marshal.PtrToStructure(ptr, typeof(STU_FACE_REC_REC_INFO));
                }
                finally
                {
                    Marshal.FreeHGlobal(ptr);
                }
                Assert.Equal(code, record.szID);
                Assert.Equal(36.5f, record.fTemperature);
                Assert.Equal(face, File.ReadAllBytes(record.szPicFile));

                // The door access record search, filtered by code and face access type, must
                // return a record whose nID equals the cutout's nRecNo. That same number then
                // fetches the cut-out picture.
                CDoorPersonOperate door = new CDoorPersonOperate(h);
                int n = 0;
                STU_DOOR_ACCESS_RECORD_INFO[] records = null;
                Assert.True(door.GetDoorAccessRecords(0, 0, code, EM_DOOR_ACCESS_TYPE.DOOR_ACCESS_TYPE_FACE, new STU_TIME_EX(), new STU_TIME_EX(), ref n, ref records));
                Assert.Equal(1, n);
                Assert.Equal(cutout.nRecNo, records[0].nID);
                string picture = Path.Combine(Ui.WorkDir, code + "-cut.jpg");
                Assert.True(door.GetDoorPersonCutImage(0, cutout.nRecNo, picture));
                Assert.Equal(face, File.ReadAllBytes(picture));
                h.Logout();
            });
        }

        /// <summary>
        /// Sets a normal temperature range of 35.0 to 37.5. Then an unknown face, a registered face
        /// at 38.4 and a blacklisted face must each be refused with their own DOOR_ACCESS reason.
        /// </summary>
        [Fact]
        public void StrangerFeverAndBlackListAreRefusedAtTheCamera()
        {
            Ui.Run(() =>
            {
                List<Tuple<string, STU_EVENT_FACE_RECOGNIZE_CUTOUT>> seen = new List<Tuple<string, STU_EVENT_FACE_RECOGNIZE_CUTOUT>>();
                NetHandle h = Dev.Connect(seen);
                Assert.True(h.StartRealLoad());
                // The config is read twice: old stays untouched for the restore in finally, while
                // deny is changed and written.
                NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT old = h.config_GetDoorTemperatureDetect();
                NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT deny = h.config_GetDoorTemperatureDetect();
                deny.bEnable = true;
                deny.nDetectMode = 1;
                deny.fNormalMinimum = 35.0f;
                deny.fNormalMaximum = 37.5f;
                Assert.True(h.config_SetDoorTemperatureDetect(deny));
                try
                {
                    byte[] feverish = Dev.Jpeg(), listed = Dev.Jpeg();
                    string listedCode = Dev.Code();
                    // The feverish person's code is not kept, because only the temperature reading
                    // decides that case.
                    Dev.Register(Dev.Code(), feverish);
                    Dev.Register(listedCode, listed);
                    Assert.True(new CDoorPersonOperate(h).SetDoorPersonType(0, listedCode, EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_BLACK_LIST));

                    // This JPEG is fresh and never registered, so the device must report a
                    // stranger with an empty code. See matches results by temperature, so each
                    // call in this test uses a different reading.
                    STU_EVENT_FACE_RECOGNIZE_CUTOUT stranger = Dev.See(seen, Dev.Jpeg(), 36.2f, "nomask");
                    Assert.Equal((int)NetHandle.DOOR_ACCESS.FailStranger, stranger.nPass);
                    Assert.Equal("", stranger.szCode);
                    Assert.Equal(2, stranger.nMask);
                    Assert.Equal((int)NetHandle.DOOR_ACCESS.FailFever, Dev.See(seen, feverish, 38.4f, "mask").nPass);
                    Assert.Equal((int)NetHandle.DOOR_ACCESS.FailBlackList, Dev.See(seen, listed, 36.4f, "mask").nPass);
                }
                finally
                {
                    // The original temperature config is written back before logout even when an
                    // assert above failed.
                    h.config_SetDoorTemperatureDetect(old);
                    h.Logout();
                }
            });
        }

        /// <summary>
        /// Door groups, persons and cards on channel 0, including the rules that tie them together.
        /// </summary>
        [Fact]
        public void DoorGroupsPersonsAndCardsAreKeptOnTheDevice()
        {
            Ui.Run(() =>
            {
                NetHandle h = Dev.Connect(null);
                CDoorPersonOperate door = new CDoorPersonOperate(h);
                string group = Dev.Code(), code = Dev.Code();
                Assert.True(door.AddDoorGroup(0, group));
                // Adding a group with a name that already exists must fail.
                Assert.False(door.AddDoorGroup(0, group));
                STU_DOOR_CFG_GROUP[] groups = null;
                int n = 0;
                Assert.True(door.GetDoorGroups(0, false, null, ref groups, ref n));
                // Only the first n entries of groups are valid.
                Assert.Contains(groups.Take(n), g => g.szName == group);

                byte[] face = Dev.Jpeg();
                // STU_FACE_IMAGE takes an unmanaged pointer, so the JPEG is copied into HGlobal
                // memory, which is freed once AddDoorPerson has returned.
                IntPtr buffer = Marshal.AllocHGlobal(face.Length);
                Marshal.Copy(face, 0, buffer, face.Length);
                STU_DOOR_PERSON_INFO person = new STU_DOOR_PERSON_INFO { szCode = code, szName = "門 太郎", emType = EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_DEFAULT, szGroupName = group };
                Assert.True(door.AddDoorPerson(0, person, new STU_FACE_IMAGE { pBuffer = buffer, nBufSize = (uint)face.Length }));
                Marshal.FreeHGlobal(buffer);
                // A group that still has a member cannot be removed, though it can still be
                // renamed.
                Assert.False(door.RemoveDoorGroup(0, group));
                Assert.True(door.UpdateDoorGroup(0, group, group + "x"));
                STU_DOOR_PERSON_INFO[] persons = null;
                // The search is filtered by the renamed group and the code, so exactly one person
                // must come back.
                Assert.True(door.GetDoorPersons(0, EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_UNKNOWN, 0, 10, true, group + "x", code, "", ref n, ref persons));
                Assert.Equal(1, n);
                Assert.Equal("門 太郎", persons[0].szName);
                string image = Path.Combine(Ui.WorkDir, code + ".jpg");
                Assert.True(door.GetDoorPersonImage(0, code, image));
                Assert.Equal(face, File.ReadAllBytes(image));

                // A card whose person code does not exist is refused, and the same card ID is then
                // accepted for the real person.
                Assert.False(door.AddDoorCard(0, new STU_DOOR_CARD_INFO { szCardID = "C" + code, szPersonCode = "nobody" + code }));
                Assert.True(door.AddDoorCard(0, new STU_DOOR_CARD_INFO { szCardID = "C" + code, szPersonCode = code }));
                // stuCardArr is allocated with 128 entries before the call, and nCardCount says
                // how many of them were filled.
                STU_DOOR_CFG_CARDS_GET_OUT_PARAM cards = new STU_DOOR_CFG_CARDS_GET_OUT_PARAM { stuCardArr = new STU_DOOR_CARD_INFO[128] };
                Assert.True(door.GetDoorCards(0, 0, 10, true, code, "", ref cards));
                Assert.Equal(1, cards.nCardCount);
                Assert.Equal("C" + code, cards.stuCardArr[0].szCardID);
                // Removing the person must also drop its card, which the count of 0 after it
                // shows. With no member left, the renamed group can then be removed.
                Assert.True(door.RemoveDoorPerson(0, code));
                Assert.True(door.GetDoorCards(0, 0, 10, true, code, "", ref cards));
                Assert.Equal(0, cards.nCardCount);
                Assert.True(door.RemoveDoorGroup(0, group + "x"));
                h.Logout();
            });
        }

        /// <summary>
        /// A pass time is created, looked up, changed, linked to a group and unlinked. Once
        /// removed, it can no longer be linked.
        /// </summary>
        [Fact]
        public void PassTimesAreLinkedToGroupsUntilRemoved()
        {
            Ui.Run(() =>
            {
                NetHandle h = Dev.Connect(null);
                CDoorPersonOperate door = new CDoorPersonOperate(h);
                string group = Dev.Code(), name = Dev.Code();
                // Eight empty time sections are passed by ref to both add and update.
                STU_TIME_SECTION_I[] sections = new STU_TIME_SECTION_I[8];
                Assert.True(door.AddDoorGroup(0, group));
                Assert.True(door.AddDoorPassTime(0, name, EM_DOOR_PASS_TIME_TYPE.DOOR_PASS_TIME_TYPE_WORKDAY, 1, ref sections));
                STU_DOOR_CFG_PASS_TIME[] times = null;
                int n = 0;
                // The lookup is by name with ID -1, which is how the new pass time's ID is
                // learned. The later lookup is by that ID with an empty name.
                Assert.True(door.GetDoorPassTimes(0, true, -1, EM_DOOR_PASS_TIME_TYPE.DOOR_PASS_TIME_TYPE_UNKNOWN, name, ref n, ref times));
                Assert.Equal(1, n);
                int id = times[0].nID;
                Assert.True(door.UpdateDoorPassTime(0, id, name, EM_DOOR_PASS_TIME_TYPE.DOOR_PASS_TIME_TYPE_WEEKEND, 2, ref sections));
                Assert.True(door.GetDoorPassTimes(0, true, id, EM_DOOR_PASS_TIME_TYPE.DOOR_PASS_TIME_TYPE_UNKNOWN, "", ref n, ref times));
                Assert.Equal(EM_DOOR_PASS_TIME_TYPE.DOOR_PASS_TIME_TYPE_WEEKEND, times[0].emType);

                Assert.True(door.AddDoorGroupPassTime(0, true, EM_DOOR_ACCESS_TYPE.DOOR_ACCESS_TYPE_FACE, group, id));
                Assert.True(door.UpdateDoorGroupPassTime(0, false, EM_DOOR_ACCESS_TYPE.DOOR_ACCESS_TYPE_CARD, group, id));
                Assert.True(door.GetDoorGroupPassTimes(0, true, group, id));
                Assert.True(door.RemoveDoorGroupPassTime(0, group, id));
                // A second removal of the same link must fail, and after RemoveDoorPassTime the ID
                // cannot be linked again.
                Assert.False(door.RemoveDoorGroupPassTime(0, group, id));
                Assert.True(door.RemoveDoorPassTime(0, id));
                Assert.False(door.AddDoorGroupPassTime(0, true, EM_DOOR_ACCESS_TYPE.DOOR_ACCESS_TYPE_FACE, group, id));
                Assert.True(door.RemoveDoorGroup(0, group));
                h.Logout();
            });
        }

        /// <summary>
        /// Opens the door and changes the access view's logo, voice and prompt, checking each
        /// change against what StandInDevice recorded.
        /// </summary>
        [Fact]
        public void DoorOpensAndTheAccessViewTakesLogoVoiceAndPrompt()
        {
            Ui.Run(() =>
            {
                NetHandle h = Dev.Connect(null);
                CDoorPersonOperate door = new CDoorPersonOperate(h);
                // Channel 1 is refused and channel 0 accepted, and after the open
                // StandInDevice.DoorOpenUntil must still lie in the future.
                Assert.False(door.DoorOpenOnce(1, 3000));
                Assert.True(door.DoorOpenOnce(0, 3000));
                Assert.True(StandInDevice.DoorOpenUntil > DateTime.Now);

                string logo = Path.Combine(Ui.WorkDir, Dev.Code() + ".jpg"), back = logo + ".back";
                File.WriteAllBytes(logo, Dev.Jpeg());
                Assert.True(door.SetLogo(logo));
                // GetLogo writes the logo to the path passed by ref. It must match the uploaded
                // file, and after ClearLogo the same call must fail.
                Assert.True(door.GetLogo(ref back));
                Assert.Equal(File.ReadAllBytes(logo), File.ReadAllBytes(back));
                Assert.True(door.ClearLogo());
                Assert.False(door.GetLogo(ref back));

                string voice = Path.Combine(Ui.WorkDir, Dev.Code() + ".wav");
                // The voice file is a fixed eight-byte body written under a .wav name. The test
                // needs only that SetVoice accepts it and that ExistVoice then reports true.
                File.WriteAllBytes(voice, new byte[] { 82, 73, 70, 70, 0, 0, 0, 0 });
                bool exists = false;
                Assert.True(door.SetVoice(voice));
                Assert.True(door.ExistVoice(ref exists));
                Assert.True(exists);
                Assert.True(door.ShowPrompt(1, "ようこそ", 3, ""));
                // The prompt text must arrive unchanged in StandInDevice.LastDoorPrompt.Tips.
                Assert.Equal("ようこそ", StandInDevice.LastDoorPrompt.Tips);
                h.Logout();
            });
        }

        /// <summary>
        /// A config value is exported, overwritten and restored by import. This proves the export
        /// holds the value from the time it was taken.
        /// </summary>
        [Fact]
        public void ConfigurationIsWrittenReadBackExportedAndImported()
        {
            Ui.Run(() =>
            {
                NetHandle h = Dev.Connect(null);
                // A DST config that was never written must read back disabled with time zone 0.
                NetHandle.fr_STU_CFG_DST neverSet = h.config_timeDstCfg();
                Assert.False(neverSet.bEnable);
                Assert.Equal(0, neverSet.iTimeZone);

                NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT old = h.config_GetDoorTemperatureDetect();
                NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT cfg = h.config_GetDoorTemperatureDetect();
                try
                {
                    cfg.fNormalMaximum = 37.8f;
                    cfg.stNormalTips.szShowTips = "平熱です";
                    Assert.True(h.config_SetDoorTemperatureDetect(cfg));
                    string file = Path.Combine(Ui.WorkDir, Dev.Code() + ".cfg");
                    // Export and import each run as a Start call followed by its Stop call.
                    Assert.True(h.StartExportDeviceConfig(file));
                    Assert.True(h.StopExportDeviceConfig());
                    cfg.fNormalMaximum = 39.0f;
                    Assert.True(h.config_SetDoorTemperatureDetect(cfg));
                    // Reading back 39.0 shows the overwrite took effect, so the 37.8 after the
                    // import can only come from the exported file.
                    Assert.Equal(39.0f, h.config_GetDoorTemperatureDetect().fNormalMaximum);
                    Assert.True(h.StartImportDeviceConfig(file));
                    Assert.True(h.StopImportDeviceConfig());
                    NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT back = h.config_GetDoorTemperatureDetect();
                    Assert.Equal(37.8f, back.fNormalMaximum);
                    Assert.Equal("平熱です", back.stNormalTips.szShowTips);
                    // Importing a file that does not exist must fail at StartImportDeviceConfig.
                    Assert.False(h.StartImportDeviceConfig(Path.Combine(Ui.WorkDir, "missing.cfg")));
                }
                finally
                {
                    h.config_SetDoorTemperatureDetect(old);
                    h.Logout();
                }
            });
        }

        /// <summary>
        /// Starts and stops live view, recording, talkback, a second PTZ preview, a file search and
        /// the load modes, checking only success, IDs and empty results.
        /// </summary>
        [Fact]
        public void LiveViewTalkBackRecordFindAndLoadsRunAgainstTheStandIn()
        {
            Ui.Run(() =>
            {
                NetHandle h = Dev.Connect(null);
                // A zero window handle is accepted, and RealPlayID must be set once the stream
                // starts.
                Assert.True(h.StartRealPlay(IntPtr.Zero, ref h.playPort_realplay, EM_REALPLAY_STREAM_TYPE.EM_REAL_STREAM_MAIN));
                Assert.NotEqual(0u, h.RealPlayID);
                Assert.True(h.StartRecord());
                Assert.True(h.StopRecord());
                Assert.True(h.StartTalkBack());
                Assert.True(h.SetTalkBackVolume(50));
                Assert.True(h.StopTalkBack());

                // The PTZ preview runs beside the main one; each port stops its own stream.
                uint mainStream = h.RealPlayID;
                h.PtzPlayHwnd = new IntPtr(1);
                Assert.True(h.StartRealPlay(h.PtzPlayHwnd, ref h.ptzPlayPort, EM_REALPLAY_STREAM_TYPE.EM_REAL_STREAM_MAIN));
                Assert.True(h.StopRealPlay(ref h.ptzPlayPort));
                // Stopping the PTZ port must leave RealPlayID pointing at the main stream.
                Assert.Equal(mainStream, h.RealPlayID);
                Assert.True(h.StopRealPlay(ref h.playPort_realplay));
                // After the main port is stopped, stopping its old ID directly through NetClient
                // must fail, which shows the stream was really closed.
                Assert.False(NetClient.Net_StopRealPlay(mainStream));

                STU_TIME from = new STU_TIME { year = 2024, month = 1, day = 1 }, to = new STU_TIME { year = 2024, month = 1, day = 2 };
                // A one-day face picture search that finds no files, so fetching one record and
                // starting playback must both fail.
                Assert.True(h.StartPreFindFile(EM_DATABASE_TYPE.DB_TYPE_FACE_PICTRUE, from, to, default(EM_VIDEO_STREAM_TYPE), default(EM_ORDER_TYPE)));
                Assert.True(h.StartFindFiles(10));
                Assert.Empty(h.QueryFiles);
                Assert.False(h.StartFindOneRecord());
                Assert.False(h.StartNetPlayback());
                Assert.True(h.StopFindFiles());

                Assert.True(h.StartOfflineLoad());
                Assert.True(h.StartRealLoadCloud());
                Assert.True(h.StartIDCardLoad());
                Assert.True(h.StopIDCardLoad());
                h.Logout();
            });
        }

        /// <summary>
        /// The subscription handle exists only while logged in, and only known alarm event types
        /// can be subscribed.
        /// </summary>
        [Fact]
        public void AlarmSubscriptionTakesKnownTypesOnly()
        {
            Ui.Run(() =>
            {
                NetHandle h = Dev.Connect(null);
                CEventSubscribe subscription = new CEventSubscribe(h);
                // A CEventSubscribe built on a logged-in handle must get a nonzero alarmHandle,
                // while one built after Logout gets 0.
                Assert.NotEqual(0u, subscription.alarmHandle);
                Assert.True(h.EventSubscribe(subscription.alarmHandle, 0, (int)EM_ALARM_EVENT_TYPE.ALARM_EVENT_ALL));
                // 99999 is not an EM_ALARM_EVENT_TYPE value, so the subscription must be refused.
                Assert.False(h.EventSubscribe(subscription.alarmHandle, 0, 99999));
                Assert.True(h.UnEventSubscribe(subscription.alarmHandle, 0, (int)EM_ALARM_EVENT_TYPE.ALARM_EVENT_ALL));
                Assert.True(h.StopEventSubscribe(subscription.alarmHandle));
                h.Logout();
                Assert.Equal(0u, new CEventSubscribe(h).alarmHandle);
            });
        }
    }

    /// <summary>What the device tests share: a logged-in NetHandle, persons, pictures and the camera.</summary>
    static class Dev
    {
        /// <summary>
        /// Counts the JPEGs made so far and sets each one's width and color. It is static and not
        /// locked.
        /// </summary>
        static int pictures;

        public static string Code()
        {
            // The "N" format gives 32 hex digits with no dashes, of which the first 12 are kept.
            // This yields distinct person codes, group names and file names on every run.
            return Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        public static NetHandle.PARAMS Params(List<Tuple<string, STU_EVENT_FACE_RECOGNIZE_CUTOUT>> seen)
        {
            // Every download and picture directory points at one folder under Ui.WorkDir, and each
            // background image is a 1 by 1 bitmap.
            string dir = Path.Combine(Ui.WorkDir, "dev");
            Directory.CreateDirectory(dir);
            NetHandle.PARAMS prm = new NetHandle.PARAMS(true);
            prm.downloadDir = prm.realLoadPicDir = prm.offlineLoadPicDir = prm.idCardRealloadDir = dir;
            prm.cloudRealLoadPicDir = prm.recordDir = prm.pictureDir = dir;
            prm.realLoad_bk_image = new Bitmap(1, 1);
            prm.offline_bk_image = new Bitmap(1, 1);
            prm.cloud_bk_image = new Bitmap(1, 1);
            // Without a list no callback is set. With one, only EVENT_FACE_RECOGNIZE_PART events
            // are kept as the file path paired with the cutout. The lock on the list is the same
            // one See takes while reading it.
            if (seen != null)
            {
                prm.sl_ShowRealLoadFaceImageCb = (type, file, rlp) =>
                {
                    if (type == EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_PART)
                    {
                        lock (seen)
                        {
                            seen.Add(Tuple.Create(file, rlp.faceRecognizeCutout));
                        }
                    }
                };
            }
            return prm;
        }

        public static NetHandle Connect(List<Tuple<string, STU_EVENT_FACE_RECOGNIZE_CUTOUT>> seen)
        {
            // Same address, port and account as the successful login in the first test, and a
            // failed login stops the calling test here.
            NetHandle h = new NetHandle(null, Params(seen));
            Assert.True(h.Login("127.0.0.1", 27778, "admin", "admin123"));
            return h;
        }

        /// <summary>A JPEG face no other call returns (each is one pixel wider).</summary>
        public static byte[] Jpeg()
        {
            // The pre-increment makes the first picture 17 pixels wide. Red is pictures * 41 mod
            // 256, so picture 7 gets 287 mod 256 = 31, with green 120 and blue 200.
            using (Bitmap bitmap = new Bitmap(16 + ++pictures, 16))
            using (MemoryStream ms = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.FromArgb(pictures * 41 % 256, 120, 200));
                }
                bitmap.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>Adds a person and its face over HTTP, as the user screen does.</summary>
        public static MyHttpClient Register(string code, byte[] face)
        {
            MyHttpClient client = new MyHttpClient();
            // Digest login uses a new session ID from SDK.Test.getNewSessionID. Each request's
            // "result" entry must be true.
            Assert.True(client.TryDigest("127.0.0.1", 80, "admin", "admin123", SDK.Test.getNewSessionID()));
            Assert.True(client.SendReq_PersonManager_InsertPerson(code, "Person " + code, 1, "male", new DateTime(1990, 1, 2), null)["result"]);
            // The face is saved to WorkDir as code-face.jpg and uploaded under the name face.jpg.
            string file = Path.Combine(Ui.WorkDir, code + "-face.jpg");
            File.WriteAllBytes(file, face);
            Assert.True(client.SendReq_FaceInfoUpdate_AddFace(code, "Person " + code, "male", new DateTime(1990, 1, 2), "face.jpg", file, 1)["result"]);
            // The client is returned so a caller can later delete the face and the person with it.
            return client;
        }

        /// <summary>The persons of the device library with the code, as the user screen finds them.</summary>
        public static STU_PERSON_FACE_INFO[] FindFaces(NetHandle h, uint find, string code)
        {
            // The find instance must already come from PreFindFaceInfo. Group 1 is searched, with
            // the condition enabled and szID set to the code.
            STU_FACE_INFO_FIND_IN_PARAM findIn = new STU_FACE_INFO_FIND_IN_PARAM { nFindInstance = find, nGroupID = 1 };
            findIn.condition = new STU_FACE_INFO_FIND_CONDITION { bEnable = true, szID = code, nPersonID = uint.MaxValue, emSexType = EM_SEX_TYPE.UNKNOWN };
            STU_FACE_INFO_FIND_OUT_PARAM findOut = new STU_FACE_INFO_FIND_OUT_PARAM();
            Assert.True(h.StartFindFaceInfo(ref findIn, ref findOut));
            // The -1 start makes sure GetFaceCount actually writes the count. At most 20 results
            // are requested, and the count must equal nPersonFaceInfoArrSize.
            int faces = -1;
            Assert.True(h.GetFaceCount(find, ref faces));
            STU_FACE_INFO_FIND_RESULT_IN_PARAM resultIn = new STU_FACE_INFO_FIND_RESULT_IN_PARAM { nFindInstance = find, nCount = 20 };
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM)));
            try
            {
                Assert.True(h.GetFaceInfoFindResult(ref resultIn, ptr));
                STU_FACE_INFO_FIND_RESULT_OUT_PARAM result = (STU_FACE_INFO_FIND_RESULT_OUT_PARAM)Marshal.PtrToStructure(ptr, typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM));
                Assert.Equal(faces, result.nPersonFaceInfoArrSize);
                // Only the first nPersonFaceInfoArrSize entries are copied, so no match returns an
                // empty array. The finally block frees the unmanaged result buffer on every path.
                return result.stPersonFaceInfoArr.Take(result.nPersonFaceInfoArrSize).ToArray();
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>Shows the face to the camera and waits for the recognition the callback reports.</summary>
        public static STU_EVENT_FACE_RECOGNIZE_CUTOUT See(List<Tuple<string, STU_EVENT_FACE_RECOGNIZE_CUTOUT>> seen, byte[] face, float temperature, string mask)
        {
            // FACET_CAMERA_DIR must be set in the environment, because CreateDirectory throws on a
            // null path.
            string dir = Environment.GetEnvironmentVariable("FACET_CAMERA_DIR");
            Directory.CreateDirectory(dir);
            // The list count is taken before the file is written, so only recognitions that arrive
            // afterwards are considered.
            int before = seen.Count;
            // The file name carries the reading and the mask word, for example
            // abc123def456_36.5_mask.jpg. The invariant culture keeps the decimal point a dot on
            // any locale.
            File.WriteAllBytes(Path.Combine(dir, Code() + "_" + temperature.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + "_" + mask + ".jpg"), face);
            Assert.True(Ui.WaitFor(() => { lock (seen) { return seen.Skip(before).Any(s => s.Item2.fTemperature == temperature); } }));
            lock (seen)
            {
                // The first new entry with exactly this temperature is returned, which is why
                // callers give each face a different reading.
                return seen.Skip(before).First(s => s.Item2.fTemperature == temperature).Item2;
            }
        }
    }
}
