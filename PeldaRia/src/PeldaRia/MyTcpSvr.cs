/*
 * Accepts TCP clients that each carry one job's parameters, and runs their jobs one at a time in
 * arrival order. A listener thread puts each connection into one of ten slots, answers CONNOK or
 * CONNNG, adds the slot number to a shared queue and starts a thread for that client. The client
 * thread parses the parameter packet and answers POLL messages while it waits. When its slot
 * reaches the head of the queue, it hands the parameters to spParameter and sets pub_Event. It
 * then relays the SubProcessEvent error and end signals to the client, closes the connection and
 * leaves the queue.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Text;

namespace PeldaRia
{
	public class MyTcpSvr
	{
		TcpListener pri_TcpListener;
		Thread pri_ThreadListener;
		/// <summary>
		/// Slot numbers in arrival order, and the head is the slot whose job may run. Every access
		/// is under lock(pri_Queue), because the listener and every client thread share it.
		/// </summary>
		Queue pri_Queue;
		/// <summary>
		/// Static and created in ThreadListenerStart; MakeLog holds it for each append so that
		/// lines from several client threads do not interleave in the log.
		/// </summary>
		static Mutex pri_Mutex;
		/// <summary>
		/// Code page named by the six digits at the start of a packet header; one field shared by
		/// every client thread, and read again by AnalyParam.
		/// </summary>
		int pri_CodePage;
		/// <summary>
		/// Built with the id 0 that RunAutoJob also passes for TCP jobs; ThreadSendRecv polls its
		/// Event array for the job's error, timeout and end signals and replies through Event1.
		/// </summary>
		My.SubProcessEvent pri_Event = new My.SubProcessEvent(0L);
		/// <summary>
		/// Ten connection slots. No is the slot's index; flag becomes 2 when a waiting job is
		/// cancelled, 1 once the slot's turn comes, and 0 when its thread ends.
		/// </summary>
		public TcpSvrData[] pub_TcpSvrData;
		/// <summary>
		/// Auto-reset, so each Set releases one waiter; it is set only after spParameter holds the
		/// parameters of the job whose turn it is.
		/// </summary>
		public System.Threading.EventWaitHandle pub_Event;
		public int pub_Port;
		/// <summary>
		/// Other code writes a slot number here to cancel that slot's waiting job; the slot's
		/// thread then writes -2 so the request is taken only once. -1 means no request.
		/// </summary>
		public int pub_JodId = -1;

		/// <summary>
		/// Fills all ten slots before any client can arrive, so the listener never meets a null
		/// slot.
		/// </summary>
		public MyTcpSvr(int in_Port)
		{
			this.pub_TcpSvrData = new TcpSvrData[10];
			for (int i = 0; i < this.pub_TcpSvrData.Length; i++)
			{
				this.pub_TcpSvrData[i] = new TcpSvrData();
				this.pub_TcpSvrData[i].No = i;
			}
			this.pri_Queue = new Queue();
			this.pub_Event = new EventWaitHandle(false, EventResetMode.AutoReset);
			this.pub_Port = in_Port;
		}

		/// <summary>
		/// Returns 1 and leaves everything running when in_pat is not 1 and a slot still has a
		/// connected client. Otherwise it stops the listener, aborts its thread, disables the
		/// timers on both forms and returns 0. An exception, for example when ThreadListenerStart
		/// never ran, is swallowed and 0 is returned.
		/// </summary>
		public int Dispose(int in_pat)
		{
			int iRec;
			int iRtn = 0;
			try
			{
				if (in_pat == 1)
				{
					
					//エラーが発生した場合
					this.pri_TcpListener.Stop();
					this.pri_ThreadListener.Abort();
					My.MyClass.pub_FrmTcpip.Timer.Enabled = false;
					My.MyClass.FrmObj.Timer.Enabled = false;
				}
				else
				{
					
					//通信中の場合
					for (iRec = 0; iRec < this.pub_TcpSvrData.Length; iRec++)
					{
						if (pub_TcpSvrData[iRec].tcpClient != null && pub_TcpSvrData[iRec].tcpClient.Connected)
						{
							break;
						}
					}
					// iRec equals Length only when the scan found no connected client.
					if (iRec == this.pub_TcpSvrData.Length)
					{
						this.pri_TcpListener.Stop();
						this.pri_ThreadListener.Abort();
						My.MyClass.pub_FrmTcpip.Timer.Enabled = false;
						My.MyClass.FrmObj.Timer.Enabled = false;
					}
					else
					{
						iRtn = 1;
					}
				}
			}
			catch {
			}
			return iRtn;
		}

		public CError ThreadListenerStart()
		{
			CError cOut = new CError();

			try
			{
				this.pri_TcpListener = new TcpListener(IPAddress.Parse(My.MyClass.ReadSettingFile("TcpIpAddress", "127.0.0.1")), this.pub_Port);
				this.pri_TcpListener.Start();
				this.pri_ThreadListener = new Thread(new ThreadStart(ThreadListener));
				this.pri_ThreadListener.Start();
				pri_Mutex = new Mutex();
				My.MyClass.pub_FrmTcpip.Timer.Enabled = true;
				My.MyClass.FrmObj.Timer.Enabled = true;
			}
			catch (Exception e1) {
				cOut.Code = -1;
				cOut.Message = e1.Message;
			}
			return cOut;
		}
		/// <summary>
		/// Loops until AcceptTcpClient throws, which it does once the listener is stopped; the
		/// catch then ends the thread.
		/// </summary>
		private void ThreadListener()
		{
			try
			{
				while (true)
				{
					int i;
					TcpClient tcpClient = this.pri_TcpListener.AcceptTcpClient();
					// Takes the first slot that is empty or whose client no longer reports
					// Connected, such as one whose thread has already closed it.
					for (i = 0; i < this.pub_TcpSvrData.Length; i++)
					{
						if (this.pub_TcpSvrData[i].tcpClient == null)
						{
							this.pub_TcpSvrData[i].tcpClient = tcpClient;
							break;
						}
						else
						{
							if (this.pub_TcpSvrData[i].tcpClient.Connected == false)
							{
								this.pub_TcpSvrData[i].tcpClient = tcpClient;
								break;
							}
						}
					}
					// i equals Length only when all ten slots are busy. The client is then told
					// CONNNG and closed without taking a slot.
					if (i == this.pub_TcpSvrData.Length)
					{
						Write(tcpClient.GetStream(),"CONNNG");
						MakeLog(tcpClient.Client, "NOTPARAM", "接続拒否");
						tcpClient.GetStream().Close();
						tcpClient.Close();
					}
					else
					{
						Write(tcpClient.GetStream(), "CONNOK");
						this.pub_TcpSvrData[i].DataTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
						this.pub_TcpSvrData[i].IpAdr = IpAdrToAtr((IPEndPoint)tcpClient.Client.RemoteEndPoint);
						this.pub_TcpSvrData[i].Port = ((IPEndPoint)tcpClient.Client.RemoteEndPoint).Port.ToString("####0");
						// The slot is enqueued before its thread starts, so the thread always
						// finds it in the queue when it peeks.
						lock (pri_Queue)
						{
							pri_Queue.Enqueue(i);
						}
						this.pub_TcpSvrData[i].threadSendRecv = new Thread(new ParameterizedThreadStart(ThreadSendRecv));
						this.pub_TcpSvrData[i].threadSendRecv.Start(this.pub_TcpSvrData[i]);
					}
				}
			}
			catch (Exception e1) {
				string se = e1.Message;
			}
			pri_TcpListener.Stop();
		}
		/// <summary>
		/// Serves one slot's client for the whole session: parameter packet, waiting for its turn,
		/// the job run and the result. Every exit passes through finally, which closes the
		/// connection and removes the slot from the queue so the next slot's thread finds itself at
		/// the head.
		/// </summary>
		private void ThreadSendRecv(object in_obj)
		{
			TcpSvrData tsrd = (TcpSvrData)in_obj;
			TcpClient tcpClient = tsrd.tcpClient;
			NetworkStream ns = tcpClient.GetStream();
			byte[] bPacket;
			int iEx;
			int iRec;
			int iError = 0;
			int iPolling = 0;
			string sWork;
			string sMess = "";
			// This client's parameters; they become spParameter only when its job's turn comes.
			My.PeldaRiaParameter sp = new My.PeldaRiaParameter();
			// Code page 932 (Shift_JIS) decodes the header and all POLL messages; only the body
			// after the header uses the client's code page.
			Encoding eOut = System.Text.Encoding.GetEncoding(932);
			try
			{
				//読取タイムアウトを設定
				tcpClient.ReceiveTimeout = 1;
				// The first Read waits up to 30 seconds for the parameter packet. Each failure
				// code gets its own log line, and then the session ends.
				bPacket = Read(ns, out iEx);
				if (iEx != 0)
				{
					if (iEx == -1)
					{
						MakeLog(tcpClient.Client, "NOTPARAM", "パラメータデータ例外");
					}
					else if (iEx == -2)
					{
						MakeLog(tcpClient.Client, "NOTPARAM", "パラメータデータ受信タイムアウト");
					}
					else if (iEx == -3)
					{
						MakeLog(tcpClient.Client, "NOTPARAM", "パラメータデータ受信データ読取不可");
					}
					return;
				}
				sWork = eOut.GetString(bPacket);
				// The header is seven characters: six digits naming the body's code page and one
				// more digit. For example, "0009321" gives code page 932 and iRec 1. iRec 1 marks
				// a polling client that gets replies; any other digit means nothing more is read
				// after this packet.
				if (sWork.Length < 7 || Int32.TryParse(sWork.Substring(0, 6), out this.pri_CodePage) == false)
				{
					MakeLog(tcpClient.Client, "CHARSET", "キャラクタセット異常");
					return;
				}
				else
				{
					if (Int32.TryParse(sWork.Substring(6, 1), out iRec) == false)
					{
						MakeLog(tcpClient.Client, "COMM", "通信手順異常");
						return;
					}
					try
					{
						// Strips the seven header bytes; a packet whose bytes are fewer than that
						// makes the length negative and lands in the catch.
						byte[] bWork = new byte[bPacket.Length - 7];
						Array.Copy(bPacket, 7, bWork, 0, bWork.Length);
						sWork = Encoding.GetEncoding(this.pri_CodePage).GetString(bWork);
					}
					catch
					{
						MakeLog(tcpClient.Client, "PARAM", "送信バイト数の指定に異常が有る可能性があります");
						return;
					}
				}
				// On success the client gets PARAMOK and starts waiting for its turn. On failure
				// it falls through to PARAMNG, which only polling clients receive, and to a log
				// line.
				if (AnalyParam(sWork, sp))
				{
					tsrd.Project = sp.Project;
					MakeLog(tcpClient.Client, sp.Project, sWork);
					Write(ns, "PARAMOK");
					while (true)
					{
						// Peek never meets an empty queue here, because this slot stays enqueued
						// until its finally runs.
						lock (pri_Queue)
						{
							iEx = (int)pri_Queue.Peek();
						}
						if (iEx == tsrd.No)
						{
							// A cancelled job (iPolling 2) still waits for its turn but does not
							// publish its parameters. It returns instead, and the finally removes
							// it so the next job can proceed.
							if (iPolling != 2)
							{
								My.MyClass.spParameter = sp;
								this.pub_Event.Set();
							}
							tsrd.flag = 1;
							if (iPolling != 2)
							{
								break;
							}
							return;
						}
						// While a polling client waits, each POLL is answered OK, or STOP once a
						// cancel has set iPolling to 1. After STOP no more reads are made. Any
						// other message or a read failure ends the session.
						if ((iPolling < 2) && (iRec == 1))
						{
							bPacket = Read(ns, out iEx);
							if (iEx != 0)
							{
								if (iEx == -1)
								{
									MakeLog(tcpClient.Client, sp.Project,"処理待ち中のポーリング中例外");
								}
								else if (iEx == -2)
								{
									MakeLog(tcpClient.Client, sp.Project,"処理待ち中のポーリング中受信タイムアウト");
								}
								else if (iEx == -3)
								{
									MakeLog(tcpClient.Client, sp.Project,"処理待ち中のポーリング中受信データ読取不可");
								}
								return;
							}
							sWork = eOut.GetString(bPacket);
							if (sWork == "POLL")
							{
								if (iPolling == 1)
								{
									Write(ns, "STOP");
									iPolling = 2;
								}
								else
								{
									Write(ns, "OK");
								}
							}
							else
							{
								MakeLog(tcpClient.Client, sp.Project, "POLL以外を受信");
								return;
							}
							System.Threading.Thread.Sleep(10);
						}
						else
						{
							System.Threading.Thread.Sleep(100);
						}
						// A cancel is taken only while the job is not already cancelled; for
						// example, pub_JodId = 4 is consumed by slot 4's thread alone.
						if (iPolling == 0)
						{
							if (this.pub_JodId == tsrd.No)
							{
								this.pub_JodId = -2;
								// A client that does not poll is sent no STOP, so its job is dropped at once.
								iPolling = (iRec == 1) ? 1 : 2;
								tsrd.flag = 2;
							}
						}
					}
					if (iError != 0)
					{
						return;
					}
					iError = 0;
					// While the job runs, each event is checked with a 1 ms wait. Between scans a
					// polling client's POLLs are answered OK1. The loop is left only through the
					// timeout and end branches.
					while (true)
					{
						for (int i = 0; i < this.pri_Event.EventCount; i++)
						{
							if (this.pri_Event.Event[i].WaitOne(1))
							{
								// Acknowledges through Event1 so that RunAutoJob can go on to
								// signal the end. It then logs the lines of err.txt joined by
								// spaces and sends ERROR to a polling client. A failed ERROR write
								// sets iError, which makes the end branch return without a final
								// read.
								if (this.pri_Event.EventName[i] == SubProcessEndEvents.PeldaRiaDrawErr)
								{
									this.pri_Event.Event1[i].Set();
									string[] slRead = System.IO.File.ReadAllLines(My.MyClass.TempFolder + "err.txt");
									System.IO.File.Delete(My.MyClass.TempFolder + "err.txt");
									i = 0;
									foreach (string s1 in slRead)
									{
										sMess += s1;
										sMess += " ";
									}
									if (iRec == 1)
									{
										if (Write(ns, "ERROR") != 0)
										{
											MakeLog(tcpClient.Client, sp.Project, "ERROR後に相手先が通信切断した可能性があります");
											iError = 1;
										}
									}
									MakeLog(tcpClient.Client, sp.Project, "ERROR " + sMess);
								}
								else if (this.pri_Event.EventName[i] == SubProcessEndEvents.PeldaRiaTimeout)
								{
									// A timeout sends no Event1 acknowledgement; the session just
									// ends.
									MakeLog(tcpClient.Client, sp.Project, "萬屋にイベント受信タイムアウト");
									return;
								}
								else if (this.pri_Event.EventName[i] == SubProcessEndEvents.PeldaRiaEnd)
								{
									// After acknowledging, a polling client gets one last POLL
									// read, answered OKEND. Either way the session ends here.
									this.pri_Event.Event1[i].Set();
									if (iError == 1)
									{
										return;
									}
									if (iRec == 1)
									{
										bPacket = Read(ns, out iEx);
										if (iEx != 0)
										{
											if (iEx == -1)
											{
												MakeLog(tcpClient.Client, sp.Project, "処理中のポーリング中例外 " + sWork);
											}
											else if (iEx == -2)
											{
												MakeLog(tcpClient.Client, sp.Project, "処理中のポーリング中受信タイムアウト");
											}
											else if (iEx == -3)
											{
												MakeLog(tcpClient.Client, sp.Project, "処理中のポーリング中受信データ読取不可");
											}
											return;
										}
										else
										{
											sWork = eOut.GetString(bPacket);
											if (sWork == "POLL")
											{
												Write(ns, "OKEND");
											}
											else
											{
												MakeLog(tcpClient.Client, sp.Project, "POLL以外を受信1");
											}
										}
									}
									return;
								}
							}
						}						
						if (iRec == 1)
						{
							bPacket = Read(ns, out iEx);
							if (iEx != 0)
							{
								if (iEx == -1)
								{
									MakeLog(tcpClient.Client, sp.Project, "処理中のポーリング中例外 " + sWork);
								}
								else if (iEx == -2)
								{
									MakeLog(tcpClient.Client, sp.Project, "処理中のポーリング中受信タイムアウト");
								}
								else if (iEx == -3)
								{
									MakeLog(tcpClient.Client, sp.Project, "処理中のポーリング中受信データ読取不可");
								}
								// The job's end is still answered, with no more reads.
								iRec = 0;
							}
							else
							{
								sWork = eOut.GetString(bPacket);
								if (sWork == "POLL")
								{
									Write(ns, "OK1");
								}
								else
								{
									MakeLog(tcpClient.Client, sp.Project, "POLL以外を受信2");
									iRec = 0;
								}
							}

							System.Threading.Thread.Sleep(10);
						}
						else
						{
							System.Threading.Thread.Sleep(100);
						}
					}
				}
				if (iRec == 1)
				{
					Write(ns, "PARAMNG");
				}
				MakeLog(tcpClient.Client, sp.Project, "パラメータデータ異常");
			}
			finally
			{
				// Runs on every return, including failures before the queue wait; tsrd.flag 0
				// marks the slot idle.
				ns.Close();
				tcpClient.Close();
				tsrd.flag = 0;
				RemoveFromQueue(tsrd.No);
			}
		}
		/// <summary>
		/// Rebuilds the queue without the first occurrence of in_No and keeps the rest in order, so
		/// [2,5,7] without 5 becomes [2,7]. It runs under the queue lock so that no thread peeks at
		/// a half-built queue.
		/// </summary>
		private void RemoveFromQueue(int in_No)
		{
			lock (pri_Queue)
			{
				object[] oItems = pri_Queue.ToArray();
				bool bRemoved = false;
				pri_Queue.Clear();
				foreach (object o in oItems)
				{
					if (!bRemoved && (int)o == in_No)
					{
						bRemoved = true;
						continue;
					}
					pri_Queue.Enqueue(o);
				}
			}
		}
		/// <summary>
		/// Waits for data, then reads everything buffered at that moment into one array, with no
		/// framing, so one call may return part of a message or more than one. The status goes to
		/// in_Exception: 0 for data or a peer close (empty array), -2 for nothing within 30 s, -3
		/// for an unreadable stream, -1 for an exception.
		/// </summary>
		private byte[] Read(NetworkStream in_Ns, out int in_Exception)
		{
			MemoryStream stm = new MemoryStream();
			byte[] bvRec = new byte[32767];
			byte[] bOut = new byte[0];
			int readSize;
			bool bClosed = false;
			DateTime dRec1 = DateTime.Now;
			in_Exception = 0;
			try
			{
				if (in_Ns.CanRead)
				{
					while (true)
					{
						readSize = 0;
						while (in_Ns.DataAvailable)
						{
							readSize = in_Ns.Read(bvRec, 0, bvRec.Length);
							if (readSize == 0)
							{
								bClosed = true;
								break;
							}
							else
							{
								stm.Write(bvRec, 0, readSize);
							}
						}
						// Stops once a read got bytes or the peer closed (Read returned 0);
						// otherwise it keeps waiting.
						if (readSize > 0 || bClosed)
						{
							break;
						}
						// Ticks are 100 ns, so 30000000 * 10 = 300,000,000 ticks is 30 seconds
						// after the call began.
						if (DateTime.Now.Ticks - dRec1.Ticks > 30000000 * 10)
						{
							in_Exception = -2;
							break;
						}
						System.Threading.Thread.Sleep(1);
					}
					bOut = stm.ToArray();
					stm.Close();
					stm.Dispose();
				}
				else
				{
					in_Exception = -3;
				}
			}
			catch (Exception e1) {
				in_Exception = -1;
				string se = e1.Message;
			}
			return (bOut);
		}
		/// <summary>
		/// Sends the text as Shift_JIS bytes with no terminator or length prefix. Returns 0, or -1
		/// if encoding or writing throws.
		/// </summary>
		private int Write(NetworkStream in_Ns, string in_Data)
		{
			byte[] bSendData;
			try
			{
				Encoding e1 = Encoding.GetEncoding(932);
				bSendData = e1.GetBytes(in_Data);
				in_Ns.Write(bSendData, 0, bSendData.Length);
			} catch {
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Parses the body into in_Param. It returns false if any number fails to parse or a field
		/// runs past the bytes, and the fields set before that point stay filled.
		/// </summary>
		private bool AnalyParam(string in_Packet, My.PeldaRiaParameter in_Param)
		{
			// Fields start at byte 31; bytes 5 to 30 are not read. Each field is a four-digit byte
			// length followed by that many bytes, so "0004ABCD" at 31 gives Project "ABCD" and
			// moves iCur from 31 to 39.
			int iCur = 31;
			int size;
			int i;
			int setVItemCount;
			Encoding e1 = Encoding.GetEncoding(this.pri_CodePage);
			byte[] bvRec = e1.GetBytes(in_Packet);
			try
			{
				// The first five bytes hold a number; variable records are parsed only while that
				// number exceeds the current offset.
				setVItemCount = Convert.ToInt32(e1.GetString(bvRec, 0, 5));
				size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
				iCur += 4;
				in_Param.Project = e1.GetString(bvRec, iCur, size);
				iCur += size;
				size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
				iCur += 4;
				in_Param.AutoMode = Convert.ToInt32(e1.GetString(bvRec, iCur, size));
				iCur += size;
				size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
				iCur += 4;
				in_Param.MoveMode = (MoveModes)Convert.ToInt32(e1.GetString(bvRec, iCur, size));
				iCur += size;
				size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
				iCur += 4;
				// A value of 0 selects all pages.
				if (Convert.ToInt32(e1.GetString(bvRec, iCur, size)) == 0)
				{
					in_Param.PrintAllPage = true;
				}
				else
				{
					in_Param.PrintAllPage = false;
				}
				iCur += size;
				size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
				iCur += 4;
				in_Param.PrintMinPage = Convert.ToInt32(e1.GetString(bvRec, iCur, size));
				iCur += size;
				size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
				iCur += 4;
				in_Param.PrintMaxPage = Convert.ToInt32(e1.GetString(bvRec, iCur, size));
				iCur += size;
				size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
				iCur += 4;
				in_Param.Copies = Convert.ToInt16(e1.GetString(bvRec, iCur, size));
				iCur += size;
				// This field's value is skipped, and EventKind is always OutAllEvent.
				size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
				iCur += 4;
				in_Param.EventKind = EventKinds.OutAllEvent;
				iCur += size;
				size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
				iCur += 4;
				in_Param.Timeout = Convert.ToInt64(e1.GetString(bvRec, iCur, size));
				iCur += size;
				size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
				iCur += 4;
				if (Convert.ToInt32(e1.GetString(bvRec, iCur, size)) == 0)
				{
					in_Param.PBar = false;
				}
				else
				{
					in_Param.PBar = false;
				}
				iCur += size;
				size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
				iCur += 4;
				string sWork = e1.GetString(bvRec, iCur, size);
				// The value "@" leaves ExcelFile as it was.
				if (sWork != "@")
				{
					in_Param.ExcelFile = sWork;
				}
				iCur += size;
				size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
				iCur += 4;
				in_Param.SetVariableCount = Convert.ToInt32(e1.GetString(bvRec, iCur, size));
				My.setVariable[] sVar = new My.setVariable[in_Param.SetVariableCount];
				// The iCur += size at the top steps over the previous value: the count field
				// before the first record, and the last record's Data after that. Each record has
				// five fields: a checked flag (nonzero means true), the object name, class name,
				// variable name and data.
				for (i = 0; i < in_Param.SetVariableCount; i++)
				{
					iCur += size;
					// Once the offset reaches the five-byte number, the remaining entries stay
					// null, but i still counts them.
					if (setVItemCount > iCur)
					{
						sVar[i] = new My.setVariable();
						size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
						iCur += 4;
						if (Convert.ToInt32(e1.GetString(bvRec, iCur, size)) == 0)
						{
							sVar[i].Checked = false;
						}
						else
						{
							sVar[i].Checked = true;
						}
						iCur += size;
						size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
						iCur += 4;
						sVar[i].objSetDataName = e1.GetString(bvRec, iCur, size);
						iCur += size;
						size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
						iCur += 4;
						sVar[i].ClassName = e1.GetString(bvRec, iCur, size);
						iCur += size;
						size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
						iCur += 4;
						sVar[i].VariableName = e1.GetString(bvRec, iCur, size);
						iCur += size;
						size = Convert.ToInt32(e1.GetString(bvRec, iCur, 4));
						iCur += 4;
						sVar[i].Data = e1.GetString(bvRec, iCur, size);
					}
				}
				// A count of 0 still yields one empty setVariable, so SetVariable is never empty
				// after a successful parse.
				if (i == 0)
				{
					in_Param.SetVariableCount = 1;
					in_Param.SetVariable = new My.setVariable[1];
					in_Param.SetVariable[0] = new My.setVariable();
				}
				else
				{
					in_Param.SetVariableCount = i;
					in_Param.SetVariable = new My.setVariable[i];
					for (iCur = 0; iCur < i; iCur++)
					{
						in_Param.SetVariable[iCur] = sVar[iCur];
					}
				}
			} catch {
				return false;
			}
			return true;
		}
		/// <summary>
		/// Appends "date address port project text" as a UTF-8 line to Bin\Tcp.log under the
		/// install folder. Any exception, such as a socket with no remote end, drops the line and
		/// releases the mutex if it is held.
		/// </summary>
		private void MakeLog(Socket in_Sock,string in_Project, string in_Packet)
		{
			Encoding e1 = Encoding.GetEncoding(65001);
			bool bLocked = false;
			try {
				IPEndPoint iep = (IPEndPoint)in_Sock.RemoteEndPoint;
				string sAdr = IpAdrToAtr(iep);
				string sPort, sDate, sLine;
				sPort = iep.Port.ToString("####0");
				DateTime date1 = DateTime.Now;
				sDate = date1.ToString("yyyy/MM/dd HH:mm:ss");
				if (pri_Mutex.WaitOne() == false)
				{
					return;
				}
				else
				{
					bLocked = true;
					sLine = sDate + " " + sAdr + " " + sPort + " " + in_Project + " " + in_Packet + "\r\n";
					System.IO.File.AppendAllText(My.MyClass.InstallFolder + "Bin\\Tcp.log", sLine, e1);
					pri_Mutex.ReleaseMutex();
				}
			} catch {
				if (bLocked)
				{
					pri_Mutex.ReleaseMutex();
				}
			}
		}
		private string IpAdrToAtr(IPEndPoint in_iep)
		{
			string sAdr;
			if (IPAddress.IsLoopback(in_iep.Address))
			{
				sAdr = "127.000.000.001";
			}
			else
			{
				uint u, d1, d2, d3, d4;
				// Reads the first four address bytes as one integer. On a little-endian machine d1
				// is the first byte, so the parts come out in address order.
				u = BitConverter.ToUInt32(in_iep.Address.GetAddressBytes(), 0);
				d1 = u & 0x000000ff;
				d2 = u & 0x0000ff00;
				d2 >>= 8;
				d3 = u & 0x00ff0000;
				d3 >>= 16;
				d4 = u & 0xff000000;
				d4 >>= 24;
				sAdr = d1.ToString("000") + "." + d2.ToString("000") + "." + d3.ToString("000") + "." + d4.ToString("000");
			}
			return sAdr;
		}
	}
}
