/*
 * Holds the data shapes this class passes around for captured images. They are a data-contract
 * reply, door access outcome codes, a settings-and-callbacks struct, per-event payload structs for
 * real-time, offline and cloud uploads and for ID cards, and callback types. PARAMS gathers
 * counters, directories, image lists and callbacks in one value, and its constructor puts the
 * empty lists in place. Several of these structs hold lists, arrays or delegates, so copying one
 * copies references. The copies therefore share the same lists and buffers.
 */
using System.Collections.Generic;
using sdk.cs.netmanager;
using System.Drawing;
using System.Runtime.Serialization;

namespace facet
{
    public partial class NetHandle
    {
        /// <summary>
        /// Data-contract reply that adds a session number and a params payload to the id and result
        /// fields.
        /// </summary>
        [DataContract]
        public class PersonsInfo
        {
            [DataMember(Name = "id")]
            public int id { get; set; }

            /// <summary>
            /// Maps the JSON key "params" onto the property param.
            /// </summary>
            [DataMember(Name = "params")]
            public _params param { get; set; }

            [DataMember(Name = "result")]
            public bool result { get; set; }

            [DataMember(Name = "session")]
            public int session { get; set; }
        }

        /// <summary>
        /// Explicit, non-contiguous codes, so a raw value that is not listed, such as 5, casts to
        /// an unnamed value rather than Unknown. Enum.IsDefined tells the two apart.
        /// FailAuthenticate (12) is declared last, but Enum.GetValues returns sorted values, so it
        /// comes before PassAlways (14).
        /// </summary>
        public enum DOOR_ACCESS
        {
            Unknown = 0,        /**< 未知类型 */
            Pass = 1,           /**< 通过 */
            FailOffHour = 2,    // TIme expired
            FailNoAuthority = 3, // 分配人员组        invalid
            FailOutOfTerm = 4,  // 永久/期限
            FailBlackList = 9,  //黑名单
            PassAlways = 14,    // 常开
            FailAlways = 15,    // 常闭
            FailStranger = 16,  // 陌生人
            FailFever = 20,     // 温度
            FailNoMask = 22,    // 口罩
            FailAuthenticate = 12, //检核Failed   验证错误 门卡不匹配
        } ;

        /// <summary>
        /// Being a struct that holds lists and delegates, an assignment copies only their
        /// references, so every copy adds to and reads the same lists.
        /// </summary>
        public struct PARAMS
        {
            /// 设备动态检测大图张数
            public int detectFullImageNum;
            /// 设备动态检测小图张数
            public int detectCutOutImageNum;
            /// 识别比对小图张数
            public int recognizeFullImageNum;
            /// 识别比对大图张数
            public int recognizeCutOutImageNum;
            /// 手动抓拍图片张数
            public int manualSnapImageNum;
            /// 总共图片张数
            public int totalImageNum;


            /// 传上来的照片的list
            public List<string> face_images;
            public List<string> face_images_offline;
            public List<string> face_images_cloud;
            /// 传上来的6张照片的list
            public const int MAX_LOAD_IMAGE_COUNT = 6;
            /// 下载到文件夹
            public string downloadDir;
            /// 实时上传的照片文件夹
            public string realLoadPicDir;
            /// 离线上传的照片文件夹
            public string offlineLoadPicDir;
            /// 身份证文件夹
            public string idCardRealloadDir;
            /// 云数据的照片文件夹
            public string cloudRealLoadPicDir;

            public string recordDir;
            public string pictureDir;
            /// 实时图片背景
            public Image realLoad_bk_image;
            /// 离线图片背景
            public Image offline_bk_image;
            /// 云图片背景
            public Image cloud_bk_image;
            /// 实时上传的参数
            public List<RL_PARAMS> rlParamsList;


            /// 设备断开连接回调函数
            public SL_fDisConnectCallBack sl_fDisConnectCb;
            /// 设备重新连接后回调函数
            public SL_fReConnectedCallBack sl_fReConnectCb;
            /// 实时上传回调函数
            public SL_fAlarmInfoCallBack sl_fAlarmInfoCb;
            /// <summary>
            /// Every callback starts null from the constructor, and invoking a null delegate throws
            /// NullReferenceException, so callers check each one before use.
            /// </summary>
            public SL_ShowRealLoadFaceImageCallBack sl_ShowRealLoadFaceImageCb;
            public SL_ShowOfflineLoadFaceImageCallBack sl_ShowOfflineLoadFaceImageCb;
            public SL_ShowCloudRealLoadFaceImageCallBack sl_ShowCloudRealLoadFaceImageCb;
            public SL_ShowRealLoadBackgroundImageCallBack sl_ShowRealLoadBackgroundImageCb;
            public SL_ShowOfflineLoadBackgroundImageCallBack sl_ShowOfflineLoadBackgroundImageCb;
            public SL_ShowCloudRealLoadBackgroundImageCallBack sl_ShowCloudRealLoadBackgroundImageCb;
            public SL_fRealplayDataCallBack sl_RealPlayDataCb;

