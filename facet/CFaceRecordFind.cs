/*
 * Wraps two find sessions on a NetHandle, one for face info and one for face recognition records,
 * both opened in the constructor and closed in the finalizer. StartFindFaceRec sets the record
 * search conditions. The record count and the paged results are then read using the same record
 * instance, so all record calls share that one session.
 */
using sdk.cs.netmanager;
using System;

namespace facet
{
    class CFaceRecordFind
    {
        private NetHandle netHandle = null;
        private UInt32 faceFindInstance = 0;
        /// <summary>
        /// Session id filled in by PreFindFaceRecognitionRecord and passed to every record call
        /// below.
        /// </summary>
        private UInt32 recFindInstance = 0;

        public CFaceRecordFind(NetHandle handle)
        {
            netHandle = handle;

            netHandle.PreFindFaceInfo(ref faceFindInstance);
            netHandle.PreFindFaceRecognitionRecord(ref recFindInstance);
        }
        ~CFaceRecordFind()
        {
            netHandle.CloseFindFaceInfo(ref faceFindInstance);
            netHandle.CloseFindFaceRecognitionRecord(recFindInstance);
        }

        public bool StartFindFaceRec(UInt32 groupID, Int32 recNo, Int16 pass, UInt32 objectID, STU_TIME minTime, STU_TIME maxTime)
        {
            STU_FACE_REC_REC_FIND_IN_PARAM recFindInParam = new STU_FACE_REC_REC_FIND_IN_PARAM();
            recFindInParam.nFindInstance = recFindInstance;
            recFindInParam.stCondition.nGroupID = groupID;
            recFindInParam.stCondition.nRecNo = recNo;
            recFindInParam.stCondition.nPass = pass;
            recFindInParam.stCondition.nObjectID = objectID;
            recFindInParam.stCondition.stMinTime = minTime;
            recFindInParam.stCondition.stMaxTime = maxTime;

            STU_FACE_REC_REC_FIND_OUT_PARAM outParam = new STU_FACE_REC_REC_FIND_OUT_PARAM();
            return netHandle.StartFindFaceRecognitionRecord(ref recFindInParam, ref outParam);
        }

        /// <summary>
        /// offset and count select a page of matches, and outPtr is passed through as is as the
        /// buffer for the results.
        /// </summary>
        public bool GetFaceRecognitionRecordResult(UInt16 offset, UInt16 count, IntPtr outPtr)
        {
            STU_FACE_REC_REC_FIND_RESULT_IN_PARAM findResultInParam = new STU_FACE_REC_REC_FIND_RESULT_IN_PARAM();
            findResultInParam.nFindInstance = recFindInstance;
            findResultInParam.nOffset = offset;
            findResultInParam.nCount = count;

            bool bret = netHandle.GetFaceRecognitionRecordResult(ref findResultInParam, outPtr);
            NetClient.Net_LastError();
            return bret;
        }

        /// <summary>
        /// Writes the match count into recordCount through the record instance and returns the
        /// call's success flag.
        /// </summary>
        public bool GetFaceRecognitionRecordCount(ref UInt32 recordCount)
        {
            return netHandle.GetFaceRecognitionRecordCount(recFindInstance, ref recordCount);
        }
    }
}
