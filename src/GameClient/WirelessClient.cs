/*
 * Connects to a controller device over TCP by IP string and runs a request/reply handshake that
 * reads the device's name and tells it a UDP port. It then listens on that UDP port for input
 * events, and can push a list of UI files to the device. Outgoing frames are built by the nested
 * Message class and written asynchronously; incoming TCP frames are reassembled in ReceiveCallback
 * using a ReceiveState, while UDP datagrams use UdpReceiveState. Network callbacks hand results to
 * the thread that created asyncOp through Post, so OnConnectOperationCompleted, OnReceiveMessage
 * and OnReceiveUdpMessage run there. mSendingCmd records which request awaits a reply, so only one
 * request is in flight at a time, and the classes at the end are plain data holders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.ComponentModel;
using System.IO;
using System.Threading;
using GameClient;

namespace GameClient
{
    /// <summary>
    /// Decodes an input event from a byte array laid out as five consecutive 32-bit integers: the
    /// type, then four arguments.
    /// </summary>
    public class WirelessClientEventArgs : EventArgs
    {
        /// <summary>
        /// ReceiveCallback forwards any TCP message whose id is below 3 as an input event, so these
        /// three ids are the ones it raises.
        /// </summary>
        public const int EVENT_KEY_DOWN = 0;
        public const int EVENT_KEY_UP = 1;
        public const int EVENT_MOUSE_MOVE = 2;

        private int type;
        private int arg1, arg2, arg3, arg4;

        /// <summary>
        /// Needs at least 20 bytes from offset 0, or BitConverter throws. Example: a 24-byte UDP
        /// payload yields the type from bytes 0-3 and Arg4 from bytes 16-19, leaving the last 4
        /// bytes unused.
        /// </summary>
        public WirelessClientEventArgs(byte[] msg)
        {
            int pos = 0;
            type = BitConverter.ToInt32(msg, pos);
            pos += 4;
            arg1 = BitConverter.ToInt32(msg, pos);
            pos += 4;
            arg2 = BitConverter.ToInt32(msg, pos);
            pos += 4;
            arg3 = BitConverter.ToInt32(msg, pos);
            pos += 4;
            arg4 = BitConverter.ToInt32(msg, pos);
        }

        public int Type
        {
            get
            {
                return this.type;
            }
        }

        public int Arg1
        {
            get
            {
                return this.arg1;
            }
        }

        public int Arg2
        {
            get
            {
                return this.arg2;
            }
        }

        public int Arg3
        {
            get
            {
                return this.arg3;
            }
        }

        public int Arg4
        {
            get
            {
                return this.arg4;
            }
        }
    }

    public class WirelessClient
    {
        /// <summary>
        /// The TCP port is dialled on the device; the UDP port is bound locally and announced to
        /// the device during the handshake.
        /// </summary>
        private static int TCP_SERVER_PORT = 33233;
        private static int UDP_SERVER_PORT = 58110;

        /// <summary>
        /// Raised once the device has acknowledged the end-of-UI message after all files were sent.
        /// </summary>
        public event EventHandler OnStartGameUICompleted;
        
        /// <summary>
        /// For UDP events this runs on the asyncOp thread, but for TCP events it is raised directly
        /// on the socket callback thread.
        /// </summary>
        public event WirelessClientEventHandler OnWirelessClientEvent;

        /// <summary>
        /// Raised when an unexpected connection failure or loss is handled, before the dialog is
        /// shown.
        /// </summary>
        public event ConnectViewChange OnConnectViewChange;

        /// <summary>
        /// Holds the files still to be sent during a UI transfer; one is drained per device reply.
        /// </summary>
        private Queue<string> uiFile;

        public delegate void ConnectViewChange();

        public delegate void WirelessClientEventHandler(Object sender, WirelessClientEventArgs e);

        public enum ControllerType
        {
            ANDROIDPHONE, JOYSTICK, MTKPHONE
        }

        /// <summary>
        /// Records which request awaits a reply. OnReceiveMessage uses it to decide what the next
        /// reply means, since it never checks a reply's own type.
        /// </summary>
        private enum SendingCommand
        {
            Unsend, GetMobileInfo, SetUdpPort, StartGameUI, SendUIFile, StopGameUI
        }

        /// <summary>
        /// Becomes Connecting while the TCP connection and handshake run, and Connected only after
        /// the UDP port is acknowledged. It returns to UnConnect on cancel, disconnect or failure.
        /// </summary>
        WirelessClienConnecttState mState;
        /// <summary>
        /// Holds the device's IP address text, which is parsed on every connect and exposed as IP.
        /// </summary>
        string mKey;
        string mName;
        GameClientWindow mClient;
        SendingCommand mSendingCmd;
        /// <summary>
        /// Set when this side closes the connection, so the failure path skips the disconnect
        /// notification and dialog.
        /// </summary>
        bool mIsClientStop;
        TcpClient mTcpClient;
        Socket mUdpSocket;
        
        /// <summary>
        /// These delegates are created once, so each Post reuses them.
        /// </summary>
        SendOrPostCallback ConnectOperationCompleted, SendOperationCompleted, ReceiveMessage, ReceiveUdpMessage;
        /// <summary>
        /// Created per connect attempt. It captures the current synchronization context so Post
        /// runs the callbacks there, and OperationCompleted ends it on cancel or disconnect.
        /// </summary>
        AsyncOperation asyncOp;

        /// <summary>
        /// Only stores the key; no network activity starts until ConnectAsync or Connect is called.
        /// </summary>
        public WirelessClient(string key)
        {
            this.mState = WirelessClienConnecttState.State_UnConnect;
            this.mKey = key;
            ConnectOperationCompleted = new SendOrPostCallback(OnConnectOperationCompleted);
            SendOperationCompleted = new SendOrPostCallback(OnSendOperationCompleted);
            ReceiveMessage = new SendOrPostCallback(OnReceiveMessage);
            ReceiveUdpMessage = new SendOrPostCallback(OnReceiveUdpMessage);
            mIsClientStop = false;
            mSendingCmd = SendingCommand.Unsend;
        }

        public string IP
        {
            get
            {
                return this.mKey;
            }
        }

        public string Name
        {
            get
            {
                return this.mName;
            }
        }

        /// <summary>
        /// 封装connect方法
        /// </summary>
        public void ConnectAsync()
        {
            // Throws before any state changes if the key is not a valid IP address.
            IPAddress ip = IPAddress.Parse(this.mKey);
            mTcpClient = new TcpClient();
            // Must be created before BeginConnect so that ConnectCallback can post through it.
            asyncOp = AsyncOperationManager.CreateOperation(null);
            mTcpClient.BeginConnect(ip, TCP_SERVER_PORT, ConnectCallback, mTcpClient);
            mState = WirelessClienConnecttState.State_Connecting;
        }

        /// <summary>
        /// Only acts while Connecting, which covers both the TCP connect and the handshake until
        /// the UDP port is acknowledged.
        /// </summary>
        public void CancelConnect()
        {
            if(this.mState != WirelessClienConnecttState.State_Connecting){
                return;
            }
            
            // Set first so that the failure reported by the closing socket is treated as
            // intentional.
            mIsClientStop = true;
            mTcpClient.Close();
            uiFile = null;
            mSendingCmd = SendingCommand.Unsend;
            asyncOp.OperationCompleted();
            mState = WirelessClienConnecttState.State_UnConnect;
        }

        /// <summary>
        /// Blocking variant that connects on the calling thread and returns whether the TCP
        /// connection is up. The handshake is left to OnConnectOperationCompleted, which runs later
        /// on the captured context.
        /// </summary>
        public bool Connect()
        {	
            IPAddress ip = IPAddress.Parse(this.mKey);
            mTcpClient = new TcpClient();
            // Reset so that a failure after an earlier cancel or disconnect is reported again.
            mIsClientStop = false;
            asyncOp = AsyncOperationManager.CreateOperation(null);
            try
            {
                mTcpClient.Connect(ip, TCP_SERVER_PORT);
            }
            catch (SocketException e)
            {
                asyncOp.Post(ConnectOperationCompleted, e);
            }

            // A refused or unreachable connect leaves Connected false, so the method returns false
            // after the exception has been posted.
            if (!mTcpClient.Connected)
            {
                mState = WirelessClienConnecttState.State_UnConnect;
                return false;
            }
            asyncOp.Post(ConnectOperationCompleted, null);
            mState = WirelessClienConnecttState.State_Connecting;
            return true;
        }

        /// <summary>
        /// Only acts when Connected; during the handshake, CancelConnect is the way to stop.
        /// </summary>
        public void Disconnect()
        {
            if (this.mState != WirelessClienConnecttState.State_Connected)
            {
                return;
            }

            // Set before the sockets close so that ReceiveCallback's error path does not post a
            // failure.
            mIsClientStop = true;
            mUdpSocket.Close();
            mTcpClient.Client.Close();
            mTcpClient.Close();
            mUdpSocket = null;
            mTcpClient = null;
            uiFile = null;
            mSendingCmd = SendingCommand.Unsend;
            asyncOp.OperationCompleted();
            mState = WirelessClienConnecttState.State_UnConnect;
        }

        /// <summary>
        /// Runs on a thread-pool thread. It only completes the connect and posts the outcome: null
        /// for success, or the SocketException.
        /// </summary>
        private void ConnectCallback(IAsyncResult result)
        {
            TcpClient client = (TcpClient)result.AsyncState;
            try
            {
                client.EndConnect(result);
                
                asyncOp.Post(ConnectOperationCompleted, null);
            }
            catch (SocketException e)
            {
                asyncOp.Post(ConnectOperationCompleted, e);
                return;
            }
            catch (Exception)
            {
                // Other exceptions, such as from a client already closed by CancelConnect, end the
                // attempt without posting.
                return;
            }
        }

        /// <summary>
        /// Throws unless connected with no request pending. Each later device reply advances the
        /// transfer in OnReceiveMessage: one file per reply, then the end message, then the
        /// completion event.
        /// </summary>
        public void StartGameUIAsync(Game game)
        {
            if (this.mState != WirelessClienConnecttState.State_Connected ||
                this.mSendingCmd != SendingCommand.Unsend)
            {
                throw new Exception();
            }
            // Copies the list so that the game's own list is not consumed.
            uiFile = new Queue<string>(game.GetUiFileList());
            mSendingCmd = SendingCommand.StartGameUI;
            Message m = new Message(Message.MSG_START_SEND_UI);
            Send(m.getMessageBytes());
        }

        /// <summary>
        /// A single handler for connect success, connect failure and lost connection. A null
        /// argument with a connected client means success and starts the handshake; an exception,
        /// or null with the client already closed (as ReceiveCallback posts), tears everything
        /// down.
        /// </summary>
        private void OnConnectOperationCompleted(Object arg)
        {// 完成连接
            if (arg == null && mTcpClient.Connected == true)
            {
                // Reading starts before the first request is written so that its reply is not
                // missed.
                StartReceive();
                mSendingCmd = SendingCommand.GetMobileInfo;
                Message m = new Message(Message.MSG_READ_INFO);
                Send(m.getMessageBytes());
            }
            else
            {
                if (mTcpClient.Connected)
                {
                    mTcpClient.Close();
                }
                mTcpClient = null;
                if (mUdpSocket != null)
                {
                    mUdpSocket.Close();
                }
                mState = WirelessClienConnecttState.State_UnConnect;
                // The dialog shows at most once per connection. mIsClientStop is set here and
                // stays set until Connect resets it, so later failure posts stay silent.
                if (!mIsClientStop)
                {
                    if (OnConnectViewChange != null)
                    {
                        OnConnectViewChange();
                    }
                    mIsClientStop = true;
                    GameClient.Message message = new GameClient.Message();
                    message.SetMessage("WIFI连接中断！！");
                    message.ShowDialog();
                }
            }
        }

        public WirelessClienConnecttState ConnectState
        {
            get
            {
                return this.mState;
            }
        }

        
        /// <summary>
        /// Fire-and-forget: write errors, including those from a closed or null client, are
        /// swallowed here or passed to OnSendOperationCompleted, which ignores them.
        /// </summary>
        private void Send(byte[] data)
        {
            try
            {
                NetworkStream ns = mTcpClient.GetStream();
                ns.BeginWrite(data, 0, data.Length, new AsyncCallback(SendCallback), ns);
            }
            catch (Exception)
            {
                return;
            }
        }

        private void SendCallback(IAsyncResult result)
        {
            NetworkStream ns = (NetworkStream)result.AsyncState;
            try
            {
                ns.EndWrite(result);
                asyncOp.Post(SendOperationCompleted, null);
            }
            catch (Exception e)
            {
                asyncOp.Post(SendOperationCompleted, e);
                return;
            }
        }

        private void OnSendOperationCompleted(Object arg)
        {
        }

        /// <summary>
        /// The window whose panels are updated when the device name arrives; OnReceiveMessage uses
        /// it in the name step.
        /// </summary>
        public void SetClient(GameClientWindow client)
        {
            mClient = client;
        }

        /// <summary>
        /// Runs on the asyncOp thread for every TCP message with id 3 or higher other than
        /// MSG_TCP_UNCONNECT. Each reply moves mSendingCmd to the next request and sends it; the
        /// reply body is read only in the name step.
        /// </summary>
        private void OnReceiveMessage(Object arg)
        {
            byte[] receiveBuffer = arg as byte[];
            try
            {
                switch (mSendingCmd)
                {
                    case SendingCommand.GetMobileInfo:
                        {
                            mSendingCmd = SendingCommand.SetUdpPort;
                            int len = 0;
                            // The name is up to 32 ASCII bytes after the 4-byte message id and
                            // ends at the first zero byte. Example: bytes 4-8 holding "Phone"
                            // followed by 0 give len 5 and mName "Phone".
                            for (int i = 0; i < 32; i++)
                            {
                                if (receiveBuffer[i + 4] == 0)
                                {
                                    break;
                                }
                                len++;
                            }
                            mName = Encoding.ASCII.GetString(receiveBuffer, 4, len);
                            mClient.panelIpAddress.Visibility = System.Windows.Visibility.Hidden;
                            mClient.panelConfirm.Visibility = System.Windows.Visibility.Visible;
                            mClient.textConnectSuccess.Content="[ "+mName+" ]";
                            Message m = new Message(Message.MSG_UDP_PORT, UDP_SERVER_PORT);
                            Send(m.getMessageBytes());
                            break;
                        }
                    // The device's reply to the UDP port message completes the handshake; only now
                    // does the state become Connected and the UDP listener bind.
                    case SendingCommand.SetUdpPort:
                        mSendingCmd = SendingCommand.Unsend;
                        mState = WirelessClienConnecttState.State_Connected;
                        StartUdpServer();
                        break;
                    case SendingCommand.StartGameUI:
                    case SendingCommand.SendUIFile:
                        // Example: with two files queued, the start reply sends file 1 and its
                        // reply sends file 2. The next reply finds the queue empty and sends the
                        // end message, and the reply to that fires OnStartGameUICompleted.
                        if (uiFile.Count == 0)
                        {
                            mSendingCmd = SendingCommand.StopGameUI;
                            Message m = new Message(Message.MSG_END_SEND_UI);
                            Send(m.getMessageBytes());
                        }
                        else
                        {
                            string file = uiFile.Dequeue();
                            mSendingCmd = SendingCommand.SendUIFile;
                            Message m = new Message(Message.MSG_SEND_FILE, file);
                            Send(m.getMessageBytes());
                        }
                        break;
                    case SendingCommand.StopGameUI:
                        mSendingCmd = SendingCommand.Unsend;
                        if (OnStartGameUICompleted != null)
                        {
                            OnStartGameUICompleted(this, new EventArgs());
                        }
                        break;
                }
            }
            catch (Exception)
            { }
             
        }

        /// <summary>
        /// Begins the read loop by requesting the 8-byte header: 4 marker bytes and a 32-bit body
        /// length.
        /// </summary>
        private void StartReceive()
        {
            try
            {
                NetworkStream ns = mTcpClient.GetStream();
                ReceiveState rs = new ReceiveState();
                rs.Buffer = new byte[8];
                rs.ns = ns;
                rs.Receive_State = ReceiveState.RECEIVE_HEADER;
                ns.BeginRead(rs.Buffer, 0, rs.Buffer.Length, new AsyncCallback(ReceiveCallback), rs);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Alternates between header and body reads on the same ReceiveState. Every path either
        /// starts the next read or leaves through the catch, so the loop runs until the stream
        /// fails or the disconnect message arrives.
        /// </summary>
        private void ReceiveCallback(IAsyncResult result)
        {
            ReceiveState rs = (ReceiveState)result.AsyncState;
            try
            {
                int byteRead = rs.ns.EndRead(result);
                if (byteRead > 0)
                {
                    if (rs.Receive_State == ReceiveState.RECEIVE_HEADER)
                    {
                        // Every frame starts with the ASCII marker "17WE"; anything else is
                        // treated as a broken stream and ends the connection.
                        string str = Encoding.ASCII.GetString(rs.Buffer, 0, 4);
                        if (str.Equals("17WE"))
                        {
                            int lenth = BitConverter.ToInt32(rs.Buffer, 4);
                            if (lenth < 0)
                            {
                                rs.ns.Flush();
                                throw new Exception("Receive data format error! Message length is negative!");
                            }
                            rs.Body = new MemoryStream();
                            rs.Remaining = lenth;
                            // The buffer is capped at the client's receive buffer size, so large
                            // bodies arrive over several reads. Example: a length of 20000 with a
                            // receive buffer of 8192 reads 8192, 8192, then 3616 bytes.
                            rs.Buffer = new byte[Math.Min(lenth, mTcpClient.ReceiveBufferSize)];
                            rs.Receive_State = ReceiveState.RECEIVE_MSG;
                            rs.ns.BeginRead(rs.Buffer, 0, rs.Buffer.Length, new AsyncCallback(ReceiveCallback), rs);
                        }
                        else{
                            rs.ns.Flush();
                            throw new Exception("Receive data format error! Receive data is not 17we!");
                        }
                    }
                    else
                    {
                        rs.Body.Write(rs.Buffer, 0, byteRead);
                        rs.Remaining -= byteRead;
                        if (rs.Remaining > 0)
                        {
                            // Never asks for more than Remaining, so bytes of the next frame are
                            // not read into this body.
                            rs.ns.BeginRead(rs.Buffer, 0, Math.Min(rs.Remaining, rs.Buffer.Length), new AsyncCallback(ReceiveCallback), rs);
                            return;
                        }
                        byte[] msg = rs.Body.ToArray();
                        rs.Body = null;
                        // The first 4 body bytes are the message id. Below 3 is an input event,
                        // MSG_TCP_UNCONNECT ends the connection, and anything else is a reply to
                        // the pending request.
                        int msg_id = BitConverter.ToInt32(msg, 0);
                        if (msg_id < 3)
                        {
                            if (OnWirelessClientEvent != null)
                                OnWirelessClientEvent(this, new WirelessClientEventArgs(msg));
                        }
                        else if (msg_id == Message.MSG_TCP_UNCONNECT)
                        {
                            // Closing first makes Connected false, so the posted null is handled
                            // as a lost connection rather than as a new success.
                            mTcpClient.Close();
                            asyncOp.Post(ConnectOperationCompleted, null);
                            return;
                        }
                        else
                        {
                            asyncOp.Post(ReceiveMessage, msg);
                        }
                        // A fresh 8-byte buffer is needed because the body buffer may have a
                        // different size.
                        rs.Buffer = new Byte[8];
                        rs.Receive_State = ReceiveState.RECEIVE_HEADER;
                        rs.ns.BeginRead(rs.Buffer, 0, rs.Buffer.Length, new AsyncCallback(ReceiveCallback), rs);
                    }
                }
                else
                {
                    // A zero-byte read means the remote side closed the stream.
                    mState = WirelessClienConnecttState.State_UnConnect;
                    throw new Exception("The connection was closed by the remote side!");
                }
            }
            catch (Exception)
            {
                // A broken stream or message ends the connection, reported as a disconnect
                // unless CancelConnect or Disconnect closed it.
                rs.ns.Close();
                if (!mIsClientStop)
                    asyncOp.Post(ConnectOperationCompleted, null);
                return;
            }
        }

        /// <summary>
        /// Per-connection read state shared across ReceiveCallback calls: the stream, the current
        /// buffer, whether a header or a body is expected, the body collected so far, and how many
        /// of its bytes are still missing.
        /// </summary>
        class ReceiveState
        {
            public const int RECEIVE_HEADER = 1;
            public const int RECEIVE_MSG = 2;

            public NetworkStream ns = null;
            public Byte[] Buffer = null;
            public int Receive_State = 0;
            public MemoryStream Body = null;
            public int Remaining = 0;
        }

        /// <summary>
        /// Binds to all local interfaces on the port announced to the device, then starts the
        /// receive loop with a 32-byte buffer; datagrams from any sender are accepted.
        /// </summary>
        public void StartUdpServer()
        {
            IPEndPoint ipep = new IPEndPoint(IPAddress.Any, UDP_SERVER_PORT);
            mUdpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            mUdpSocket.Bind(ipep);
            IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
            EndPoint Remote = (sender);
            UdpReceiveState urs = new UdpReceiveState(mUdpSocket, new Byte[32]);
            mUdpSocket.BeginReceiveFrom(urs.b, 0, urs.b.Length, SocketFlags.None, ref Remote, new AsyncCallback(UdpReceiveCallback), urs);
        }

        /// <summary>
        /// Holds the socket and the buffer for the pending receive.
        /// </summary>
        class UdpReceiveState
        {
            public Socket s;
            public Byte[] b;
            public UdpReceiveState(Socket s, byte[] b)
            {
                this.s = s;
                this.b = b;
            }
        }

        /// <summary>
        /// Receiving continues only through the re-arm calls inside the try. Any exception, such as
        /// the one raised when Disconnect closes the socket, ends the loop.
        /// </summary>
        private void UdpReceiveCallback(IAsyncResult result)
        {
            UdpReceiveState urs = (UdpReceiveState)result.AsyncState;
            try
            {
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                EndPoint Remote = (sender);
                int len = urs.s.EndReceiveFrom(result, ref Remote);
                // A datagram of another length, or starting with 0, is skipped like a foreign one.
                if (len != urs.b.Length || urs.b[0] == 0)
                {
                    mUdpSocket.BeginReceiveFrom(urs.b, 0, urs.b.Length, SocketFlags.None, ref Remote, new AsyncCallback(UdpReceiveCallback), urs);
                }
                else
                {
                    string str = Encoding.ASCII.GetString(urs.b, 0, 4);
                    if (str.Equals("17WE"))
                    {
                        // An accepted datagram is 8 header bytes followed by a 24-byte payload.
                        // The payload is copied out so that the posted array is independent of the
                        // receive buffer.
                        byte[] temp = new byte[24];
                        MemoryStream ms = new MemoryStream(urs.b);
                        ms.Position = 8;
                        ms.Read(temp, 0, 24);
                        asyncOp.Post(ReceiveUdpMessage, temp);
                        // Each accepted datagram gets a new buffer for the next receive.
                        urs.b = new Byte[32];
                        mUdpSocket.BeginReceiveFrom(urs.b, 0, urs.b.Length, SocketFlags.None, ref Remote, new AsyncCallback(UdpReceiveCallback), urs);
                    }
                    else
                    {
                        mUdpSocket.BeginReceiveFrom(urs.b, 0, urs.b.Length, SocketFlags.None, ref Remote, new AsyncCallback(UdpReceiveCallback), urs);
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Runs on the asyncOp thread; the payload is decoded with WirelessClientEventArgs, which
        /// reads its first 20 bytes.
        /// </summary>
        private void OnReceiveUdpMessage(Object arg)
        {
            byte[] receiveBuffer = arg as byte[];
            WirelessClientEventArgs e = new WirelessClientEventArgs(receiveBuffer);
            if (OnWirelessClientEvent != null)
                OnWirelessClientEvent(this, e);
        }

        /// <summary>
        /// Builds an outgoing frame: the four marker characters, a 32-bit body length, then a body
        /// that starts with the message id. BinaryWriter writes integers little-endian, and with
        /// its default encoding writes each ASCII char as one byte.
        /// </summary>
        class Message
        {
            public const int MSG_READ_INFO = 100;
            public const int MSG_UDP_PORT = 101;
            public const int MSG_START_SEND_UI = 102;
            public const int MSG_END_SEND_UI = 103;
            public const int MSG_SEND_FILE = 104;       // transfer files by socket.
            public const int MSG_TCP_UNCONNECT = 105;   // disconnect msg.

            MemoryStream ms;
            BinaryWriter bw;

            private Message()
            {
                ms = new MemoryStream();
                bw = new BinaryWriter(ms);

                bw.Write('1');
                bw.Write('7');
                bw.Write('W');
                bw.Write('E');
            }

            /// <summary>
            /// The body is the message id alone, so the length field is 4 and the frame is 12
            /// bytes.
            /// </summary>
            public Message(int msg)
                : this()
            {
                bw.Write(4);
                bw.Write(msg);
            }

            /// <summary>
            /// The body is the id, a 128-byte name field and the whole file content, which is read
            /// entirely into memory. Example: a 1000-byte file gives a length of 1132 and a
            /// 1140-byte frame.
            /// </summary>
            public Message(int msg, string file)
                : this()
            {
                byte[] fileBuffer = File.ReadAllBytes(file);

                bw.Write(132 + fileBuffer.Length);

                bw.Write(msg);

                // Transfer file name.
                // 128byte
                byte[] name = new byte[128];
                // Only the text after the last backslash is sent; a path with no backslash is sent
                // whole, since LastIndexOf returns -1. The name is encoded with Encoding.Default,
                // and the rest of the 128 bytes stay zero.
                string fileName = file.Substring(file.LastIndexOf('\\') + 1);
                Encoding.Default.GetBytes(fileName, 0, fileName.Length, name, 0);
                bw.Write(name);

                // Transfer file context.
                bw.Write(fileBuffer);
            }

            /// <summary>
            /// The body is the id and the port, so the length field is 8 and the frame is 16 bytes.
            /// </summary>
            public Message(int msg, int port)
                : this()
            {
                bw.Write(8);
                bw.Write(msg);
                bw.Write(port);
            }

            /// <summary>
            /// Returns a copy of everything written so far and can be called more than once.
            /// </summary>
            public byte[] getMessageBytes()
            {
                return ms.ToArray();
            }
        }
    }
    /// <summary>
    /// 用户登录的服务 返回类
    /// </summary>
    public class UserLoginCompletedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Exactly one of the two is set, depending on which constructor ran; the other is null.
        /// </summary>
        private UserInfo mUserInfo;
        private ErrorInfo mErrorInfo;
        public UserLoginCompletedEventArgs(UserInfo userInfo)
        {
            this.mUserInfo = userInfo;
            this.mErrorInfo = null;
        }

        public UserLoginCompletedEventArgs(ErrorInfo errorInfo)
        {
            this.mUserInfo = null;
            this.mErrorInfo = errorInfo;
        }

        public UserInfo UserInfo
        {
            get
            {
                return this.mUserInfo;
            }
        }

        public ErrorInfo ErrorInfo
        {
            get
            {
                return this.mErrorInfo;
            }
        }
    }

    /// <summary>
    /// A mutable holder for login result fields; nothing here validates or fills them.
    /// </summary>
    public class UserInfo
    {
        private int mErrorcode;
        private String mUserId;
        private String mUserName;
        private String mUserPoint;
        private String mSid;

        public int Errorcode
        {
            get
            {
                return this.mErrorcode;
            }
            set
            {
                this.mErrorcode = value;
            }
        }

        public String UserId
        {
            get
            {
                return this.mUserId;
            }
            set
            {
                this.mUserId = value;
            }
        }

        public String UserName
        {
            get
            {
                return this.mUserName;
            }
            set
            {
                this.mUserName = value;
            }
        }

        public String UserPoint
        {
            get
            {
                return this.mUserPoint;
            }
            set
            {
                this.mUserPoint = value;
            }
        }

        public String Sid
        {
            get
            {
                return this.mSid;
            }
            set
            {
                this.mSid = value;
            }
        }
    }

    /// <summary>
    /// Carries the error of an asynchronous service call, stored exactly as passed, so it may be
    /// null.
    /// </summary>
    public class AsyncServiceCompletedEventArgs : System.EventArgs
    {
        private ErrorInfo mErrorInfo;
        public AsyncServiceCompletedEventArgs(ErrorInfo errorInfo)
        {
            this.mErrorInfo = errorInfo;
        }

        public ErrorInfo ErrorInfo
        {
            get
            {
                return this.mErrorInfo;
            }
        }
    }	
}
