// Stand-in for the device SDK's face-library calls: face groups, persons and their face pictures,
// the face find chain, static recognition, and the recognition-record search. They act on the
// in-memory StandInDevice: persons are StandInDevice.Persons (shared with the HTTP client) and
// recognition records are StandInDevice.Records. Face groups are in StandInDevice.State too; find
// sessions are kept here.
// Group 1 is the device's own library: it holds every person and cannot be deleted. The device
// keeps one face picture per person; features are "extracted" at once, so no progress callback
// is ever raised.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace sdk.cs.netmanager
{
    public static partial class NetClient
    {
        public static bool Net_GetAllFaceGroups(uint loginID, ref STU_FACE_GROUP_ARRAY_INFO info)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                info.stGroupInfoArr = new STU_FACE_GROUP_INFO[FaceLib.MaxGroups];
                info.nGroupCount = 0;
                foreach (KeyValuePair<uint, FaceLib.Group> g in FaceLib.Groups.OrderBy(x => x.Key))
                {
                    info.stGroupInfoArr[info.nGroupCount].nGroupID = g.Key;
                    info.stGroupInfoArr[info.nGroupCount].szGroupName = g.Value.Name;
                    info.nGroupCount++;
                }
                return true;
            }
        }

        public static bool Net_CreateFaceGroup(uint loginID, ref STU_FACE_GROUP_CREATE_IN_PARAM inParam, ref STU_FACE_GROUP_CREATE_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                if (!FaceLib.NameFree(inParam.szGroupName, 0) || FaceLib.Groups.Count >= FaceLib.MaxGroups)
                {
                    return FaceLib.Fail(FaceLib.ErrGroupCreate);
                }
                outParam.nGroupID = StandInDevice.Stored.NextFaceGroupID++;
                FaceLib.Groups[outParam.nGroupID] = new FaceLib.Group { Name = inParam.szGroupName };
                StandInDevice.Save();
                return true;
            }
        }

        public static bool Net_DeleteFaceGroup(uint loginID, ref STU_FACE_GROUP_DELETE_IN_PARAM inParam, ref STU_FACE_GROUP_DELETE_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                FaceLib.Group g;
                if (inParam.nGroupID == FaceLib.DefaultGroup || !FaceLib.Groups.TryGetValue(inParam.nGroupID, out g))
                {
                    return FaceLib.Fail(FaceLib.ErrGroupDelete);
                }
                FaceLib.Groups.Remove(inParam.nGroupID);
                FaceLib.Deleted(inParam.nGroupID, g.Members.Count);
                StandInDevice.Save();
                return true;
            }
        }

        public static bool Net_EditFaceGroup(uint loginID, ref STU_FACE_GROUP_EDIT_IN_PARAM inParam, ref STU_FACE_GROUP_EDIT_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                if (!FaceLib.Groups.ContainsKey(inParam.nGroupID) || !FaceLib.NameFree(inParam.szGroupName, inParam.nGroupID))
                {
                    return FaceLib.Fail(FaceLib.ErrGroupEdit);
                }
                FaceLib.Groups[inParam.nGroupID].Name = inParam.szGroupName;
                StandInDevice.Save();
                return true;
            }
        }

        /// <summary>Deletes every group but the device's own library (group 1).</summary>
        public static bool Net_ClearAllFaceGroups(uint loginID)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                int members = 0;
                foreach (uint id in FaceLib.Groups.Keys.Where(k => k != FaceLib.DefaultGroup).ToList())
                {
                    members += FaceLib.Groups[id].Members.Count;
                    FaceLib.Groups.Remove(id);
                }
                FaceLib.Deleted(0, members);
                StandInDevice.Save();
                return true;
            }
        }

        public static bool Net_BindFaceToGroup(uint loginID, ref STU_FACE_BIND_GROUP_IN_PARAM inParam, ref STU_FACE_BIND_GROUP_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                FaceLib.Group g;
                StandInDevice.Person p = StandInDevice.FindPerson((int)inParam.nPersonID);
                if (p == null || !FaceLib.Groups.TryGetValue(inParam.nGroupID, out g))
                {
                    return FaceLib.Fail(FaceLib.ErrBind);
                }
                if (inParam.nGroupID != FaceLib.DefaultGroup)
                {
                    g.Members.Add(p.Id);
                }
                StandInDevice.Save();
                return true;
            }
        }

        public static bool Net_UnBindFaceFromGroup(uint loginID, ref STU_FACE_UNBIND_GROUP_IN_PARAM inParam, ref STU_FACE_UNBIND_GROUP_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                FaceLib.Group g;
                if (inParam.nGroupID == FaceLib.DefaultGroup || !FaceLib.Groups.TryGetValue(inParam.nGroupID, out g)
                    || !g.Members.Remove((int)inParam.nPersonID))
                {
                    return FaceLib.Fail(FaceLib.ErrUnbind);
                }
                StandInDevice.Save();
                return true;
            }
        }

        /// <summary>State of the standard face set: 1 when it holds at least one face, else 0.</summary>
        public static bool Net_GetStdFaceSetState(uint loginID, ref int state)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                state = StandInDevice.Persons.Any(p => p.Face != null) ? 1 : 0;
                return true;
            }
        }

        public static bool Net_GetFaceGroupDelScheduleInfo(uint loginID, ref STU_FACE_GROUP_DELETE_SCHEDULE_INFO info)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                info = FaceLib.DeleteSchedule;
                return true;
            }
        }

        /// <summary>Extracts the features of faceNum faces (all of them when negative) at once.</summary>
        public static bool Net_StartFaceExtract(uint loginID, int faceNum)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                int faces = StandInDevice.Persons.Count(p => p.Face != null);
                int total = faceNum < 0 ? faces : Math.Min(faceNum, faces);
                FaceLib.ExtractSchedule = new STU_FACE_EXTRACT_SCHEDULE_INFO { nTotal = total, nFinished = total };
                return true;
            }
        }

        public static bool Net_GetFaceExtractScheduleInfo(uint loginID, ref STU_FACE_EXTRACT_SCHEDULE_INFO info)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                info = FaceLib.ExtractSchedule;
                return true;
            }
        }

        public static bool Net_AddPersonInfo(uint loginID, ref STU_FACE_ADD_IN_PARAM inParam, ref STU_FACE_ADD_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                StandInDevice.Person p;
                if (!FaceLib.LoggedIn(loginID) || !FaceLib.Add(inParam.stPersonInfo, inParam.szImageFile, out p))
                {
                    return false;
                }
                outParam.nPersonID = (uint)p.Id;
                StandInDevice.Save();
                return true;
            }
        }

        public static bool Net_AddPersonInfoEx(uint loginID, ref STU_FACE_ADD_IN_PARAM_EX inParam, ref STU_FACE_ADD_OUT_PARAM_EX outParam)
        {
            lock (StandInDevice.Sync)
            {
                StandInDevice.Person p;
                if (!FaceLib.LoggedIn(loginID) || !FaceLib.Add(inParam.stPersonInfo, inParam.szImageFile, out p))
                {
                    return false;
                }
                outParam.nPersonID = (uint)p.Id;
                outParam.szFaceToken = p.FaceToken;
                StandInDevice.Save();
                return true;
            }
        }

        /// <summary>Adds the person at once; the device has nothing to do in the background.</summary>
        public static bool Net_AsyncAddPersonInfo(uint loginID, ref STU_FACE_ADD_IN_PARAM inParam, ref STU_FACE_ADD_OUT_PARAM outParam)
        {
            return Net_AddPersonInfo(loginID, ref inParam, ref outParam);
        }

        public static bool Net_AddPersonInfoOnly(uint loginID, ref STU_PERSON_INFO_ADD_IN_PARAM inParam, ref STU_PERSON_INFO_ADD_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                StandInDevice.Person p;
                if (!FaceLib.LoggedIn(loginID) || !FaceLib.Add(inParam.stPersonInfo, null, out p))
                {
                    return false;
                }
                outParam.nPersonID = (uint)p.Id;
                StandInDevice.Save();
                return true;
            }
        }

        /// <summary>Rewrites the person named by stPersonInfo.nPersonID; an empty code keeps the old one.</summary>
        public static bool Net_UpdatePersonInfo(uint loginID, ref STU_PERSON_INFO_UPDATE_IN_PARAM inParam, ref STU_PERSON_INFO_UPDATE_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                STU_PERSON_INFO info = inParam.stPersonInfo;
                StandInDevice.Person p = StandInDevice.FindPerson((int)info.nPersonID);
                string code = string.IsNullOrEmpty(info.szID) ? (p == null ? null : p.Code) : info.szID;
                StandInDevice.Person holder = StandInDevice.FindPerson(code);
                DateTime birthday;
                if (p == null || (holder != null && holder != p) || !FaceLib.ToDateTime(info.stBirthday, out birthday))
                {
                    return FaceLib.Fail(FaceLib.ErrPersonUpdate);
                }
                p.Code = code;
                p.Name = info.szName;
                p.Sex = FaceLib.SexText(info.emSex);
                p.Birthday = birthday;
                p.Type = (int)info.emType;
                StandInDevice.Save();
                return true;
            }
        }

        public static bool Net_DeletePersonInfo(uint loginID, uint personID, IntPtr data)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID) || !FaceLib.Remove(StandInDevice.FindPerson((int)personID)))
                {
                    return false;
                }
                StandInDevice.Save();
                return true;
            }
        }

        /// <summary>Deletes the person whose code (ID) is szID.</summary>
        public static bool Net_DeletePersonInfoByID(uint loginID, ref STU_PERSON_DELETE_BYID_IN_PARAM inParam, ref STU_PERSON_DELETE_BYID_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID) || !FaceLib.Remove(string.IsNullOrEmpty(inParam.szID) ? null : StandInDevice.FindPerson(inParam.szID)))
                {
                    return false;
                }
                StandInDevice.Save();
                return true;
            }
        }

        /// <summary>Gives the person the picture; one it already had is replaced.</summary>
        public static bool Net_AddPersonFaceImage(uint loginID, ref STU_FACE_IMAGE_ADD_IN_PARAM inParam, ref STU_FACE_IMAGE_ADD_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                StandInDevice.Person p = StandInDevice.FindPerson((int)inParam.nPersonID);
                byte[] face;
                if (p == null)
                {
                    return FaceLib.Fail(FaceLib.ErrFaceAdd);
                }
                if (!FaceLib.ReadFile(inParam.szImageFile, out face))
                {
                    return false;
                }
                p.Face = face;
                p.FaceToken = Guid.NewGuid().ToString("N");
                outParam.szFaceToken = p.FaceToken;
                StandInDevice.Save();
                return true;
            }
        }

        public static bool Net_DeletePersonFaceImage(uint loginID, ref STU_FACE_IMAGE_DELETE_IN_PARAM inParam, ref STU_FACE_IMAGE_DELETE_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                StandInDevice.Person p = FaceLib.FaceOwner(inParam.szFaceToken);
                if (p == null)
                {
                    return FaceLib.Fail(FaceLib.ErrFaceDelete);
                }
                p.Face = null;
                p.FaceToken = null;
                StandInDevice.Save();
                return true;
            }
        }

        /// <summary>Replaces the picture behind a face token; the token stays the same.</summary>
        public static bool Net_UpdatePersonFaceImage(uint loginID, ref STU_FACE_IMAGE_UPDATE_IN_PARAM inParam, ref STU_FACE_IMAGE_UPDATE_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                StandInDevice.Person p = FaceLib.FaceOwner(inParam.szFaceToken);
                byte[] face;
                if (p == null)
                {
                    return FaceLib.Fail(FaceLib.ErrFaceUpdate);
                }
                if (!FaceLib.ReadFile(inParam.szImageFile, out face))
                {
                    return false;
                }
                p.Face = face;
                StandInDevice.Save();
                return true;
            }
        }

        public static bool Net_PreFindFaceInfo(uint loginID, ref uint findInstance)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                findInstance = FaceLib.NextHandle++;
                FaceLib.FaceFinds[findInstance] = new List<StandInDevice.Person>();
                return true;
            }
        }

        /// <summary>
        /// Keeps the persons of group nGroupID that meet the condition (when it is enabled): the
        /// code szID when not empty, nPersonID unless 0 or 0xFFFFFFFF, the sex unless UNKNOWN.
        /// </summary>
        public static bool Net_StartFindFaceInfo(uint loginID, ref STU_FACE_INFO_FIND_IN_PARAM inParam, ref STU_FACE_INFO_FIND_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                if (!FaceLib.FaceFinds.ContainsKey(inParam.nFindInstance) || !FaceLib.Groups.ContainsKey(inParam.nGroupID))
                {
                    return FaceLib.Fail(FaceLib.ErrFind);
                }
                STU_FACE_INFO_FIND_CONDITION c = inParam.condition;
                uint group = inParam.nGroupID;
                FaceLib.FaceFinds[inParam.nFindInstance] = StandInDevice.Persons
                    .Where(p => FaceLib.InGroup(p, group))
                    .Where(p => !c.bEnable || ((string.IsNullOrEmpty(c.szID) || p.Code == c.szID)
                        && (FaceLib.Any(c.nPersonID) || p.Id == c.nPersonID)
                        && (c.emSexType == EM_SEX_TYPE.UNKNOWN || FaceLib.Sex(p.Sex) == c.emSexType)))
                    .OrderBy(p => p.Id).ToList();
                return true;
            }
        }

        public static bool Net_GetPersonCount(uint loginID, uint findInstance, ref uint personCount)
        {
            lock (StandInDevice.Sync)
            {
                List<StandInDevice.Person> found;
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                if (!FaceLib.FaceFinds.TryGetValue(findInstance, out found))
                {
                    return FaceLib.Fail(FaceLib.ErrPersonCount);
                }
                personCount = (uint)found.Count;
                return true;
            }
        }

        public static bool Net_GetFaceCount(uint loginID, uint findInstance, ref int faceCount)
        {
            lock (StandInDevice.Sync)
            {
                List<StandInDevice.Person> found;
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                if (!FaceLib.FaceFinds.TryGetValue(findInstance, out found))
                {
                    return FaceLib.Fail(FaceLib.ErrFaceCount);
                }
                faceCount = found.Count(p => p.Face != null);
                return true;
            }
        }

        /// <summary>Writes a STU_FACE_INFO_FIND_RESULT_OUT_PARAM with persons nOffset on to outPtr.</summary>
        public static bool Net_GetFaceInfoFindResult(uint loginID, ref STU_FACE_INFO_FIND_RESULT_IN_PARAM inParam, IntPtr outPtr)
        {
            lock (StandInDevice.Sync)
            {
                List<StandInDevice.Person> found;
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                if (outPtr == IntPtr.Zero)
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                if (!FaceLib.FaceFinds.TryGetValue(inParam.nFindInstance, out found))
                {
                    return FaceLib.Fail(FaceLib.ErrFind);
                }
                STU_FACE_INFO_FIND_RESULT_OUT_PARAM result = new STU_FACE_INFO_FIND_RESULT_OUT_PARAM();
                result.stPersonFaceInfoArr = new STU_PERSON_FACE_INFO[20];    // the struct holds 20
                foreach (StandInDevice.Person p in found.Skip(inParam.nOffset).Take(Math.Min(inParam.nCount, result.stPersonFaceInfoArr.Length)))
                {
                    result.stPersonFaceInfoArr[result.nPersonFaceInfoArrSize].stPersonInfo = FaceLib.ToInfo(p);
                    result.stPersonFaceInfoArr[result.nPersonFaceInfoArrSize].nFaceImageCount = p.Face == null ? 0 : 1;
                    result.nPersonFaceInfoArrSize++;
                }
                Marshal.StructureToPtr(result, outPtr, false);
                return true;
            }
        }

        public static bool Net_CloseFindFaceInfo(uint loginID, uint findInstance)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                return FaceLib.FaceFinds.Remove(findInstance) || FaceLib.Fail(FaceLib.ErrFindClose);
            }
        }

        public static bool Net_GetFaceImageInfo(uint loginID, ref STU_FACE_IMAGE_INFO_GET_IN_PARAM inParam, ref STU_FACE_IMAGE_INFO_GET_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                StandInDevice.Person p = StandInDevice.FindPerson((int)inParam.nPersonID);
                if (p == null || !FaceLib.FaceFinds.ContainsKey(inParam.nFindInstance))
                {
                    return FaceLib.Fail(FaceLib.ErrImageInfo);
                }
                outParam.stFaceImageInfoArr = new STU_FACE_IMAGE_INFO[5];
                outParam.nFaceImageCount = p.Face == null ? 0 : 1;
                if (p.Face != null)
                {
                    outParam.stFaceImageInfoArr[0].szFaceToken = FaceLib.Token(p);
                }
                outParam.nError = 0;
                return true;
            }
        }

        /// <summary>Writes the picture behind szFaceToken to szImageFile (its folder is made if missing).</summary>
        public static bool Net_GetFaceImage(uint loginID, ref STU_FACE_IMAGE_GET_IN_PARAM inParam, ref STU_FACE_IMAGE_GET_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                StandInDevice.Person p = FaceLib.FaceOwner(inParam.szFaceToken);
                if (p == null || !FaceLib.FaceFinds.ContainsKey(inParam.nFindInstance))
                {
                    return FaceLib.Fail(FaceLib.ErrImageGet);
                }
                string file = FaceLib.WriteFile(inParam.szImageFile, p.Face);
                if (file == null)
                {
                    return false;
                }
                outParam.szImageFile = file;
                outParam.nError = 0;
                return true;
            }
        }

        /// <summary>nSuffix is 0 when no person has the name, else the least n for which name+n is free.</summary>
        public static bool Net_CheckPersonNameSuffix(uint loginID, ref STU_PERSON_NAME_CHECK_IN_PARAM inParam, ref STU_PERSON_NAME_CHECK_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                if (string.IsNullOrEmpty(inParam.szName))
                {
                    return FaceLib.Fail(FaceLib.ErrNameCheck);
                }
                HashSet<string> names = new HashSet<string>(StandInDevice.Persons.Select(p => p.Name));
                int suffix = 0;
                while (names.Contains(suffix == 0 ? inParam.szName : inParam.szName + suffix))
                {
                    suffix++;
                }
                outParam.nSuffix = suffix;
                return true;
            }
        }

        public static bool Net_GetPersonInfoByID(uint loginID, ref STU_PERSON_INFO_GET_BYID_IN_PARAM inParam, ref STU_PERSON_INFO_GET_BYID_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                StandInDevice.Person p = StandInDevice.FindPerson((int)inParam.nPersonID);
                if (p == null)
                {
                    return FaceLib.Fail(FaceLib.ErrFind);
                }
                outParam.stPersonInfo = FaceLib.ToInfo(p);
                return true;
            }
        }

        public static bool Net_GetPersonInfoByToken(uint loginID, ref STU_PERSON_INFO_GET_BYTOKEN_IN_PARAM inParam, ref STU_PERSON_INFO_GET_BYTOKEN_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                StandInDevice.Person p = FaceLib.FaceOwner(inParam.szFaceToken);
                if (p == null)
                {
                    return FaceLib.Fail(FaceLib.ErrFind);
                }
                outParam.stPersonInfo = FaceLib.ToInfo(p);
                return true;
            }
        }

        /// <summary>
        /// Recognises the picture in szImageFile: a person whose face has the very same bytes is
        /// found with similarity 100; otherwise nobody is found (nPersonID 0, similarity 0).
        /// </summary>
        public static bool Net_StaticFaceRecognize(uint loginID, ref STU_FACE_RECOGNIZE_STATIC_IN_PARAM inParam, ref STU_FACE_RECOGNIZE_STATIC_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                byte[] picture;
                if (!FaceLib.LoggedIn(loginID) || !FaceLib.ReadFile(inParam.szImageFile, out picture))
                {
                    return false;
                }
                StandInDevice.Person p = StandInDevice.Persons.Find(x => x.Face != null && x.Face.SequenceEqual(picture));
                outParam.stPersonInfo = p == null ? new STU_PERSON_INFO() : FaceLib.ToInfo(p);
                outParam.fSimilarity = p == null ? 0 : 100;
                return true;
            }
        }

        /// <summary>Registers the callback under the login handle, which Net_StopLoadFaceExtractInfo takes.</summary>
        public static bool Net_StartLoadFaceExtractInfo(uint loginID, fFaceFeatureExtInfoCallBack cbFaceExtInfo, IntPtr user)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                if (cbFaceExtInfo == null)
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                FaceLib.ExtractLoads[loginID] = cbFaceExtInfo;
                return true;
            }
        }

        public static bool Net_StopLoadFaceExtractInfo(uint handle)
        {
            lock (StandInDevice.Sync)
            {
                return FaceLib.ExtractLoads.Remove(handle) || FaceLib.Fail(FaceLib.ErrHandle);
            }
        }

        /// <summary>Registers the callback under the login handle, which Net_StopLoadFaceDeleteInfo takes.</summary>
        public static bool Net_StartLoadFaceDeleteInfo(uint loginID, fFaceDeleteInfoCallBack cbFaceDeleteInfo, IntPtr user)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                if (cbFaceDeleteInfo == null)
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                FaceLib.DeleteLoads[loginID] = cbFaceDeleteInfo;
                return true;
            }
        }

        public static bool Net_StopLoadFaceDeleteInfo(uint handle)
        {
            lock (StandInDevice.Sync)
            {
                return FaceLib.DeleteLoads.Remove(handle) || FaceLib.Fail(FaceLib.ErrHandle);
            }
        }

        public static bool Net_PreFindFaceRecognitionRecord(uint loginID, ref uint findInstance)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                findInstance = FaceLib.NextHandle++;
                FaceLib.RecordFinds[findInstance] = new List<StandInDevice.AccessRecord>();
                return true;
            }
        }

        /// <summary>
        /// Keeps the records that meet every set part of the condition: the time range (an
        /// all-zero time is open; an end time without milliseconds takes in its whole second), the
        /// record number and pass result when above 0, the person (nObjectID) and the group of the
        /// record's person unless 0 or 0xFFFFFFFF.
        /// </summary>
        public static bool Net_StartFindFaceRecognitionRecord(uint loginID, ref STU_FACE_REC_REC_FIND_IN_PARAM inParam, ref STU_FACE_REC_REC_FIND_OUT_PARAM outParam)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                STU_FACE_REC_REC_FIND_CONDITION c = inParam.stCondition;
                DateTime min, max;
                if (!FaceLib.RecordFinds.ContainsKey(inParam.nFindInstance)
                    || !FaceLib.ToDateTime(c.stMinTime, out min) || !FaceLib.ToDateTime(c.stMaxTime, out max))
                {
                    return FaceLib.Fail(FaceLib.ErrRecordFind);
                }
                if (c.stMaxTime.year == 0)
                {
                    max = DateTime.MaxValue;
                }
                else
                {
                    max = max.AddMilliseconds(c.stMaxTime.millisecond == 0 ? 999 : 0);
                }
                FaceLib.RecordFinds[inParam.nFindInstance] = StandInDevice.Records.Where(r =>
                {
                    StandInDevice.Person p = StandInDevice.FindPerson(r.Code);
                    return r.Time >= min && r.Time <= max
                        && (c.nRecNo <= 0 || r.RecNo == c.nRecNo)
                        && (c.nPass <= 0 || r.Pass == c.nPass)
                        && (FaceLib.Any(c.nObjectID) || (p != null && p.Id == c.nObjectID))
                        && (FaceLib.Any(c.nGroupID) || (p != null && FaceLib.InGroup(p, c.nGroupID)));
                }).OrderBy(r => r.RecNo).ToList();
                return true;
            }
        }

        public static bool Net_GetFaceRecognitionRecordCount(uint loginID, uint findInstance, ref uint recordCount)
        {
            lock (StandInDevice.Sync)
            {
                List<StandInDevice.AccessRecord> found;
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                if (!FaceLib.RecordFinds.TryGetValue(findInstance, out found))
                {
                    return FaceLib.Fail(FaceLib.ErrRecordCount);
                }
                recordCount = (uint)found.Count;
                return true;
            }
        }

        /// <summary>
        /// Writes the records nOffset on, at most nCount of them, one STU_FACE_REC_REC_INFO after
        /// another to outPtr. Each record's picture is written to a file in the temp folder, which
        /// szPicFile names.
        /// </summary>
        public static bool Net_GetFaceRecognitionRecordResult(uint loginID, ref STU_FACE_REC_REC_FIND_RESULT_IN_PARAM inParam, IntPtr outPtr)
        {
            lock (StandInDevice.Sync)
            {
                List<StandInDevice.AccessRecord> found;
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                if (outPtr == IntPtr.Zero)
                {
                    return FaceLib.Fail(FaceLib.ErrParam);
                }
                if (!FaceLib.RecordFinds.TryGetValue(inParam.nFindInstance, out found))
                {
                    return FaceLib.Fail(FaceLib.ErrRecordFind);
                }
                int size = Marshal.SizeOf(typeof(STU_FACE_REC_REC_INFO));
                int i = 0;
                foreach (StandInDevice.AccessRecord r in found.Skip(inParam.nOffset).Take(inParam.nCount))
                {
                    StandInDevice.Person p = StandInDevice.FindPerson(r.Code);
                    string pic = "";
                    if (r.Picture != null)
                    {
                        pic = FaceLib.WriteFile(Path.Combine(Path.GetTempPath(), "facet_rec_" + r.RecNo + ".jpg"), r.Picture);
                        if (pic == null)
                        {
                            return false;
                        }
                    }
                    STU_FACE_REC_REC_INFO info = new STU_FACE_REC_REC_INFO
                    {
                        nRecNo = (int)r.RecNo,
                        stTime = FaceLib.ToStuTime(r.Time),
                        nPass = (short)r.Pass,
                        nObjectID = p == null ? 0 : (uint)p.Id,
                        szID = r.Code ?? "",
                        szName = r.Name ?? "",
                        emSex = FaceLib.Sex(r.Sex),
                        fTemperature = r.Temperature,
                        nMask = r.Mask,
                        fSimilarity = r.Similarity,
                        szPicFile = pic,
                    };
                    Marshal.StructureToPtr(info, outPtr + i * size, false);
                    i++;
                }
                return true;
            }
        }

        public static bool Net_CloseFindFaceRecognitionRecord(uint loginID, uint findInstance)
        {
            lock (StandInDevice.Sync)
            {
                if (!FaceLib.LoggedIn(loginID))
                {
                    return false;
                }
                return FaceLib.RecordFinds.Remove(findInstance) || FaceLib.Fail(FaceLib.ErrRecordClose);
            }
        }

        /// <summary>State and helpers of the face library; every member is used under StandInDevice.Sync.</summary>
        internal static class FaceLib
        {
            // Error codes as NetHandle.GetErrInfo lists them.
            public const uint ErrHandle = 0xec000001;
            public const uint ErrParam = 0xec000009;
            public const uint ErrNoFile = 0xec000078;
            public const uint ErrFileSave = 0xec00007a;
            public const uint ErrGroupCreate = 0xec00007d;
            public const uint ErrGroupDelete = 0xec00007e;
            public const uint ErrGroupEdit = 0xec00007f;
            public const uint ErrPersonUpdate = 0xec000081;
            public const uint ErrPersonDelete = 0xec000082;
            public const uint ErrPersonAdd = 0xec000083;
            public const uint ErrFaceAdd = 0xec000084;
            public const uint ErrFaceDelete = 0xec000085;
            public const uint ErrFaceUpdate = 0xec000086;
            public const uint ErrBind = 0xec000087;
            public const uint ErrUnbind = 0xec000088;
            public const uint ErrFindClose = 0xec00008d;
            public const uint ErrPersonCount = 0xec000091;
            public const uint ErrFaceCount = 0xec000092;
            public const uint ErrFind = 0xec000093;
            public const uint ErrImageInfo = 0xec000094;
            public const uint ErrImageGet = 0xec000095;
            public const uint ErrNameCheck = 0xec000096;
            public const uint ErrRecordClose = 0xec000098;
            public const uint ErrRecordFind = 0xec00009b;
            public const uint ErrRecordCount = 0xec00009c;

            public const uint DefaultGroup = 1;
            public const int MaxGroups = 20;       // STU_FACE_GROUP_ARRAY_INFO holds 20

            public class Group
            {
                public string Name;
                public HashSet<int> Members = new HashSet<int>();  // person ids
            }

            public static Dictionary<uint, Group> Groups { get { return StandInDevice.Stored.FaceGroups; } }
            public static uint NextHandle = 1;
            public static readonly Dictionary<uint, List<StandInDevice.Person>> FaceFinds = new Dictionary<uint, List<StandInDevice.Person>>();
            public static readonly Dictionary<uint, List<StandInDevice.AccessRecord>> RecordFinds = new Dictionary<uint, List<StandInDevice.AccessRecord>>();
            public static readonly Dictionary<uint, fFaceFeatureExtInfoCallBack> ExtractLoads = new Dictionary<uint, fFaceFeatureExtInfoCallBack>();
            public static readonly Dictionary<uint, fFaceDeleteInfoCallBack> DeleteLoads = new Dictionary<uint, fFaceDeleteInfoCallBack>();
            public static STU_FACE_EXTRACT_SCHEDULE_INFO ExtractSchedule;
            public static STU_FACE_GROUP_DELETE_SCHEDULE_INFO DeleteSchedule;

            public static bool LoggedIn(uint loginID)
            {
                return StandInDevice.IsLoggedIn(loginID) || Fail(ErrHandle);
            }

            public static bool Fail(uint error)
            {
                StandInDevice.LastError = error;
                return false;
            }

            /// <summary>0 and 0xFFFFFFFF stand for any id in a condition.</summary>
            public static bool Any(uint id)
            {
                return id == 0 || id == uint.MaxValue;
            }

            public static bool InGroup(StandInDevice.Person p, uint group)
            {
                Group g;
                return group == DefaultGroup || (Groups.TryGetValue(group, out g) && g.Members.Contains(p.Id));
            }

            public static bool NameFree(string name, uint self)
            {
                return !string.IsNullOrEmpty(name) && !Groups.Any(g => g.Key != self && g.Value.Name == name);
            }

            /// <summary>Records a finished deletion that unbound the given number of persons.</summary>
            public static void Deleted(uint group, int members)
            {
                DeleteSchedule = new STU_FACE_GROUP_DELETE_SCHEDULE_INFO { nGroupID = group, nTotal = members, nFinished = members };
            }

            public static bool Add(STU_PERSON_INFO info, string imageFile, out StandInDevice.Person p)
            {
                p = null;
                byte[] face = null;
                DateTime birthday;
                if (string.IsNullOrEmpty(info.szID) || StandInDevice.FindPerson(info.szID) != null
                    || !ToDateTime(info.stBirthday, out birthday))
                {
                    return Fail(ErrPersonAdd);
                }
                if (imageFile != null && !ReadFile(imageFile, out face))
                {
                    return false;
                }
                p = StandInDevice.AddPerson(new StandInDevice.Person
                {
                    Code = info.szID,
                    Name = info.szName,
                    Sex = SexText(info.emSex),
                    Birthday = birthday,
                    Type = (int)info.emType,
                    Face = face,
                    FaceToken = face == null ? null : Guid.NewGuid().ToString("N"),
                });
                return true;
            }

            /// <summary>Takes the person off the device, with their group bindings and cards.</summary>
            public static bool Remove(StandInDevice.Person p)
            {
                if (p == null)
                {
                    return Fail(ErrPersonDelete);
                }
                StandInDevice.Persons.Remove(p);
                foreach (Group g in Groups.Values)
                {
                    g.Members.Remove(p.Id);
                }
                StandInDevice.DoorCards.RemoveAll(c => c.szPersonCode == p.Code);
                return true;
            }

            /// <summary>The person's face token; a face stored without one gets one now.</summary>
            public static string Token(StandInDevice.Person p)
            {
                if (p.Face != null && p.FaceToken == null)
                {
                    p.FaceToken = Guid.NewGuid().ToString("N");
                }
                return p.FaceToken;
            }

            public static StandInDevice.Person FaceOwner(string token)
            {
                return string.IsNullOrEmpty(token) ? null : StandInDevice.Persons.Find(p => p.Face != null && Token(p) == token);
            }

            public static STU_PERSON_INFO ToInfo(StandInDevice.Person p)
            {
                return new STU_PERSON_INFO
                {
                    nPersonID = (uint)p.Id,
                    szID = p.Code ?? "",
                    szName = p.Name ?? "",
                    emSex = Sex(p.Sex),
                    stBirthday = ToStuTime(p.Birthday),
                    emType = (EM_DOOR_PERSON_TYPE)p.Type,
                };
            }

            public static EM_SEX_TYPE Sex(string sex)
            {
                return sex == "male" ? EM_SEX_TYPE.MALE : sex == "female" ? EM_SEX_TYPE.FEMALE : EM_SEX_TYPE.UNKNOWN;
            }

            public static string SexText(EM_SEX_TYPE sex)
            {
                return sex == EM_SEX_TYPE.FEMALE ? "female" : "male";
            }

            public static STU_TIME ToStuTime(DateTime t)
            {
                return new STU_TIME
                {
                    year = (uint)t.Year, month = (uint)t.Month, day = (uint)t.Day,
                    hour = (uint)t.Hour, minute = (uint)t.Minute, second = (uint)t.Second, millisecond = (uint)t.Millisecond,
                };
            }

            /// <summary>An all-zero time (year 0) gives DateTime.MinValue; a time out of range gives false.</summary>
            public static bool ToDateTime(STU_TIME t, out DateTime time)
            {
                time = DateTime.MinValue;
                if (t.year == 0)
                {
                    return true;
                }
                try
                {
                    time = new DateTime((int)t.year, (int)t.month, (int)t.day, (int)t.hour, (int)t.minute, (int)t.second, (int)t.millisecond);
                    return true;
                }
                catch (ArgumentOutOfRangeException)
                {
                    return false;
                }
            }

            /// <summary>Paths may use '\' as the program writes them.</summary>
            static string LocalPath(string path)
            {
                return path.Replace('\\', Path.DirectorySeparatorChar);
            }

            public static bool ReadFile(string path, out byte[] bytes)
            {
                bytes = null;
                if (string.IsNullOrEmpty(path) || !File.Exists(LocalPath(path)))
                {
                    return Fail(ErrNoFile);
                }
                bytes = File.ReadAllBytes(LocalPath(path));
                return true;
            }

            /// <summary>Writes the bytes to path, making its folder if missing; returns the path written, or null.</summary>
            public static string WriteFile(string path, byte[] bytes)
            {
                if (string.IsNullOrEmpty(path))
                {
                    Fail(ErrParam);
                    return null;
                }
                try
                {
                    string file = LocalPath(path);
                    string dir = Path.GetDirectoryName(file);
                    if (!string.IsNullOrEmpty(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    File.WriteAllBytes(file, bytes);
                    return file;
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
                {
                    Fail(ErrFileSave);
                    return null;
                }
            }
        }
    }
}
