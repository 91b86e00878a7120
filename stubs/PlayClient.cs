// Stand-in for the video renderer library (PlayClient, the decoder and display that NetHandle
// feeds with live and recorded streams). It keeps the state of each play port it hands out:
// stream or file opened, playing, recording; it reports the stand-in camera's picture size for a
// playing stream, and draws nothing (so a file never reaches its end).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using sdk.cs.netmanager;

namespace sdk.cs.playmanager
{
    /// <summary>
    /// Keeps every play port in one dictionary, locked on each call, from PlayMS_GetFreePort (the
    /// lowest free number from 1) until PlayMS_CloseStream or PlayMS_CloseFile removes it. A port
    /// holds either a stream or a file, never both. PlayMS_Play needs one of the two to be open.
    /// Stop and Pause need a playing port, and the speed steps need a playing file. Recording works
    /// only on stream ports: PlayMS_InputData writes each non-empty buffer to the open FileStream,
    /// and closing the stream also closes that recording. The file-end callback is not stored, and
    /// PlayMS_CatchPic always returns false.
    /// </summary>
    public enum EM_IMAGE_FORMAT_TYPE
    {
        IMAGE_FORMAT_TYPE_JPEG,
    }

    public enum RENDER_TYPE
    {
        RENDER_IVE_OSD,
    }

    /// <summary>Called when a played file reaches its end.</summary>
    public delegate void fFileEndCallBack(int port, IntPtr user);

    public static class PlayClient
    {
        public enum EM_BUFFER_TYPE
        {
            BUFFER_TYPE_SOURCE,
            BUFFER_TYPE_YUV,
            BUFFER_TYPE_DISPLAY,
            BUFFER_TYPE_BUTT,
        }

        class Port
        {
            public bool Stream;             // opened with PlayMS_OpenStream
            public string File;             // opened with PlayMS_OpenFile
            public bool Playing;
            public FileStream Record;       // PlayMS_StartDataRecord target
        }

        static readonly Dictionary<int, Port> ports = new Dictionary<int, Port>();

        static Port Find(int port)
        {
            Port p;
            ports.TryGetValue(port, out p);
            return p;
        }

        /// <summary>Hands out the lowest port number not in use, from 1.</summary>
        public static bool PlayMS_GetFreePort(ref int port)
        {
            lock (ports)
            {
                int n = 1;
                while (ports.ContainsKey(n))
                {
                    n++;
                }
                ports[n] = new Port();
                port = n;
                return true;
            }
        }

        public static bool PlayMS_SetStreamOpenMode(int port, int mode)
        {
            lock (ports)
            {
                Port p = Find(port);
                return p != null && (mode == 0 || mode == 1);
            }
        }

        public static bool PlayMS_OpenStream(int port, int bufferSize)
        {
            lock (ports)
            {
                Port p = Find(port);
                if (p == null || bufferSize <= 0 || p.Stream || p.File != null)
                {
                    return false;
                }
                p.Stream = true;
                return true;
            }
        }

        /// <summary>Frees the port.</summary>
        public static bool PlayMS_CloseStream(int port)
        {
            lock (ports)
            {
                Port p = Find(port);
                if (p == null || !p.Stream)
                {
                    return false;
                }
                StopRecord(p);
                ports.Remove(port);
                return true;
            }
        }

        public static bool PlayMS_OpenFile(int port, string filename)
        {
            lock (ports)
            {
                Port p = Find(port);
                if (p == null || p.Stream || p.File != null || !System.IO.File.Exists(filename))
                {
                    return false;
                }
                p.File = filename;
                return true;
            }
        }

        /// <summary>Frees the port.</summary>
        public static bool PlayMS_CloseFile(int port)
        {
            lock (ports)
            {
                Port p = Find(port);
                if (p == null || p.File == null)
                {
                    return false;
                }
                ports.Remove(port);
                return true;
            }
        }

        public static bool PlayMS_SetFileEndCallBack(int port, fFileEndCallBack cb, IntPtr user)
        {
            lock (ports)
            {
                return Find(port) != null;
            }
        }

        public static bool PlayMS_Play(int port, IntPtr hwnd)
        {
            lock (ports)
            {
                Port p = Find(port);
                if (p == null || (!p.Stream && p.File == null))
                {
                    return false;
                }
                p.Playing = true;
                return true;
            }
        }

