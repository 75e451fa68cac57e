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
            if (s != null) { byte[] b = sjis.GetBytes(s); ns.Write(b, 0, b.Length); }
            byte[] r = new byte[256];
            return sjis.GetString(r, 0, ns.Read(r, 0, r.Length));
        }

        // A first packet for a job that makes the project's images; b.sData is set to the value given.
        private static string Packet(string prj, string rec, string b)
        {
            string[] f = { prj, "1", "3", "0", "1", "1", "1", "1", "60000", "0", "@", "1", "1", "b", "setData", "sData", b };
            string body = string.Concat(f.Select(x => sjis.GetByteCount(x).ToString("0000") + x));
            return "000932" + rec + (31 + sjis.GetByteCount(body)).ToString("00000") + new string(' ', 26) + body;
        }

        // Lets the UI thread pump messages (frmMain.Timer starts the job) until the clients are done.
        private static void Pump(MyTcpSvr svr, Task t)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!t.IsCompleted && sw.ElapsedMilliseconds < 90000) { Application.DoEvents(); Thread.Sleep(10); }
            svr.Dispose(1);
            MyClass.spParameter = new PeldaRiaParameter();
        }

        private static string[] Talk(MyTcpSvr svr, string packet)
        {
            Task<string[]> t = Task.Run(() =>
            {
                using (TcpClient c = new TcpClient("127.0.0.1", svr.pub_Port))
                {
                    NetworkStream ns = c.GetStream();
                    ns.ReadTimeout = 60000;
                    string[] got = { Send(ns, null), Send(ns, packet) };
                    while (got[1] == "PARAMOK" && got.Last() != "OKEND" && got.Last() != "" && got.Length < 2000)
                    {
                        Thread.Sleep(50);
                        got = got.Concat(new[] { Send(ns, "POLL") }).ToArray();
                    }
                    return got;
                }
            });
            Pump(svr, t);
            return t.Result;
        }

        [Fact]
        public void ImageJobOverLoopbackEndsWithOkEndAndWritesTheFiles()
        {
            string prj = Job.ChartProject("tcp", SeriesChartType.Column);
            // SetVariable b.sData = 10 makes both columns alike.
            string[] got = Talk(Start(), Packet(prj, "1", "10"));
            Assert.Equal(new[] { "CONNOK", "PARAMOK" }, got.Take(2));
            Assert.Equal("OKEND", got.Last());
            Assert.InRange(Job.BlueToRed(prj), 0.8, 1.25);
        }

        // Jobs queued behind another (their clients do not poll) each run with their own parameters;
        // one cancelled (取消) and one whose polling client has gone do not run.
        [Fact]
        public void QueuedJobsRunWithTheirOwnParametersUnlessCancelledOrGone()
        {
            string[] prj = new[] { "tcpa", "tcpb", "tcpc", "tcpd" }.Select(n => Job.ChartProject(n, SeriesChartType.Column)).ToArray();
            MyTcpSvr svr = Start();
            NetworkStream[] ns = new NetworkStream[4];
            for (int i = 0; i < 4; i++)
            {
                ns[i] = new TcpClient("127.0.0.1", svr.pub_Port).GetStream();
                ns[i].ReadTimeout = 60000;
                Assert.Equal(new[] { "CONNOK", "PARAMOK" }, new[] { Send(ns[i], null), Send(ns[i], Packet(prj[i], i == 3 ? "1" : "0", i == 0 ? "10" : "40")) });
            }
            ns[3].Close();
            svr.pub_JodId = 2;  // as frmTcpip's 取消 does for the third
            // 0 from each when its job is done; the gone client's thread ends when its wait for a POLL times out (30 s)
            Task<int> t = Task.Run(() => ns.Take(3).Sum(s => s.Read(new byte[16], 0, 16)) + (svr.pub_TcpSvrData[3].threadSendRecv.Join(60000) ? 0 : 1));
            Pump(svr, t);
            Assert.Equal(0, t.Result);
            Assert.False(svr.pub_Event.WaitOne(0));  // no job left handed over
            Assert.InRange(Job.BlueToRed(prj[0]), 0.8, 1.25);
            Assert.InRange(Job.BlueToRed(prj[1]), 3.0, 5.0);
            Assert.False(File.Exists(Path.GetDirectoryName(prj[2]) + "/1_out.png"));
            Assert.False(File.Exists(Path.GetDirectoryName(prj[3]) + "/1_out.png"));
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
