using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ExamPool.Tests
{
    /// <summary>A test server's request log, and a free port on 127.0.0.1 to serve on.</summary>
    abstract class LoggingServer
    {
        protected readonly StringBuilder log = new StringBuilder();

        public string Log { get { lock (log) return log.ToString(); } }

        /// <summary>Waits up to ms for text to appear in the log.</summary>
        public bool WaitFor(string text, int ms = 20000)
        {
            for (int i = 0; i < ms / 100 && !Log.Contains(text); i++)
                Thread.Sleep(100);
            return Log.Contains(text);
        }

        protected static int FreePort()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }
    }

    /// <summary>
    /// The stand-in server (stubs/server/server.py) on a temp copy of its data file, for one test.
    /// Log holds its lines ("GET /path -> 200 answer"); Dispose kills it and deletes the copy.
    /// </summary>
    sealed class StandInServer : LoggingServer, IDisposable
    {
        private readonly string data = Path.GetTempFileName();
        private Process process;
        public readonly int Port;

        /// <summary>Port 0 takes a free port; a fixed port held by another run is waited for.</summary>
        public StandInServer(int port = 0)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "server");
            File.Copy(Path.Combine(dir, "data.json"), data, true);
            Port = port;
            if (Port == 0)
                Port = FreePort();
            for (int i = 0; i < 120 && !Start(dir); i++)
                Thread.Sleep(500);
            if (process == null)
                throw new InvalidOperationException("stand-in server did not start on port " + Port);
        }

        public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

        /// <summary>True once this process serves the port; false when it ended (the port is taken).</summary>
        private bool Start(string dir)
        {
            Process p = new Process();
            p.StartInfo = new ProcessStartInfo("python3", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(dir, "server.py"), Port, data));
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (log) log.AppendLine(e.Data); };
            p.Start();
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            for (int i = 0; i < 100 && !p.HasExited; i++)
            {
                try
                {
                    using (TcpClient c = new TcpClient())
                        c.Connect(IPAddress.Loopback, Port);
                    // The script prints before it binds: one that lost the port has ended by now.
                    if (!p.WaitForExit(300) && Log.Contains("stand-in server"))
                    {
                        process = p;
                        return true;
                    }
                }
                catch (SocketException) { Thread.Sleep(100); }
            }
            if (!p.HasExited)
                p.Kill();
            lock (log) log.Clear();
            return false;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit(10000);
            File.Delete(data);
        }
    }

    /// <summary>
    /// A notice server whose first tick answers "1" and later ticks "0", whose check answers "1"
    /// only after checkMs, and whose other requests answer "0". Log holds each request's path.
    /// </summary>
    sealed class SlowCheckServer : LoggingServer, IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private int ticks;
        public readonly string Url = "http://127.0.0.1:" + FreePort() + "/";

        public SlowCheckServer(int checkMs)
        {
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext c;
                    try { c = listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Answer(c, checkMs));
                }
            }) { IsBackground = true }.Start();
        }

        private void Answer(HttpListenerContext c, int checkMs)
        {
            string path = c.Request.Url.PathAndQuery;
            lock (log) log.AppendLine(path);
            string text = "0";
            if (path.Contains("mode=tick") && Interlocked.Increment(ref ticks) == 1)
                text = "1";
            else if (path.Contains("mode=check"))
            {
                Thread.Sleep(checkMs);
                text = "1";
            }
            byte[] data = Encoding.UTF8.GetBytes(text);
            c.Response.OutputStream.Write(data, 0, data.Length);
            c.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