        public static bool PlayMS_Stop(int port)
        {
            lock (ports)
            {
                Port p = Find(port);
                if (p == null || !p.Playing)
                {
                    return false;
                }
                p.Playing = false;
                return true;
            }
        }

        public static bool PlayMS_Pause(int port, int pause)
        {
            lock (ports)
            {
                Port p = Find(port);
                return p != null && p.Playing;
            }
        }

        /// <summary>Speed steps of file playback; nothing is decoded, so only the port is checked.</summary>
        public static bool PlayMS_Slow(int port)
        {
            return IsPlayingFile(port);
        }

        public static bool PlayMS_Fast(int port)
        {
            return IsPlayingFile(port);
        }

        public static bool PlayMS_OneByOne(int port)
        {
            return IsPlayingFile(port);
        }

        static bool IsPlayingFile(int port)
        {
            lock (ports)
            {
                Port p = Find(port);
                return p != null && p.File != null && p.Playing;
            }
        }

        public static bool PlayMS_SetDelayTime(int port, int minDelay, int maxDelay)
        {
            lock (ports)
            {
                return Find(port) != null && 0 <= minDelay && minDelay <= maxDelay;
            }
        }

        /// <summary>Takes stream data; while recording it goes into the record file.</summary>
        public static bool PlayMS_InputData(int port, IntPtr buffer, uint size)
        {
            lock (ports)
            {
                Port p = Find(port);
                if (p == null || !p.Stream || (buffer == IntPtr.Zero && size != 0))
                {
                    return false;
                }
                if (p.Record != null && size != 0)
                {
                    byte[] data = new byte[size];
                    Marshal.Copy(buffer, data, 0, (int)size);
                    p.Record.Write(data, 0, data.Length);
                }
                return true;
            }
        }

        public static bool PlayMS_ResetSourceBuffer(int port)
        {
            lock (ports)
            {
                return Find(port) != null;
            }
        }

        public static bool PlayMS_ResetBuffer(int port, uint bufferType)
        {
            lock (ports)
            {
                return Find(port) != null && bufferType <= (uint)EM_BUFFER_TYPE.BUFFER_TYPE_BUTT;
            }
        }

        /// <summary>Starts writing the port's stream data into a file.</summary>
        public static bool PlayMS_StartDataRecord(int port, string fileName, int dataType)
        {
            lock (ports)
            {
                Port p = Find(port);
                if (p == null || !p.Stream || p.Record != null)
                {
                    return false;
                }
                try
                {
                    p.Record = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                }
                catch (Exception)
                {
                    return false;
                }
                return true;
            }
        }

        public static bool PlayMS_StopDataRecord(int port)
        {
            lock (ports)
            {
                Port p = Find(port);
                if (p == null || p.Record == null)
                {
                    return false;
                }
                StopRecord(p);
                return true;
            }
        }

        static void StopRecord(Port p)
        {
            if (p.Record != null)
            {
                p.Record.Close();
                p.Record = null;
            }
        }

        /// <summary>Nothing is decoded, so there is no picture to catch.</summary>
        public static bool PlayMS_CatchPic(int port, string fileName, EM_IMAGE_FORMAT_TYPE format)
        {
            return false;
        }

        public static bool PlayMS_SetRenderDataEnable(int port, bool enable, int reserved)
        {
            lock (ports)
            {
                return Find(port) != null;
            }
        }

        public static bool PlayMS_SetRenderTypeEnable(int port, uint renderType, bool enable)
        {
            lock (ports)
            {
                return Find(port) != null && renderType == (uint)RENDER_TYPE.RENDER_IVE_OSD;
            }
        }

        /// <summary>The camera's picture size while a live stream plays on the port, else 0 x 0.</summary>
        public static bool PlayMS_GetPictureSize(int port, ref int width, ref int height)
        {
            lock (ports)
            {
                Port p = Find(port);
                if (p == null || !p.Stream || !p.Playing)
                {
                    width = 0;
                    height = 0;
                    return false;
                }
                width = StandInDevice.CameraWidth;
                height = StandInDevice.CameraHeight;
                return true;
            }
        }
    }
}
