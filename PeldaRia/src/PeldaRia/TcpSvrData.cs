/*
 * Holds one TCP client connection's socket, peer address and port, project, worker thread and run
 * state.
 */
using System.Net.Sockets;
using System.Threading;

namespace PeldaRia
{
	public class TcpSvrData
	{
		public int No;
		public TcpClient tcpClient = null;
		public string DataTime = "";
		public string IpAdr = "";
		public string Port = "";
		public string Project = "";
		public Thread threadSendRecv;
		public int flag = 0;	//0:待ち/終了 1:実行中 2:取消要求
	}
}
