/*
 * Shared helpers for the screen tests. Kit calls non-public methods by reflection, makes small
 * JPEG faces that differ by seed, registers people on the device through MyHttpClient, writes face
 * files into the camera folder named by FACET_CAMERA_DIR, runs scalar SQL on the form's connection
 * and finds a free loopback port. SmtpSink and HttpSink are loopback servers, each served by one
 * background thread that appends what it receives to public lists under a lock on the list.
 * Disposing either one stops its listener, which makes the blocked accept throw and ends the
 * thread through its catch.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using sdk.cs.http;

namespace facet.Tests
{
    /// <summary>
    /// What several tests need: a control's private parts, faces, people on the device, the
    /// camera folder, the database, and local mail and HTTP listeners on 127.0.0.1.
    /// </summary>
    public static class Kit
    {
        /// <summary>
        /// Looks the method up by name among public and non-public instance methods; overloads make
        /// the lookup throw, and an exception from the method itself arrives wrapped by Invoke.
        /// </summary>
        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>A small JPEG whose bytes differ with the seed.</summary>
        public static byte[] Face(int seed)
        {
            using (Bitmap bmp = new Bitmap(32, 32))
            using (MemoryStream ms = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Each channel is the seed times a different factor mod 256, e.g. seed 1 gives
                    // (37, 91, 13) and seed 2 gives (74, 182, 26); seeds 256 apart give the same
                    // colour, and a negative seed gives a negative remainder that FromArgb
                    // rejects.
                    g.Clear(Color.FromArgb(seed * 37 % 256, seed * 91 % 256, seed * 13 % 256));
                }
                bmp.Save(ms, ImageFormat.Jpeg);
                // ToArray copies the encoded bytes out before the stream is disposed.
                return ms.ToArray();
            }
        }

        /// <summary>Registers a person with a face on the device through its HTTP client (type: EM_DOOR_PERSON_TYPE).</summary>
        public static void AddPerson(string code, string name, byte[] face, int type = 1)
        {
            // Not in the working folder, where the file dialogs of other tests open.
            string file = Path.Combine(Ui.WorkDir, "faces", code + ".jpg");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, face);
            MyHttpClient client = new MyHttpClient();
            // Logs in with digest authentication on port 80 before the two requests; the person is
            // inserted first, then the face is attached to that code, sent as both a file name and
            // a full path.
            client.TryDigest("127.0.0.1", 80, "admin", "admin123", "s");
            client.SendReq_PersonManager_InsertPerson(code, name, type, "male", new DateTime(1990, 1, 2), null);
            client.SendReq_FaceInfoUpdate_AddFace(code, name, "male", new DateTime(1990, 1, 2), code + ".jpg", file, 1);
        }

        /// <summary>Shows a face to the device's camera.</summary>
        public static void Drop(byte[] face, string temperature, bool mask)
        {
            // The folder comes from the variable set when the run starts.
            string dir = Environment.GetEnvironmentVariable("FACET_CAMERA_DIR");
            Directory.CreateDirectory(dir);
            // The file name carries the reading: a GUID keeps each drop unique, then the
            // temperature and a mask flag, e.g. "<guid>_36.4_mask.jpg".
            File.WriteAllBytes(Path.Combine(dir, Guid.NewGuid().ToString("N") + "_" + temperature + (mask ? "_mask.jpg" : "_nomask.jpg")), face);
        }

        public static object Scalar(FaceMainForm form, string sql, params object[] values)
        {
            using (SQLiteCommand cmd = form.m_Sql.m_SqlConn.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Port 0 lets the system choose a free port; the listener is stopped before returning so
        /// the caller can bind that port itself.
        /// </summary>
        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }

    /// <summary>An SMTP server on 127.0.0.1 that takes any login and keeps every line it hears and each message.</summary>
    public class SmtpSink : IDisposable
    {
        /// <summary>
        /// Bound to port 0, so Port reads the actual port from the endpoint once Start has run.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly List<string> Lines = new List<string>();
        public readonly List<string> Messages = new List<string>();
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public SmtpSink()
        {
            listener.Start();
            // A background thread does not keep the test process alive after the run.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    // Clients are served one at a time; the next accept waits until the current
                    // connection has closed.
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (StreamReader reader = new StreamReader(client.GetStream(), new UTF8Encoding(false)))
                    using (StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
                    {
                        writer.WriteLine("220 localhost");
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            lock (Lines) Lines.Add(line);
                            string verb = line.Split(' ')[0].ToUpperInvariant();
                            // One write sends both lines of the multiline EHLO reply, which
                            // advertises AUTH PLAIN.
                            if (verb == "EHLO") writer.WriteLine("250-localhost\r\n250 AUTH PLAIN");
                            else if (verb == "AUTH")
                            {
                                // "AUTH PLAIN <credentials>" has three words and is accepted at
                                // once; a bare "AUTH PLAIN" gets a 334 prompt, and the credentials
                                // line that follows is read but not stored in Lines.
                                if (line.Split(' ').Length < 3)
                                {
                                    writer.WriteLine("334 ");
                                    reader.ReadLine();
                                }
                                writer.WriteLine("235 ok");
                            }
                            else if (verb == "DATA")
                            {
                                writer.WriteLine("354 go");
                                StringBuilder text = new StringBuilder();
                                // Reads the message until a lone dot, removing one leading dot
                                // only from lines that start with "..".
                                while ((line = reader.ReadLine()) != null && line != ".")
                                {
                                    text.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
                                }
                                lock (Messages) Messages.Add(text.ToString());
                                writer.WriteLine("250 ok");
                            }
                            else if (verb == "QUIT") { writer.WriteLine("221 bye"); break; }
                            else writer.WriteLine("250 ok");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // the listener was stopped
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    /// <summary>
    /// A warning light's HTTP API on 127.0.0.1: "Success." for /api/control, 404 elsewhere; keeps
    /// each request's path and query.
    /// </summary>
    public class HttpSink : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly List<string> Urls = new List<string>();
        public readonly string Address;

        public HttpSink()
        {
            // HttpListener prefixes need an explicit port, so a free one is chosen first; Address
            // is host:port without a scheme.
            Address = "127.0.0.1:" + Kit.FreePort();
            listener.Prefixes.Add("http://" + Address + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext ctx = listener.GetContext();
                    lock (Urls) Urls.Add(ctx.Request.Url.PathAndQuery);
                    // Every request is recorded and gets the same body; only the path /api/control
                    // answers 200, any other path 404.
                    ctx.Response.StatusCode = ctx.Request.Url.AbsolutePath == "/api/control" ? 200 : 404;
                    byte[] body = Encoding.ASCII.GetBytes("Success.");
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    // Closing the response sends it to the client.
                    ctx.Response.Close();
                }
            }
            catch (Exception)
            {
                // the listener was stopped
            }
        }

        public void Dispose()
        {
            // Closing the listener makes the blocked GetContext throw, which ends Serve through
            // its catch.
            listener.Close();
        }
    }
}
