/*
 * Wraps native SDK configuration records in plain classes by copying their fields in each
 * constructor. Most members are copied one for one. Array fields are assigned rather than cloned,
 * so a wrapper and its source point at the same array. Two wrappers transform data as they copy:
 * the temperature-monitor wrapper rebuilds its rectangle as a WPF Rect, and the detect-tips
 * wrapper decodes byte buffers into strings. The door temperature wrapper reuses the tips wrapper
 * for its normal and abnormal tips.
 */
using sdk.cs.netmanager;
using System.Text;
using System.Windows;
using System;

namespace facet
{
    public partial class NetHandle
    {
        /// <summary>
        /// nProcessorNum is copied as given and is never checked against the length of
        /// stuProcessorInfoArray.
        /// </summary>
        public class fr_STU_SYS_INFO
        {
            public bool bAppAutoStart;
            public int nSupportLangNum;
            public string szLanguages;
            public int nProcessorNum;
            public STU_SYS_PROCESSOR_INFO[] stuProcessorInfoArray;
            public STU_SYS_DEVICE_INFO stuDeviceInfo;
            public STU_SYS_SOFTWARE_VERSION stuSoftWareVer;
            public STU_SYS_HARDWARE_VERSION stuHardWareVer;
            public STU_SYS_MEMORY_INFO stuMemoryInfo;
            public fr_STU_SYS_INFO(STU_SYS_INFO stu)
            {
                this.bAppAutoStart = stu.bAppAutoStart;
                this.nSupportLangNum = stu.nSupportLangNum;
                this.szLanguages = stu.szLanguages;
                this.nProcessorNum = stu.nProcessorNum;
                // Only the array reference is copied, so an element changed through the source
                // array also shows here, and the reverse.
                this.stuProcessorInfoArray = stu.stuProcessorInfoArray;
                this.stuDeviceInfo = stu.stuDeviceInfo;
                this.stuSoftWareVer = stu.stuSoftWareVer;
                this.stuHardWareVer = stu.stuHardWareVer;
                this.stuMemoryInfo = stu.stuMemoryInfo;
            }
        }
        /// <summary>
        /// uNetCardNum and stuNetCardsInfo are copied independently, with no check that the count
        /// matches the array.
        /// </summary>
        public class fr_STU_CFG_ALL_NETCARD
        {
            public uint uNetCardNum;
            public string szDefaultNetCard;
            public STU_CFG_ONE_NETCARD[] stuNetCardsInfo;
            public fr_STU_CFG_ALL_NETCARD(STU_CFG_ALL_NETCARD scan)
            {
                this.uNetCardNum = scan.uNetCardNum;
                this.szDefaultNetCard = scan.szDefaultNetCard;
                this.stuNetCardsInfo = scan.stuNetCardsInfo;
            }
        }
        /// <summary>
        /// Plain six-field date-time copy with no validation, so a month of 0 or 13 passes through
        /// unchanged.
        /// </summary>
        public class fr_STU_TIME
        {
            public uint year;
            public uint month;
            public uint day;
            public uint hour;
            public uint minute;
            public uint second;
            public fr_STU_TIME(STU_TIME st)
            {
                this.year = st.year;
                this.month = st.month;
                this.day = st.day;
                this.hour = st.hour;
                this.minute = st.minute;
                this.second = st.second;
            }
        }
        public class fr_STU_CFG_DST
        {
            public uint dwSize;
            public bool bEnable;
            public int iTimeZone;
            public STU_DST_TIME stuDstStartTime;
            public STU_DST_TIME stuDstEndTime;
            public fr_STU_CFG_DST(STU_CFG_DST scd)
            {
                this.dwSize = scd.dwSize;
                this.bEnable = scd.bEnable;
                this.iTimeZone = scd.iTimeZone;
                this.stuDstStartTime = scd.stuDstStartTime;
                this.stuDstEndTime = scd.stuDstEndTime;
            }
        }
        public class fr_STU_CFG_LOG
        {
            public STU_CFG_LOG_CONDITION stuSearchCondition;
            public STU_CFG_LOG_RESULT stuLogResult;
            public fr_STU_CFG_LOG(STU_CFG_LOG scl)
            {
                this.stuSearchCondition = scl.stuSearchCondition;
                this.stuLogResult = scl.stuLogResult;
            }
        }
        
