/*
 * Wraps one device session of a native network SDK. The constructor initialises the SDK with a
 * disconnect callback, properties hold connection and playback state, and the finalizer calls
 * StopRealPlay on both play ports, then Logout, then Net_Exit. Callers queue pictures from four
 * sources (real-time, cloud, offline and ID card) with the Add…Param methods. A background worker
 * per source drains its list under that list's own lock and writes each picture to a timestamped
 * JPEG in a directory taken from the shared PARAMS object; the real-time, cloud and offline
 * workers then update the recent-cutout lists or background images in PARAMS and call UI
 * callbacks. Each Start method first calls its Stop method, which clears the queue, drops the run
 * flag, waits 100 ms and aborts the thread if it has not stopped. SDK disconnect and reconnect
 * events go to UI handlers, or to a message box when no handler is set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using sdk.cs.netmanager;
using System.Windows.Forms;
using sdk.cs.playmanager;

namespace facet {
    public partial class NetHandle {
        #region handle functions 
        public const int MAX_LOG_AMOUNT = 64;

        /// <summary>
        /// Shared state for the whole class. Every image list, output directory, background image
        /// and UI callback used below is read through this object.
        /// </summary>
        PARAMS m_Params;
        /// <summary>
        /// m_Params is assigned before anything else, because every later member reaches its lists,
        /// directories and callbacks through it.
        /// </summary>
        public NetHandle(Form mainWindow, PARAMS prm) {
            m_Params = prm;
            this.InitCallBack();
            // The delegate field is passed to native code. Keeping it in a field stops the garbage
            // collector from collecting it while the SDK may still call it.
            NetClient.Net_Init(_disconnectCallBack, IntPtr.Zero);
        }

        /// <summary>
        /// The finalizer runs on the finalizer thread at an undetermined time. It stops both play
        /// ports, logs out, and then calls Net_Exit last, after every other SDK call.
        /// </summary>
        ~NetHandle() {
            // Both play ports are passed by ref, so StopRealPlay can update the fields themselves.
            // This is also why playPort_realplay and ptzPlayPort are fields rather than
            // properties.
            StopRealPlay(ref this.playPort_realplay);
            StopRealPlay(ref ptzPlayPort);
            Logout();
            NetClient.Net_Exit();
        }

        /// <summary>
        /// The setter is private, so outside code can read the current search handle but only this
        /// class can change it.
        /// </summary>
        public uint FindFileHandle {
            get { return findfileHandle; }
            private set { findfileHandle = value; }
        }
        #endregion

        #region private data members 
        /*
         * Connect device parameters
         */

        private string ip = null;
        /// <summary>
        /// Default device port, used until Port is set.
        /// </summary>
        private Int32 port = 27778;
        /// <summary>
        /// Together with ip and port, these stay null until the caller sets UserName and Password.
        /// </summary>
        private String username = null;
        private String password = null;
        private Int32 errorCode;
        /// <summary>
        /// Exposed through LoginID with a public setter, so the login handle can also be set from
        /// outside the class.
        /// </summary>
        private UInt32 loginID;

        /// <summary>
        /// play window paramters
        /// </summary>
        private IntPtr playHwnd = IntPtr.Zero;          // real play hwnd
        /// <summary>
        /// Each playback mode has its own window handle, so real play, net playback and local
        /// playback can draw to different controls at the same time.
        /// </summary>
        private IntPtr netPlaybackHwnd = IntPtr.Zero;   // net play back
        private IntPtr localPlaybackHwnd = IntPtr.Zero; // local play back

        /// <summary>
        /// real play
        /// </summary>
        private UInt32 realplayID;
        /// <summary>
        /// The PTZ preview has its own play ID, separate from the main real-play ID.
        /// </summary>
        private UInt32 ptzRealplayID;                  //real play of the PTZ preview
        /// <summary>
        /// Public so it can be passed by ref to StopRealPlay. The PlayPort property reads and
        /// writes this same field.
        /// </summary>
        public Int32 playPort_realplay;
        private Int32 playPort_localplayback;          //play port for local
        /// <summary>
        /// Public for the same by-ref use in the finalizer. The PTZ preview's port is kept apart
        /// from the main real-play port.
        /// </summary>
        public Int32 ptzPlayPort;
		/// <summary>
		/// Each of these lists is a producer–consumer queue. Callers add through the Add…Param
		/// methods, and a worker removes from the front. Each list object is also its own lock and
		/// the target of Monitor.Wait, so adding, clearing and draining a list never overlap.
		/// </summary>
		private List<CL_PARAMS> clParamsList         = new List<CL_PARAMS>();
		private List<RL_PARAMS> rlParamsList         = new List<RL_PARAMS>();
		/// <summary>
		/// Holds RL_PARAMS items like rlParamsList, but in a separate queue that
		/// AddRecRealloadPicShowParam fills and ClearRecRealloadShowParam empties.
		/// </summary>
		private List<RL_PARAMS> recParamsList        = new List<RL_PARAMS>();
        private List<IDCardParam> idCardParamList    = new List<IDCardParam>();
        private List<OL_PARAMS> olParamsList         = new List<OL_PARAMS>();

        /// <summary>
        /// Read from outside only through the IsRecord property, which has no setter.
        /// </summary>
        private bool isRecord = false;

        // idcard load dest
        public UInt32 idCardLoadID = 0;
        

        /// <summary>
        /// play back
        /// </summary>
		private List<STU_T_FILE> queryFileList = new List<STU_T_FILE>();
        /// <summary>
        /// Backing field of FindFileHandle. Outside code cannot assign it, because the property
        /// setter is private.
        /// </summary>
        private UInt32 findfileHandle;
        private STU_T_FILE recordFile;
        private bool isRecordFileOk;

        /// <summary>
        /// Exposed read-only through NetplaybackHandle.
        /// </summary>
        private UInt32 netplaybackHandle;
        private float netplayback_pos;
        /// <summary>
        /// Run flags for the four picture workers. A worker checks its flag only between drains, so
        /// a Stop call takes effect after the current drain ends or the 20 ms wait runs out.
        /// </summary>
        private bool is_cloud_realload_showpic_thread_run;
        private bool is_realload_showpic_thread_run;
        private bool is_idcard_load_showpic_thread_run;
        private bool is_offlineload_showpic_thread_run;
        /// <summary>
        /// Worker references. Each Stop method sets its reference to null whether or not Abort ran,
        /// so a later Start always creates a new thread.
        /// </summary>
        private Thread cloud_realload_showpic_thread;
        private Thread realload_showpic_thread;
        private Thread idCardload_showpic_thread;
        private Thread offlineload_showpic_thread;
        public uint realLoadID;  //for Net_RealLoadPicture downloadNo
        public uint recv_net_pic_stream_handle_bycloud;  // for Net_RecvNetPicStream_byCloud
        public uint offlineLoadID;  // for Net_OfflineLoadPicture downloadNo
        public uint exportHandle;
        public uint importHandle;


        IntPtr ptrNetPicParam = IntPtr.Zero;

        /// <summary>
        /// Read-only outside the class, because there is no setter.
        /// </summary>
        public UInt32 NetplaybackHandle { get { return netplaybackHandle; } }
        

        /// <summary>
        /// download recorded file to local
        /// </summary>
        private Int64 downloadHandle;

        /// <summary>
        /// speed for net playback
        /// </summary>
        private float fSpeed = 1.0f;


        /// <summary>
        /// query log 
        /// </summary>
        IntPtr logsrch_outBuffer    = IntPtr.Zero;
        /// <summary>
        /// Together with logsrch_outBuffer, this starts as IntPtr.Zero, so no unmanaged memory is
        /// held until a log search assigns these pointers.
        /// </summary>
        IntPtr logsrch_bytesReturned = IntPtr.Zero;

        /// <summary>
        /// Delegates are stored in fields so they stay reachable for as long as this NetHandle
        /// does, which matters for any delegate handed to native code.
        /// </summary>
        fDisConnectCallBack     _disconnectCallBack;
        fReConnectedCallBack    _reconnectCallBack;
        fRealplayDataCallBack   _realDataCallBack;
        fRealplayDataCallBack   _realDataCallBackPtz;
        fTalkBackDataCallBack   _realAudioCallBack;
        fNetPicStreamCallBackCV1 _netPicStreamCallBackCV1;
        fAnalyzeDataCallBack     _real_analyzeDataCallBack;
        fAnalyzeDataCallBack _offline_analyzeDataCallBack;
        fAnalyzeDataCallBack _fb_idcard_analyzaDataCallBack;
        fLoadPosCallBack _netPlaybackPosCallBack;
        fDataCallBack _netPlaybackDataCallBack;
        fLoadPosCallBack _exportcfg_loadpos_callback;
        fLoadPosCallBack _importcfg_loadpos_callback;
        fFileEndCallBack _fileEndCallback;
        fMultiFileDownLoadPosCallBack _multiFileDownLoadPosCallBack;
        fAlarmInfoCallBack _alarmInfoCallBack;
        #endregion

        #region public properties 
        /// <summary>
        /// Plain pass-through properties for the connection parameters. No value is checked when it
        /// is set.
        /// </summary>
        public string IP { get { return this.ip; } set { this.ip = value; } }
        public Int32 Port { get { return this.port; } set { this.port = value; } }
        public String UserName { get { return this.username; } set { this.username = value; } }
        public String Password { get { return this.password; } set { this.password = value; } }
        public IntPtr PlayHwnd { get { return this.playHwnd; } set { playHwnd = value; } }
        /// <summary>
        /// An auto-property with no backing field here, unlike PlayHwnd, which wraps playHwnd.
        /// </summary>
        public IntPtr PtzPlayHwnd { get; set; }
        public IntPtr NetPlaybackHwnd { get { return this.netPlaybackHwnd; } set { netPlaybackHwnd = value; } }
        public IntPtr LocalPlaybackHwnd { get { return this.localPlaybackHwnd; } set { localPlaybackHwnd = value; } }

        public UInt32 LoginID { get { return this.loginID; } set { this.loginID = value; } }
        public UInt32 RealPlayID { get { return this.realplayID; } set { realplayID = value; } }
        public Int32 PlayPort { get { return this.playPort_realplay; } set { playPort_realplay = value; } }
        /// <summary>
        /// Only this class can assign the talk-back ID. It stays 0 until it is set.
        /// </summary>
        public UInt32 TalkBackID { get; private set; }

        public bool IsRecord { get { return this.isRecord; } }
		/// <summary>
		/// Returns the live list itself, so callers see later changes and can modify it directly.
		/// </summary>
		public List<STU_T_FILE> QueryFiles { get { return this.queryFileList; } }
        public STU_T_FILE RecordFile { get { return this.recordFile; } }

        /// <summary>
        /// A public field with no synchronisation. Its value is whatever was last written to it.
        /// </summary>
        public float dowloadMultiFilePos;
        #endregion

        #region face image operation 
        /// <summary>
        /// Keeps at most six cutout paths with the newest at index 0. Example: with 6 entries,
        /// index 5 (the oldest) is removed, then the new path is inserted at 0. The count never
        /// exceeds 6 as long as only this method adds to the list.
        /// </summary>
        public void AddFaceImageFile(String file) {
            // This lock is shared with GetFaceImages, so a reader never sees the list between the
            // RemoveAt and the Insert below.
            lock (m_Params.face_images) {
                if (PARAMS.MAX_LOAD_IMAGE_COUNT == m_Params.face_images.Count) {
                    // The oldest entry is removed only when the count equals the limit exactly.
                    // Index 5 is used, so this assumes the limit is six.
                    m_Params.face_images.RemoveAt(5);
                }
                m_Params.face_images.Insert(0, file);
            }
        }

        /// <summary>
        /// Loads every cutout path in face_images into a new list of images, newest first, in the
        /// list's order. The list stays locked while the files load, so AddFaceImageFile waits
        /// meanwhile.
        /// </summary>
        public System.Collections.Generic.List<System.Drawing.Image> GetFaceImages() {
            System.Collections.Generic.List<System.Drawing.Image> listImage = new System.Collections.Generic.List<System.Drawing.Image>();
            lock (m_Params.face_images) {
                // If a listed file cannot be read, File.ReadAllBytes throws out of this method and
                // the caller gets no list at all.
                for (int i = 0; i < m_Params.face_images.Count; i++) {
                    // Reading through a MemoryStream means the file is not locked afterwards.
                    // Image.FromStream needs its stream open for the image's lifetime, so a copy
                    // is made before the stream is disposed. The caller owns the returned images.
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(m_Params.face_images[i]))) {
                        System.Drawing.Image image = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(ms));
                        listImage.Add(image);
                    }
                }
            }
            return listImage;
        }

        /// <summary>
        /// Passes the event straight on to the UI. When no handler is registered, nothing happens
        /// and the saved file is simply left on disk.
        /// </summary>
        public void ShowOfflineLoadFaceImage(EM_EVENT_SP_TYPE type, string filename, OL_PARAMS olp) {
            if (null != m_Params.sl_ShowOfflineLoadFaceImageCb) {
                m_Params.sl_ShowOfflineLoadFaceImageCb(type, filename, olp);
            }
        }

        public void ShowCloudRealLoadBackgroundImage(EM_EVENT_SP_TYPE type, String path) {
            // The lock is taken on the object currently in cloud_bk_image and the field is then
            // replaced. A later caller therefore locks a different object than an earlier one.
            lock (m_Params.cloud_bk_image) {
                // The whole file is read into memory first, so the JPEG the worker has just closed
                // is not held open while the image is decoded.
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(path))) {
                    System.Drawing.Image image = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(ms));
                    m_Params.cloud_bk_image = image;
                    // The callback runs while the lock is still held and receives only the path.
                    // The decoded image is available to the handler through
                    // m_Params.cloud_bk_image.
                    if (null != m_Params.sl_ShowCloudRealLoadBackgroundImageCb) {
                        m_Params.sl_ShowCloudRealLoadBackgroundImageCb(type, path);
                    }
                }
            }
        }

        public void ShowCloudRealLoadFaceImage(EM_EVENT_SP_TYPE type, string filename, CL_PARAMS clp) {
            // Holding the cloud list lock serialises this callback with AddFaceImageFileCloud and
            // GetCloudRealLoadFaceImage, so the handler runs only when neither of them is touching
            // the list.
            lock (m_Params.face_images_cloud) {
                // Cutouts from the cloud stream are passed to the background-image callback. The
                // cloud cutout list itself is filled by AddFaceImageFileCloud.
                if (null != m_Params.sl_ShowCloudRealLoadBackgroundImageCb) {
                    m_Params.sl_ShowCloudRealLoadBackgroundImageCb(type, filename);
                }
            }
        }

        /// <summary>
        /// Applies the same newest-first, at-most-six rule as AddFaceImageFile to the offline
        /// cutout list.
        /// </summary>
        public void AddFaceImageFileOffline(String file) {
            lock (m_Params.face_images_offline) {
                if (PARAMS.MAX_LOAD_IMAGE_COUNT == m_Params.face_images_offline.Count) {
                    m_Params.face_images_offline.RemoveAt(5);
                }
                m_Params.face_images_offline.Insert(0, file);
            }
        }


        /// <summary>
        /// Decodes the saved whole picture and makes it the current real-time background before
        /// telling the UI. A handler therefore already finds the new image in
        /// m_Params.realLoad_bk_image.
        /// </summary>
        public void ShowRealLoadBackgroundImage(EM_EVENT_SP_TYPE type, String path) {
            lock (m_Params.realLoad_bk_image) {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(path))) {
                    System.Drawing.Image image = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(ms));
                    m_Params.realLoad_bk_image = image;
                    if (null != m_Params.sl_ShowRealLoadBackgroundImageCb) {
                        m_Params.sl_ShowRealLoadBackgroundImageCb(type, path);
                    }
                }
            }
        }

        /// <summary>
        /// Same as the real-time version, but it updates offline_bk_image and calls the offline
        /// background callback.
        /// </summary>
        public void ShowOfflineLoadBackgroundImage(EM_EVENT_SP_TYPE type, String path) {
            lock (m_Params.offline_bk_image) {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(path))) {
                    System.Drawing.Image image = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(ms));
                    m_Params.offline_bk_image = image;
                    if (null != m_Params.sl_ShowOfflineLoadBackgroundImageCb) {
                        m_Params.sl_ShowOfflineLoadBackgroundImageCb(type, path);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the same lock the worker holds while draining, so this call blocks until the
        /// current drain ends. Since nothing pulses the list, the worker picks up the new item on
        /// its next 20 ms wake-up.
        /// </summary>
        public void AddRealLoadPicShowParam(RL_PARAMS param) {
            lock (this.rlParamsList) {
                this.rlParamsList.Add(param);
            }
        }

        /// <summary>
        /// Applies the same newest-first, at-most-six rule to the cloud cutout list that
        /// GetCloudRealLoadFaceImage reads.
        /// </summary>
        public void AddFaceImageFileCloud(String file) {
            lock (m_Params.face_images_cloud) {
                if (PARAMS.MAX_LOAD_IMAGE_COUNT == m_Params.face_images_cloud.Count) {
                    m_Params.face_images_cloud.RemoveAt(5);
                }
                m_Params.face_images_cloud.Insert(0, file);
            }
        }

        /// <summary>
        /// Unlike the overload that takes a type, this one only replaces cloud_bk_image and calls
        /// no UI callback.
        /// </summary>
        public void ShowCloudRealLoadBackgroundImage(String path) {
            lock (m_Params.cloud_bk_image) {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(path))) {
                    System.Drawing.Image image = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(ms));
                    m_Params.cloud_bk_image = image;
                }
            }
        }

        /// <summary>
        /// Loads the cloud cutouts, newest first. For example, with Capacity 8 and Count 3, the
        /// loop runs 8 times and loads only indices 0 to 2.
        /// </summary>
        public System.Collections.Generic.List<System.Drawing.Image> GetCloudRealLoadFaceImage() {
            System.Collections.Generic.List<System.Drawing.Image> listImage = new System.Collections.Generic.List<System.Drawing.Image>();
            lock (m_Params.face_images_cloud) {
                // Capacity may exceed Count, so the index is also checked against Count before
                // use. Only existing entries are loaded.
                for (int i = 0; i < m_Params.face_images_cloud.Capacity; i++) {
                    if (i < m_Params.face_images_cloud.Count) {
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(m_Params.face_images_cloud[i]))) {
                            System.Drawing.Image image = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(ms));
                            listImage.Add(image);
                        }
                    }
                }
            }
            return listImage;
        }

        /// <summary>
        /// Offline worker loop. It waits for queued pictures, saves each one as a JPEG under
        /// offlineLoadPicDir, and then either shows it as the background or adds it as a cutout,
        /// depending on its type.
        /// </summary>
        private void OfflineloadPicShowThreadFunc() {
            while (true == this.is_offlineload_showpic_thread_run) {
                lock (this.olParamsList) {
                    if (0 == this.olParamsList.Count) {
                        // Monitor.Wait releases the list lock for up to 20 ms so producers can
                        // add. When it returns, continue re-checks the run flag before looking at
                        // the list again.
                        System.Threading.Monitor.Wait(this.olParamsList, 20);
                        continue;
                    }
                    int count = 0;
                    // The whole queue is drained under one lock, so producers wait until every
                    // queued picture has been written to disk and shown.
                    while (0 < (count = this.olParamsList.Count)) {
                        // The first item is read but not removed, so it stays in the list until
                        // the Remove below, even while it is being processed.
                        OL_PARAMS param = this.olParamsList[0];
                        // An item with a null buffer is still removed below, so it is dropped
                        // rather than retried.
                        if (null != param.buffer) {
                            String file = "";
                            // Type codes 0x1000/0x1002/0x4001 are whole pictures shown as the
                            // background, and 0x1001/0x1003/0x4002 are cutouts added to the
                            // recent-face list. Any other type is removed without being saved.
                            if (param.type == EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_WHOLE) {
                                // The name uses a timestamp down to the millisecond. Two pictures
                                // of the same type handled in the same millisecond get the same
                                // name, and File.Create overwrites the first one.
                                file = string.Format("{0}\\FaceSnapWhole_{1}.jpg",
                                    m_Params.offlineLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                // param.size, not buffer.Length, decides how many bytes are
                                // written. If size exceeds the buffer length, Write throws and the
                                // thread stops, leaving the queue undrained.
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                // The stream is closed before the file is shown, because the
                                // display step reads the file back from disk and needs all bytes
                                // written.
                                os.Close();
                                ShowOfflineLoadBackgroundImage(param.type, file);

                            }
                            else if (param.type == EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_PART) {
                                file = string.Format("{0}\\FaceSnapCutout_{1}.jpg",
                                    m_Params.offlineLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                // The path goes into the offline recent list before the UI
                                // callback, so the list already contains it when the handler runs.
                                AddFaceImageFileOffline(file);
                                ShowOfflineLoadFaceImage(param.type, file, param);
                            }
                            else if (param.type == EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_WHOLE) {
                                file = string.Format("{0}\\FaceRecgWhole_{1}.jpg",
                                    m_Params.offlineLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                ShowOfflineLoadBackgroundImage(param.type, file);
                            }
                            else if (param.type == EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_PART) {
                                file = string.Format("{0}\\FaceRecgCutout_{1}.jpg",
                                    m_Params.offlineLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                AddFaceImageFileOffline(file);
                                ShowOfflineLoadFaceImage(param.type, file, param);
                            }
                            else if (param.type == EM_EVENT_SP_TYPE.EVENT_TRAFFIC_PASS) {
                                file = string.Format("{0}\\TrafficPassWhole_{1}.jpg",
                                    m_Params.offlineLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                ShowOfflineLoadBackgroundImage(param.type, file);
                            }
                            else if (param.type == EM_EVENT_SP_TYPE.EVENT_TRAFFIC_PASS_PART) {
                                file = string.Format("{0}\\TrafficPassCutout_{1}.jpg",
                                    m_Params.offlineLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                AddFaceImageFileOffline(file);
                                ShowOfflineLoadFaceImage(param.type, file, param);
                            }
                        }
                        // Remove drops the first equal element. Since index 0 was read above, this
                        // acts as a dequeue and guarantees the loop makes progress.
                        this.olParamsList.Remove(param);
                    }
                }
            }
        }

        /// <summary>
        /// Cloud worker loop. Like the offline worker it drains clParamsList under its lock, but
        /// files go to cloudRealLoadPicDir with a Cloud prefix. There are no traffic branches, and
        /// it has one extra branch.
        /// </summary>
        private void CloudRealloadPicShowThreadFunc()
        {
            while (true == this.is_cloud_realload_showpic_thread_run)
            {
                lock (this.clParamsList)
                {
                    if (0 == this.clParamsList.Count)
                    {
                        System.Threading.Monitor.Wait(this.clParamsList, 20);
                        continue;
                    }
                    int count = 0;
                    while (0 < (count = this.clParamsList.Count))
                    {
                        CL_PARAMS param = this.clParamsList[0];
                        if (null != param.buffer)
                        {
                            String file = "";
                            if (param.type == EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_WHOLE)
                            {
                                file = string.Format("{0}\\CloudFaceSnapWhole_{1}.jpg",
                                    m_Params.cloudRealLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                // Uses the ShowCloudRealLoadBackgroundImage overload that takes a
                                // type, so the UI callback is also called.
                                ShowCloudRealLoadBackgroundImage(param.type, file);
                                
                            }
                            else if (param.type == EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_PART)
                            {
                                file = string.Format("{0}\\CloudFaceSnapCutout_{1}.jpg",
                                    m_Params.cloudRealLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                AddFaceImageFileCloud(file);
                                // Receives the cutout path after AddFaceImageFileCloud has put it
                                // at the front of the cloud list.
                                ShowCloudRealLoadFaceImage(param.type, file, param);
                            }
                            else if (param.type == EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_WHOLE)
                            {
                               file = string.Format("{0}\\CloudFaceRecongnizeWhole_{1}.jpg",
                                    m_Params.cloudRealLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                ShowCloudRealLoadBackgroundImage(param.type, file);
                            }
                            else if (param.type == EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_PART)
                            {
                                file = string.Format("{0}\\CloudFaceRecongnizeCutout_{1}.jpg",
                                    m_Params.cloudRealLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                AddFaceImageFileCloud(file);
                                ShowCloudRealLoadFaceImage(param.type, file, param);
                            }
                            else if((int)param.type == 0x10)
                            {
                                // Items of this type are written to disk only. No image list is
                                // updated and no UI callback is called for them.
                                file = string.Format("{0}\\CloudFaceManualSnap_{1}.jpg",
                                    m_Params.cloudRealLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                            }
                        }
                        // Items are removed only after they are handled, so the Clear call in
                        // StopShowCloudRealLoadPicThread cannot lose an item midway while this
                        // lock is held.
                        this.clParamsList.Remove(param);
                    }
                }
            }
        }

        /// <summary>
        /// ID card worker loop. For each queued item it writes the snapshot bytes and, when
        /// present, the decoded card photo to files under idCardRealloadDir. No image list or UI
        /// callback is involved.
        /// </summary>
        private void IDCardLoadThreadFunc() {
            while(this.is_idcard_load_showpic_thread_run) {
                lock (this.idCardParamList) {
                    // An empty queue is polled every 20 ms rather than signalled, so a new item
                    // waits up to that long before it is handled.
                    if (0 == this.idCardParamList.Count) {
                        System.Threading.Monitor.Wait(this.idCardParamList, 20);
                        continue;
                    }
                    // Like the other picture queues, this one is drained under its lock, so adding
                    // and clearing wait until the worker is done with the queued items.
                    while (0 < this.idCardParamList.Count) {
                        IDCardParam param = this.idCardParamList[0];
                        if (null != param.buffer) {
                            // The person's name becomes part of both file names, so characters
                            // that Windows forbids are replaced first.
                            String namePart = ToFileNamePart(param.file_name);
                            // These names use a stamp down to the second, not the millisecond. The
                            // two DateTime.Now calls are separate, so the snapshot and card names
                            // can get different stamps if a second boundary falls between them.
                            String file = (String.Format("{0}\\{1}_snap_{2}.jpg",
                                m_Params.idCardRealloadDir, DateTime.Now.ToString("yyyyMMddHHmmss"), namePart));
                            String fileCard = (String.Format("{0}\\{1}_idcard_{2}.jpg",
                                m_Params.idCardRealloadDir, DateTime.Now.ToString("yyyyMMddHHmmss"), namePart));

                            /**
                             * person info 
                             */
                            String personInfo = String.Format(
                                 "姓名: {0}\r\n身份证: {1}\r\n性别: {2}\r\n家庭住址: {3}",
                                 param.name,
                                 param.code, param.sex, param.addr
                            );

                            /**
                             *  file snap and thumb 
                             */
                            try {
                                // A failed snapshot write only sets file to null. Processing goes
                                // on to the card image, and the item is still removed below.
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                            }
                            catch {
                                file = null;
                            }

                            /**
                             * id card image 
                             */
                            if (null != param.personPic && 0 < param.personPicSize) {
                                try {
                                    //BASE64解密
                                    byte[] outputb = Convert.FromBase64String(System.Text.Encoding.Default.GetString(param.personPic));
                                    if (null != outputb) {
                                        System.IO.FileStream os = System.IO.File.Create(fileCard);
                                        os.Write(outputb, 0, outputb.Length);
                                        os.Close();
                                    }
                                }
                                catch {
                                    fileCard = null;
                                }
                            }
                        }
                        // Removal happens whether or not the buffer was null or a write failed, so
                        // each item is handled once and never retried.
                        this.idCardParamList.Remove(param);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces every character that Windows forbids in file names with '_'. For example,
        /// "a/b:c" becomes "a_b_c". A null name gives an empty part.
        /// </summary>
        private static string ToFileNamePart(object name) {
            string text = Convert.ToString(name) ?? String.Empty;
            char[] invalid = System.IO.Path.GetInvalidFileNameChars();
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text) {
                // Each character is checked against the invalid set by a linear search. A valid
                // character is copied unchanged, and an invalid one is replaced by a single '_',
                // so the length stays the same.
                sb.Append(Array.IndexOf(invalid, c) >= 0 ? '_' : c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Real-time worker loop. It has the same structure as the offline worker, but files go to
        /// realLoadPicDir, cutouts feed the face_images list that GetFaceImages reads, and wholes
        /// become realLoad_bk_image.
        /// </summary>
        private void RealloadPicShowThreadFunc() {
            while (true == this.is_realload_showpic_thread_run) {
                lock (this.rlParamsList) {
                    if (0 == this.rlParamsList.Count) {
                        System.Threading.Monitor.Wait(this.rlParamsList, 20);
                        continue;
                    }
                    int count = 0;
                    while (0 < (count = this.rlParamsList.Count)) {
                        RL_PARAMS param = this.rlParamsList[0];
                        if (null != param.buffer) {
                            String file = "";
                            if (param.type == EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_WHOLE) {
                                file = string.Format("{0}\\FaceSnapWhole_{1}.jpg",
                                    m_Params.realLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                ShowRealLoadBackgroundImage(param.type, file);

                            }
                            else if (param.type == EM_EVENT_SP_TYPE.EVENT_FACE_SNAP_PART) {
                                file = string.Format("{0}\\FaceSnapCutout_{1}.jpg",
                                    m_Params.realLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                // The cutout is added to face_images before the UI is told, so a
                                // handler that calls GetFaceImages already sees the new picture
                                // first.
                                AddFaceImageFile(file);
                                ShowRealLoadFaceImage(param.type, file, param);
                            }
                            else if (param.type == EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_WHOLE) {
                                file = string.Format("{0}\\FaceRecgWhole_{1}.jpg",
                                    m_Params.realLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                ShowRealLoadBackgroundImage(param.type, file);
                            }
                            else if (param.type == EM_EVENT_SP_TYPE.EVENT_FACE_RECOGNIZE_PART) {
                                file = string.Format("{0}\\FaceRecgCutout_{1}.jpg",
                                    m_Params.realLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                AddFaceImageFile(file);
                                ShowRealLoadFaceImage(param.type, file, param);
                            }
                            else if (param.type == EM_EVENT_SP_TYPE.EVENT_TRAFFIC_PASS) {
                                file = string.Format("{0}\\TrafficPassWhole_{1}.jpg",
                                    m_Params.realLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                ShowRealLoadBackgroundImage(param.type, file);
                            }
                            else if (param.type == EM_EVENT_SP_TYPE.EVENT_TRAFFIC_PASS_PART) {
                                file = string.Format("{0}\\TrafficPassCutout_{1}.jpg",
                                    m_Params.realLoadPicDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                                System.IO.FileStream os = System.IO.File.Create(file, param.size);
                                os.Write(param.buffer, 0, param.size);
                                os.Close();
                                AddFaceImageFile(file);
                                ShowRealLoadFaceImage(param.type, file, param);
                            }
                        }
                        // Removing after processing keeps the item at index 0 during the work, so
                        // a concurrent Clear cannot run until this drain has finished.
                        this.rlParamsList.Remove(param);
                    }
                }
            }
        }

        /// <summary>
        /// Queues onto recParamsList under its own lock. This uses a separate queue from
        /// rlParamsList, even though both hold RL_PARAMS.
        /// </summary>
        public void AddRecRealloadPicShowParam(RL_PARAMS param) {
            lock (this.recParamsList) {
                this.recParamsList.Add(param);
            }
        }

        public void AddCloudRealLoadPicShowParam(CL_PARAMS param) {
            lock (this.clParamsList) {
                this.clParamsList.Add(param);
            }
        }

        public void AddOfflineLoadPicShowParam(OL_PARAMS param) {
            lock (this.olParamsList) {
                this.olParamsList.Add(param);
            }
        }


        public void AddIDCardLoadPicShowParam(IDCardParam param) {
            lock (this.idCardParamList) {
                this.idCardParamList.Add(param);
            }
        }

        /// <summary>
        /// Like every Clear method here, this waits for the list lock. If a worker is in the middle
        /// of a drain, the clear runs only after the worker has emptied the list.
        /// </summary>
        public void ClearIDCardLoadPicShowParam() {
            lock (this.idCardParamList) {
                this.idCardParamList.Clear();
            }
        }

        public void ClearRecRealloadShowParam() {
            lock (this.recParamsList) {
                this.recParamsList.Clear();
            }
        }

        /// <summary>
        /// Empties the real-time queue. StopShowRealLoadPicThread calls this before it drops the
        /// run flag.
        /// </summary>
        public void ClearRealLoadPicShowParam() {
            lock (this.rlParamsList) {
                this.rlParamsList.Clear();
            }
        }

        public void ClearOfflineLoadPicShowParam() {
            lock (this.olParamsList) {
                this.olParamsList.Clear();
            }
        }

        public void ClearCloudRealLoadPicShowParam()
        {
            lock (this.clParamsList)
            {
                this.clParamsList.Clear();
            }
        }

        

        // Threads for olDeal
        private void StartShowOfflineLoadPicThread() {
            // Stopping first ensures only one worker drains this queue, and clears any pictures
            // still pending from the previous run.
            StopShowOfflineLoadPicThread();
            // The flag is set before the thread starts, so the worker's first loop check passes.
            // Because Start begins with Stop, each start takes at least 100 ms.
            is_offlineload_showpic_thread_run = true;
            offlineload_showpic_thread = new System.Threading.Thread(OfflineloadPicShowThreadFunc);
            // This is a background thread, so it does not keep the process alive at exit.
            offlineload_showpic_thread.IsBackground = true;
            offlineload_showpic_thread.Start();
        }

        private void StopShowOfflineLoadPicThread() {
            // The queue is cleared before the run flag is dropped, so items already queued are
            // discarded rather than processed.
            ClearOfflineLoadPicShowParam();
            is_offlineload_showpic_thread_run = false;
            // This gives the worker 100 ms to see the cleared flag and exit by itself before Abort
            // is used as a fallback.
            System.Threading.Thread.Sleep(100);
            try {
                // Abort is skipped for a thread that has already stopped. Any exception from Abort
                // is swallowed, and the reference is always dropped.
                if (null != offlineload_showpic_thread && System.Threading.ThreadState.Stopped != offlineload_showpic_thread.ThreadState) {
                    // Abort is attempted for a worker that has not stopped, including one blocked
                    // in Monitor.Wait. Any exception it raises is caught below, and the worker can
                    // still exit through the cleared flag.
                    offlineload_showpic_thread.Abort();
                }
            }
            catch {

            }
            finally {
                offlineload_showpic_thread = null;
            }
        }

        // Threads for cutOutFaceImgThread
		private bool StartShowCloudRealLoadPicThread()
		{
			// Resets any earlier cloud worker and its queue before starting a new one. The method
			// returns true in every case, so its result carries no success information.
			StopShowCloudRealLoadPicThread();
			is_cloud_realload_showpic_thread_run = true;
			cloud_realload_showpic_thread = new System.Threading.Thread(CloudRealloadPicShowThreadFunc);
			cloud_realload_showpic_thread.IsBackground = true;
            cloud_realload_showpic_thread.Start();

            return true;
		}

        private void StopShowCloudRealLoadPicThread()
        {
            // Pending cloud items are dropped first, under the list lock, so the new worker starts
            // with an empty queue.
            ClearCloudRealLoadPicShowParam();
            is_cloud_realload_showpic_thread_run = false;
            System.Threading.Thread.Sleep(100);
            try
            {
                if (null != cloud_realload_showpic_thread && System.Threading.ThreadState.Stopped != cloud_realload_showpic_thread.ThreadState)
                {
                    // Same fallback as for the other workers. The reference is cleared in finally
                    // whether or not Abort succeeded.
                    cloud_realload_showpic_thread.Abort();
                }
            }
            catch
            {

            }
            finally
            {
                cloud_realload_showpic_thread = null;
            }
        }

        // Threads for idcardDeal
        private void StartShowIDCardLoadPicThread() {
            // Stops and clears any earlier ID card worker first, so only one thread ever drains
            // idCardParamList.
            StopShowIDCardLoadPicThread();
            is_idcard_load_showpic_thread_run = true;
            idCardload_showpic_thread = new System.Threading.Thread(IDCardLoadThreadFunc);
            idCardload_showpic_thread.IsBackground = true;
            idCardload_showpic_thread.Start();
        }

        private void StopShowIDCardLoadPicThread() {
            // Queued ID card items are discarded rather than written to disk, because the queue is
            // cleared before the flag is dropped.
            ClearIDCardLoadPicShowParam();
            is_idcard_load_showpic_thread_run = false;
            System.Threading.Thread.Sleep(100);
            try {
                if (null != idCardload_showpic_thread && System.Threading.ThreadState.Stopped != idCardload_showpic_thread.ThreadState) {
                    idCardload_showpic_thread.Abort();
                }
            }
            catch {

            }
            finally {
                idCardload_showpic_thread = null;
            }
        }
        
        // Threads for realloadDeal
        private void StartShowRealLoadPicThread() {
            // Replaces any running real-time worker. Pictures queued before this call are
            // discarded by the Stop call.
            StopShowRealLoadPicThread();
            is_realload_showpic_thread_run = true;
            realload_showpic_thread = new System.Threading.Thread(RealloadPicShowThreadFunc);
            realload_showpic_thread.IsBackground = true;
            realload_showpic_thread.Start();
        }

        private void StopShowRealLoadPicThread() {
            // Clearing under the list lock waits for any drain in progress. After that, the worker
            // sees the false flag on its next loop check.
            ClearRealLoadPicShowParam();
            is_realload_showpic_thread_run = false;
            System.Threading.Thread.Sleep(100);
            try {
                if (null != realload_showpic_thread && System.Threading.ThreadState.Stopped != realload_showpic_thread.ThreadState) {
                    realload_showpic_thread.Abort();
                }
            }
            catch {

            }
            finally {
                realload_showpic_thread = null;
            }
        }
        #endregion

        /// <summary>
        /// call back functions for callback events from sdk 
        /// </summary>
        #region callback functions 
        //Disconnect callback function
        public void DisConnectCallBack(UInt32 loginId, string ip, Int32 port, IntPtr user) {
            // A registered UI handler takes the notification. A message box is shown only when no
            // handler is set.
            if (null != m_Params.sl_fDisConnectCb) {
                // The handler receives only ip and port. The login ID reaches the user only
                // through the message-box fallback.
                m_Params.sl_fDisConnectCb(ip, port);
            }
            else {
                // With no handler registered, each disconnect opens a message box that shows the
                // login ID, IP and port.
                MessageBox.Show(String.Format("Device[{0}] disconnect, ip = {1}, port = {2}.", loginId, ip, port));
            }
        }

        //Net_Server restart after disconnect, reconnect callback function
        public void ReConnectCallBack(UInt32 loginId, string ip, Int32 port, IntPtr user) {
            if (null != m_Params.sl_fReConnectCb) {
                // Reconnect is routed to its own UI handler, separate from the disconnect handler,
                // so the UI can tell the two events apart.
                m_Params.sl_fReConnectCb(ip, port);
            }
            else {
                // The reconnect fallback shows the same "disconnect" text as the disconnect
                // handler.
                MessageBox.Show(String.Format("Device[{0}] disconnect, ip = {1}, port = {2}.", loginId, ip, port));
            }
        }
        #endregion
    }
}
