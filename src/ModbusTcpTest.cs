/*
 * Polls a Modbus TCP device on port 502 from a background thread, sending one read request at a
 * time and counting the replies that match it. Start launches Run, which connects, starts an
 * asynchronous receive chain, then builds a 12-byte request whenever mStartSend is set by Send
 * (one request) or SendContinue (repeated requests). The receive callback copies each incoming
 * packet into a shared buffer and length. Run checks that packet against the last transaction ID,
 * the function code, the address and the expected length. Counters and hex strings of the last
 * frames sit in public fields; Stop, a timeout or a lost connection ends the loop.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace PriveLix
{
    public class ModbusTcpTest
    {
        public string mIPAddress = ""; //通讯IP
        /// <summary>
        /// Function code written to byte 7; Run checks reply length only for codes 3 and 1, so
        /// replies to any other code are never counted as good.
        /// </summary>
        public byte mFC = 3; //功能码
        /// <summary>
        /// Unit identifier written to byte 6 and required to match byte 6 of the reply.
        /// </summary>
        public byte mAddr = 2;   //地址
        /// <summary>
        /// Start address and count are sent big-endian in bytes 8-9 and 10-11.
        /// </summary>
        public UInt16 mStart = 0; //起始
        public UInt16 mCount = 1; //数量
        /// <summary>
        /// Compared with the elapsed Environment.TickCount since the request; when it is exceeded
        /// the socket is closed and the loop ends.
        /// </summary>
        public int mTimeoutms = 3000;   //超时

        /// <summary>
        /// SendCount rises per request, RecvCount per packet seen while waiting, and RecvOkCount
        /// only when ID, length, address and function code all match.
        /// </summary>
        public int SendCount = 0; //发送个数
        public int RecvCount = 0; //接收个数
        public int RecvOkCount = 0;   //接收个数
        /// <summary>
        /// Milliseconds between sending a request and first seeing a reply packet.
        /// </summary>
        public int Cutoff = 0; //响应时间
        public int ReconnectCount = 0;    //重连次数
        /// <summary>
        /// Both timeout counters rise together on each timeout and are zeroed on reset and on
        /// connect.
        /// </summary>
        public int TimeroutCnt = 0; //接受超时
        public int TimeroutTotalCnt = 0; //接受超时
        public string SendMessageStr = ""; //发送内容
        public string RecvMessageStr = ""; //接收内容

        /// <summary>
        /// Shared by Run and the receive callback; the callback compares its own socket to this
        /// field to decide whether to keep receiving or close the socket.
        /// </summary>
        Socket mSocket = null;  //网口
        /// <summary>
        /// Written by the callback and read by Run; a non-zero mBufferRecvLen signals a waiting
        /// reply, and Run zeroes it before each send so older data is not taken for the new reply.
        /// </summary>
        byte[] mBufferRecv = new byte[512];  //接收数据缓存区
        int mBufferRecvLen = 0;     //接收数据缓存区数据个数

        /// <summary>
        /// A new instance is made for every BeginReceive, so each pending receive fills its own
        /// buffer.
        /// </summary>
        public class StateObject
        {
            // Client socket.
            public Socket workSocket = null;
            // Size of receive buffer.
            public const int BUFFER_SIZE = 1024;
            // Receive buffer.
            public byte[] buffer = new byte[BUFFER_SIZE];
        }

        /// <summary>
        /// Loop condition for Run; cleared by Stop, by a timeout and by a lost connection.
        /// </summary>
        public bool mRun = false; //是否在运行
        Thread mThread = null;    //Check线程
        /// <summary>
        /// Applied only while no reply is awaited, so counters are not cleared mid-transaction.
        /// </summary>
        bool mReset = false;
        //=============================================
        public void Start() //启动
        {
            mRun = true;
            // Only a thread whose state is exactly Running is kept; any other existing thread is
            // aborted and replaced, so Start never runs two loops.
            if (mThread != null && mThread.ThreadState != ThreadState.Running) //存在的用户线程未销毁，强行销毁
            {
                mThread.Abort();
                mThread = null;
            }
            if (mThread == null)  //申请线程
            {
                mThread = new Thread(Run);
                mThread.Priority = ThreadPriority.Highest;
                mThread.Start();//启动线程
            }
        }
        //=============================================
        public void Stop()  //停止
        {
            // Only clears the flag; Run exits at its next loop check and then closes the socket.
            mRun = false;
        }
        public void Send() //开始发送数据 
        {
            // Requests a single transaction and clears the old reply text.
            RecvMessageStr = "";
            mStartSend = 1;
        }
        public void SendContinue() //开始发送数据 
        {
            // Value 2 is never cleared after a reply, so requests keep going back to back until
            // Stop or a timeout.
            mStartSend = 2;
        }
        public void Reset()  //重置
        {
            mReset = true;
        }
        private void AsyncCallback(IAsyncResult ar)
        {
            StateObject d = (StateObject)ar.AsyncState;
            Socket s = d.workSocket;
            if (ar.AsyncState is Socket)
                s = ar.AsyncState as Socket;
            int bytesRead = 0;
            if (s != null)
                try
                {
                    bytesRead = s.EndReceive(ar);
                }
                catch
                {
                }
            ar.AsyncWaitHandle.Close();
            // If Run has replaced or dropped the socket since this receive began, the old socket
            // is closed rather than receiving again.
            if (mSocket == s)
            {
                // Zero bytes (peer closed, or EndReceive threw) copies nothing, but the next
                // receive is still started.
                if (bytesRead > 0)
                {
                    // Each packet overwrites the buffer rather than appending; packets of 512
                    // bytes or more are dropped.
                    if (bytesRead < mBufferRecv.Length) //modbusTcp 数据比较大 长度受保护 modbus.net 为最大444+报头 网络报头: 大概1436
                    {
                        Array.Copy(d.buffer, mBufferRecv, bytesRead);
                        mBufferRecvLen = bytesRead;
                    }
                }
                //继续获取端口数据
                StateObject state = new StateObject();
                // Starts the next receive so the callback chain continues for as long as this
                // socket is current.
                state.workSocket = s;
                try
                {
                    s.BeginReceive(state.buffer, 0, state.buffer.Length, 0, new AsyncCallback(AsyncCallback), state);
                }
                catch
                {
                }
            }
            else if (s != null)
            {
                try
                {
                    s.Close();
                }
                catch
                {
                }
            }
        }
        public void Run()  //机台管理 流程循环
        {
            //变量定义
            bool bRun = false;
            int Tick0 = 0;
            byte[] abBuf = new byte[256];
            // Incremented after each send and wraps from 65535 to 0 as a UInt16.
            UInt16 wSendID = 0; //发送id
            //变量定义
            while (mRun)
            {
                // Any exception in an iteration is swallowed and followed by a 100 ms pause before
                // the loop retries.
                try
                {

                    #region 重置
                    //重置
                    if (bRun == false && mReset)
                    {
                        //临时变量 复位
                        mReset = false;
                        //数据 复位
                        RecvOkCount = 0;
                        RecvCount = 0;
                        TimeroutCnt = 0;
                        TimeroutTotalCnt = 0;
                        SendCount = 0;
                        RecvMessageStr = "";
                        SendMessageStr = "";

                        ReconnectCount = 0;
                    }
                    #endregion
                    #region 连接
                    //连接
                    if (mSocket == null)  //连接流程
                    {
                        //连接
                        IPEndPoint point = new IPEndPoint(IPAddress.Parse(mIPAddress), 502);
                        // IPv4 TCP connect to port 502, waiting at most 2000 ms for completion.
                        mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        IAsyncResult result = mSocket.BeginConnect(point, null, null);
                        result.AsyncWaitHandle.WaitOne(2000, true);
                        if (result.IsCompleted && mSocket.Connected)   //成功
                        {
                            //开启端口
                            StateObject state = new StateObject();
                            state.workSocket = mSocket;
                            // Starts the receive chain that AsyncCallback keeps going.
                            mSocket.BeginReceive(state.buffer, 0, state.buffer.Length, 0, new AsyncCallback(AsyncCallback), state);
                            //参数 复位
                            bRun = false;

                            //变量 复位
                            ReconnectCount++;
                            TimeroutCnt = 0;
                            RecvOkCount = 0;
                            RecvCount = 0;
                            TimeroutCnt = 0;
                            TimeroutTotalCnt = 0;
                            SendCount = 0;
                            RecvMessageStr = "";
                            SendMessageStr = "";
                            ReconnectCount = 0;
                            // Clears any pending send, so no request goes out until the caller
                            // asks again.
                            mStartSend = 0;
                        }
                        else //失败 下次继续
                        {
                            try
                            {
                                // After this close Connected is false, so the check below ends the
                                // loop.
                                mSocket.Close();  //关闭连接 连接下次连接
                            }
                            catch
                            {
                            }
                        }
                    }

                    #endregion
                    #region 连接 判断
                    // A closed or lost connection clears mRun, so the loop stops instead of
                    // reconnecting; Start must be called again.
                    if (mSocket.Connected == false)
                    {
                        try
                        {
                            mRun = false;
                            mSocket.Close();
                        }
                        catch
                        {
                        }
                        mSocket = null;
                    }
                    else
                    #endregion
                    if (mStartSend > 0) //开始发送
                    {
                        // Builds the frame: bytes 0-1 ID, 2-3 protocol zero, 4-5 length 6, then
                        // unit, code, start, count; ID 0x0102, unit 2, code 3, start 0, count 1
                        // gives 01 02 00 00 00 06 02 03 00 00 00 01.
                        if (bRun == false) //发送指令
                        {
                            //构建 开始指令
                            abBuf[0] = (byte)(wSendID >> 8);
                            abBuf[1] = (byte)(wSendID);
                            abBuf[2] = 0;
                            abBuf[3] = 0;
                            abBuf[4] = 0;
                            abBuf[5] = 6;
                            abBuf[6] = mAddr;
                            abBuf[7] = mFC;
                            abBuf[8] = (byte)(mStart >> 8);
                            abBuf[9] = (byte)(mStart);
                            abBuf[10] = (byte)(mCount >> 8);
                            abBuf[11] = (byte)(mCount);
                            // Zeroed before sending so only a packet arriving after this request
                            // is evaluated.
                            mBufferRecvLen = 0;
                            wSendID++;

                            //发送
                            mSocket.Send(abBuf, 0, 12, 0);
                            SendMessageStr = BitConverter.ToString(abBuf, 0, 12).Replace("-", " ");
                            //通讯时间
                            Tick0 = Environment.TickCount;

                            //数据
                            SendCount++;
                            //状态
                            bRun = true; //就绪
                        }
                        else //等待结果
                        {
                            //接收
                            if (mBufferRecvLen > 0)
                            {
                                //========================================
                                RecvCount++;

                                // Compared with wSendID - 1 because the ID was incremented right
                                // after sending.
                                if ((mBufferRecv[0] << 8 | mBufferRecv[1]) == wSendID - 1)
                                {
                                    // Code 3 reply is 9 header bytes plus 2 per register; mCount
                                    // 10 expects 29 bytes.
                                    if (mFC == 3 && mBufferRecvLen == (9 + mCount * 2))
                                    {
                                        if (mBufferRecv[6] == mAddr && mBufferRecv[7] == mFC)
                                        {
                                            RecvOkCount++;
                                        }
                                    }
                                    else if (mFC == 1 && mBufferRecvLen == ((9 + ((mCount + 7) / 8))))
                                    {
                                        // Code 1 packs 8 coils per byte, rounded up; mCount 10
                                        // gives (10+7)/8 = 2, so 11 bytes.
                                        if (mBufferRecv[6] == mAddr && mBufferRecv[7] == mFC)
                                        {
                                            RecvOkCount++;
                                        }
                                    }
                                }
                                //计算时间
                                Cutoff = Math.Abs(Environment.TickCount - Tick0);
                                //状态
                                bRun = false; //激活数据处理
                                //显示结果字符串
                                RecvMessageStr = BitConverter.ToString(mBufferRecv, 0, mBufferRecvLen).Replace("-", " ");
                                //发送标志
                                if (mStartSend == 1)
                                {
                                    // A one-shot request is finished; mode 2 stays set so the next
                                    // pass sends again.
                                    mStartSend = 0;
                                }
                            }
                            //指令超时
                            if (Math.Abs(Environment.TickCount - Tick0) > mTimeoutms)
                            {
                                //发送标志
                                if (mStartSend == 1)
                                {
                                    // A timed-out one-shot request is dropped rather than retried.
                                    mStartSend = 0;
                                }
                                //标志
                                TimeroutTotalCnt++; //累计
                                TimeroutCnt++;
                                bRun = false;
                                // A timeout closes the socket and ends the loop rather than
                                // reconnecting.
                                mRun = false;
                                mSocket.Close();
                                mSocket = null;
                            }
                        }
                    }
                }
                catch
                {
                    // Brief pause so a repeating failure does not spin the high-priority thread.
                    Thread.Sleep(100);
                }
            }
            //关闭端口
            if (mSocket != null)//读写端口异常
            {
                try
                {
                    // Closes whatever socket is left when the loop ends.
                    mSocket.Close();
                    mSocket = null;
                }
                catch
                {
                }
            }
            // Clears the run state and the thread reference so a later Start creates a new thread
            // with no pending send.
            mStartSend = 0;
            mRun = false;
            mThread = null;
        }
        /// <summary>
        /// 0 idle, 1 one request, 2 repeated requests; set by Send and SendContinue, cleared by
        /// Run.
        /// </summary>
        public byte mStartSend;
    }
}