        /// <summary>
        /// Copy of temperature-monitor settings in which only the rectangle changes form.
        /// </summary>
        public class fr_STU_CFG_TEMPERATURE_MONITOR
        {
            public bool bEnable;
            public float fThreshold;
            public Rect stuRect;
            public int iCofirmTime;
            public int iUploadMode;
            public float fMeasureLowerLimit;
            public float fMeasureUpperLimit;
            public fr_STU_CFG_TEMPERATURE_MONITOR(STU_CFG_TEMPERATURE_MONITOR ctm)
            {
                this.bEnable = ctm.bEnable;
                this.fThreshold = ctm.fThreshold;
                // Rect(Point, Point) builds the smallest rectangle that contains both corners. For
                // example, left 10, top 20, right 110 and bottom 70 give X 10, Y 20, Width 100 and
                // Height 50. Swapped corners would still yield a positive width.
                this.stuRect = new Rect(new Point(ctm.stuRect.left, ctm.stuRect.top), new Point(ctm.stuRect.right, ctm.stuRect.bottom));
                this.iCofirmTime = ctm.iCofirmTime;
                this.iUploadMode = ctm.iUploadMode;
                this.fMeasureLowerLimit = ctm.fMeasureLowerLimit;
                this.fMeasureUpperLimit = ctm.fMeasureUpperLimit;
            }
        }
        public class fr_STU_TEMPERATURE_DETECT_TIPS
        {
            public bool bShowEnable;
            public string szShowTips;
            public bool bVoiceEnable;
            public string szVoiceTips;
            public fr_STU_TEMPERATURE_DETECT_TIPS(STU_TEMPERATURE_DETECT_TIPS tdt)
            {
                this.bShowEnable = tdt.bShowEnable;
                this.bVoiceEnable = tdt.bVoiceEnable;
                // The buffer is decoded as Shift-JIS, and Trim with a one-element char array
                // strips leading and trailing '\0' characters. For example, bytes for "OK"
                // followed by zeros give "OK", while zeros in the middle are kept.
                this.szShowTips = Encoding.GetEncoding("shift_jis").GetString(tdt.szShowTips).Trim(new char[1]);
                this.szVoiceTips = Encoding.GetEncoding("shift_jis").GetString(tdt.szVoiceTips).Trim(new char[1]);
            }
        }
        /// <summary>
        /// The two tips members go through fr_STU_TEMPERATURE_DETECT_TIPS, so they arrive as
        /// decoded strings rather than raw bytes.
        /// </summary>
        public class fr_STU_DOOR_CFG_TEMPERATURE_DETECT
        {
            public int nDetectMode;
            public float fNormalMinimum;
            public float fNormalMaximum;
            public fr_STU_TEMPERATURE_DETECT_TIPS stNormalTips;
            public fr_STU_TEMPERATURE_DETECT_TIPS stAbnormalTips;
            public float fCorrection;
            public int uMinPixel;
            public bool bEnable;
            public fr_STU_DOOR_CFG_TEMPERATURE_DETECT(STU_DOOR_CFG_TEMPERATURE_DETECT dctd)
            {
                this.nDetectMode = dctd.nDetectMode;
                this.fNormalMinimum = dctd.fNormalMinimum;
                this.fNormalMaximum = dctd.fNormalMaximum;
                this.stNormalTips = new fr_STU_TEMPERATURE_DETECT_TIPS(dctd.stNormalTips);
                this.stAbnormalTips = new fr_STU_TEMPERATURE_DETECT_TIPS(dctd.stAbnormalTips);
                this.fCorrection = dctd.fCorrection;
                this.uMinPixel = dctd.uMinPixel;
                this.bEnable = dctd.bEnable;
            }
        }
    }
}
