using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using My;
using Xunit;

namespace PeldaRia.Tests
{
    /// <summary>
    /// A loopback client of MyTcpSvr (Tool>tcpip), the job run by frmMain's timer.
    /// </summary>
    [Collection("MyClass")]
    public class TcpTests
    {
        private static readonly Encoding sjis = Encoding.GetEncoding(932);

        private static MyTcpSvr Start()
        {
            Job.Main();
            // Binding to port 0 lets the OS choose a free loopback port; the listener is stopped
            // so the server can take it.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            MyClass.pub_FrmTcpip = new frmTcpip();
            MyClass.pub_FrmTcpip.pub_TcpSvr = new MyTcpSvr(port);
            Assert.Equal(0, MyClass.pub_FrmTcpip.pub_TcpSvr.ThreadListenerStart().Code);
            return MyClass.pub_FrmTcpip.pub_TcpSvr;
        }

        private static string Send(NetworkStream ns, string s)
        {
            // With null, nothing is sent and the server's greeting is read.
            if (s != null) { byte[] b = sjis.GetBytes(s); ns.Write(b, 0, b.Length); }
            byte[] r = new byte[256];
            // One read returns one reply, and "" once the server has closed the stream.
            return sjis.GetString(r, 0, ns.Read(r, 0, r.Length));
        }

        // Runs the client while the UI thread pumps messages (frmMain.Timer starts the job).
        private static string[] Talk(MyTcpSvr svr, string packet)
        {
            Task<string[]> t = Task.Run(() =>
            {
                using (TcpClient c = new TcpClient("127.0.0.1", svr.pub_Port))
                {
                    NetworkStream ns = c.GetStream();
                    ns.ReadTimeout = 60000;
                    string[] got = { Send(ns, null), Send(ns, packet) };
                    // Polling goes on only after PARAMOK, until OKEND or a closed stream, and is
                    // capped at 2000 replies.
                    while (got[1] == "PARAMOK" && got.Last() != "OKEND" && got.Last() != "" && got.Length < 2000)
                    {
                        Thread.Sleep(50);
                        got = got.Concat(new[] { Send(ns, "POLL") }).ToArray();
                    }
                    return got;
                }
            });
            Stopwatch sw = Stopwatch.StartNew();
            // The job only runs while the UI thread pumps messages, so the client is waited on
            // here for up to 90 s.
            while (!t.IsCompleted && sw.ElapsedMilliseconds < 90000) { Application.DoEvents(); Thread.Sleep(10); }
            svr.Dispose(1);
            // The server and parameters are reset so the next test starts fresh.
            MyClass.spParameter = new PeldaRiaParameter();
            return t.Result;
        }

        [Fact]
        public void ImageJobOverLoopbackEndsWithOkEndAndWritesTheFiles()
        {
            string prj = Job.ChartProject("tcp", SeriesChartType.Column);
            // SetVariable b.sData = 10 makes both columns alike.
            string[] f = { prj, "1", "3", "0", "1", "1", "1", "1", "60000", "0", "@", "1", "1", "b", "setData", "sData", "10" };
            // Each field is prefixed with its Shift_JIS byte count as four digits, so "b" becomes
            // "0001b".
            string body = string.Concat(f.Select(x => sjis.GetByteCount(x).ToString("0000") + x));
            // The five-digit length field is the body's byte count plus 31.
            string[] got = Talk(Start(), "000932" + "1" + (31 + sjis.GetByteCount(body)).ToString("00000") + new string(' ', 26) + body);
            Assert.Equal(new[] { "CONNOK", "PARAMOK" }, got.Take(2));
            Assert.Equal("OKEND", got.Last());
            // The blue-to-red ratio stays near 1 because both columns hold the same value.
            Assert.InRange(Job.BlueToRed(prj), 0.8, 1.25);
        }

        [Fact]
        public void MalformedPacketGetsParamNg()
        {
            string[] got = Talk(Start(), "0009321" + "00040" + new string(' ', 26) + "xxxx");
            Assert.Equal(new[] { "CONNOK", "PARAMNG" }, got);
            // A first packet too short for its code page and kind is dropped; the server lives on.
            Assert.Equal(new[] { "CONNOK", "" }, Talk(Start(), "00093"));
        }
    }
}