            /// <summary>
            /// Whatever bool is passed, this gives zero counters, null paths, images and callbacks,
            /// and four new empty lists. default(PARAMS) instead leaves the lists null, so calling
            /// Add on them would throw.
            /// </summary>
            public PARAMS(bool f)
            {
                detectFullImageNum = 0;
                detectCutOutImageNum = 0;
                recognizeFullImageNum = 0;
                recognizeCutOutImageNum = 0;
                manualSnapImageNum = 0;
                totalImageNum = 0;
                pictureDir = null;
                recordDir = null;
                downloadDir = null;
                realLoadPicDir = null;
                offlineLoadPicDir = null;
                idCardRealloadDir = null;
                cloudRealLoadPicDir = null;
                face_images = new List<string>();
                face_images_offline = new List<string>();
                face_images_cloud = new List<string>();
                rlParamsList = new List<RL_PARAMS>();
                realLoad_bk_image = null;
                offline_bk_image = null;
                cloud_bk_image = null;

                sl_fDisConnectCb = null;
                sl_fReConnectCb = null;
                sl_fAlarmInfoCb = null;
                sl_ShowRealLoadFaceImageCb = null;
                sl_ShowOfflineLoadFaceImageCb = null;
                sl_ShowCloudRealLoadFaceImageCb = null;
                sl_ShowRealLoadBackgroundImageCb = null;
                sl_ShowOfflineLoadBackgroundImageCb = null;
                sl_ShowCloudRealLoadBackgroundImageCb = null;
                sl_RealPlayDataCb = null;

            }
        }

        /// <summary>
        /// Payload of one real-time upload event, the element type of rlParamsList. size is a
        /// separate field, and nothing here ties it to buffer.Length.
        /// </summary>
        public struct RL_PARAMS
        {
            public byte[] buffer;
            public int size;
            public EM_EVENT_SP_TYPE type;
            public STU_EVENT_FACE_SNAP_WHOLE faceSnapWhole;
            public STU_EVENT_FACE_SNAP_PART faceSnapPart;
            public STU_EVENT_FACE_RECOGNIZE_WHOLE faceRecognizeWhole;
            public STU_EVENT_FACE_RECOGNIZE_CUTOUT faceRecognizeCutout;
            public STU_EVENT_TRAFFIC_PASS trafficPass;
            public STU_EVENT_TRAFFIC_PASS_CUTOUT trafficPassCutout;
        }
        /// <summary>
        /// Has the same fields as RL_PARAMS but is a distinct type, so values only move between the
        /// two field by field. This is what the offline face-image callback receives.
        /// </summary>
        public struct OL_PARAMS
        {
            public byte[] buffer;
            public int size;
            public EM_EVENT_SP_TYPE type;
            public STU_EVENT_FACE_SNAP_WHOLE faceSnapWhole;
            public STU_EVENT_FACE_SNAP_PART faceSnapPart;
            public STU_EVENT_FACE_RECOGNIZE_WHOLE faceRecognizeWhole;
            public STU_EVENT_FACE_RECOGNIZE_CUTOUT faceRecognizeCutout;
            public STU_EVENT_TRAFFIC_PASS trafficPass;
            public STU_EVENT_TRAFFIC_PASS_CUTOUT trafficPassCutout;
        }

        /// <summary>
        /// Payload for the cloud face-image callback. Unlike the other two, it carries width,
        /// heigth and CV1 picture records in place of face and traffic event records.
        /// </summary>
        public struct CL_PARAMS
        {
            public byte[] buffer;
            public int size;
            public EM_EVENT_SP_TYPE type;
            public int width;
            public int heigth;
            public PicDataCV1 picDataCV1;
            public FacePicDataCV1 facePicDataCV1;
            public FaceRecgPicDataCV1 faceRecgPicDataCV1;
        }

        /// <summary>
        /// ID-card reading that holds a raw buffer and a separate person picture, each paired with
        /// its own size field, plus text fields and a file name.
        /// </summary>
        public struct IDCardParam
        {
            public byte[] buffer;
            public int size;
            public byte[] personPic;
            public int personPicSize;
            public string name;
            public string sex;
            public string addr;
            public string code;
            public string office;
            public string file_name;
        }

        /// <summary>
        /// The three background callback types share one signature but are distinct delegate types,
        /// so a delegate of one cannot be stored in another's field. The same method can still be
        /// bound to each.
        /// </summary>
        public delegate void SL_ShowRealLoadBackgroundImageCallBack(EM_EVENT_SP_TYPE type, string filename);

        public delegate void SL_ShowOfflineLoadBackgroundImageCallBack(EM_EVENT_SP_TYPE type, string filename);

        public delegate void SL_ShowCloudRealLoadBackgroundImageCallBack(EM_EVENT_SP_TYPE type, string filename);

        /// <summary>
        /// The payload is a struct, so it is copied into each call, but its buffer array is still
        /// shared with the caller.
        /// </summary>
        public delegate void SL_ShowOfflineLoadFaceImageCallBack(EM_EVENT_SP_TYPE type, string filename, OL_PARAMS olp);

        public delegate void SL_ShowCloudRealLoadFaceImageCallBack(EM_EVENT_SP_TYPE type, string filename, CL_PARAMS clp);



    }

}
