/*
 * Sends command frames to a device over a serial port or UDP and waits for a reply that passes the
 * frame checks. send loads the shared Protocol with command, package number and device id,
 * PackageDb builds the frame, and senddata passes it to the serial or UDP loop chosen by mode.
 * Each loop resends on timeout and feeds what it receives to CheckDb. On success the payload sits
 * in receivebuf and its length in ReceiveLength. Connection settings must be set before open, open
 * must come before send, and Fterminal is the stop flag shared by every wait loop.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Threading; //使用线程需要这个名字空间

namespace ValvaTro
{
    class UdpState   
{   
        public UdpClient u = null;   
        public IPEndPoint e = null;  
}   
    class HecrLink
    {
        /// <summary>
        /// Size of every frame buffer. A frame with payload needs 15 bytes besides the payload, so
        /// payloads above 1009 bytes do not fit.
        /// </summary>
        private const int BufLen = 1024;
        private Protocol protocol = null;
        private System.IO.Ports.SerialPort serialport = null;
        private UdpClient udpclient = null;

        //通信参数
        private  CommunicationMode fmode = CommunicationMode.cmUDP;
        private string fip = "";
        private int fport = 0;
        /// <summary>
        /// Device id written into the setup frame that open sends; send takes its id as a parameter
        /// instead.
        /// </summary>
        public long fecrid = 0;
        private string fportname = "";
        private long fbaudrate = 0;
        /// <summary>
        /// Milliseconds each try waits for a reply.
        /// </summary>
        private int ftimeout = 500;
        /// <summary>
        /// The serial loop allows one more try than this value, and the UDP loop allows exactly
        /// this many.
        /// </summary>
        private int fretrycnt = 3;
        /// <summary>
        /// Receives the payload of the last reply that passed CheckDb; receivebuf hands out this
        /// same array.
        /// </summary>
        private byte[] freceivebuf = new byte[BufLen];
        private byte[] rcvbuf = new byte[BufLen];

        private int receivelength=0;
        /// <summary>
        /// Stop flag for the wait loops. A checked serial reply sets it, and send and open clear it
        /// before sending.
        /// </summary>
        private bool Fterminal = false;
        /// <summary>
        /// Holds the byte count of the last serial read; sumlen below holds the running total for
        /// the current try.
        /// </summary>
        private int tLen = 0;
        private int sumlen = 0;
        /// <summary>
        /// Copied onto the Protocol before each frame is built.
        /// </summary>
        private string reportmode ;

        public int ReceiveLength
        {
            get { return receivelength; }
        }

        public bool terminal
        {
            // Setting true ends the send and receive loops at their next check.
            set { Fterminal = value;}
        }

        public string ReportMode
        {
            get { return reportmode;}
            set { reportmode = value; }
        }

        public HecrLink()
        {
            protocol = new Protocol();
            serialport = new System.IO.Ports.SerialPort();
            // The UdpClient starts unbound and only gets a remote end in open.
            udpclient=new UdpClient();
        }
        ~HecrLink()
        {
            protocol = null;
            serialport =null;
            udpclient = null;
        }

        /// <summary>
        /// 下发命令并等待响应
        /// </summary>
        /// <param name="wbuf">写缓冲区</param>
        /// <param name="Command">命令开始符</param>
        /// <param name="PackageNo">包数</param>
        /// <param name="Ecrid">设备号</param>
        /// <param name="count">下发数据包长度</param>
        /// <returns>若下发成功，则true 否 false</returns>
        public bool send(byte[] wbuf, uint Command, uint PackageNo,long Ecrid, int count)
        {
            // Clears the stop flag first. A true left over from the last reply would skip both
            // loops, and send would return false without sending.
            Fterminal = false;
            protocol.Command = Command;
            protocol.PackageNo = PackageNo;
            protocol.ReportMode = reportmode;
            protocol.EcrID = Ecrid;
            // len comes back as 13 header bytes, plus count and two CRC bytes when count is above
            // 0.
            byte[] OutBuffer = new byte[BufLen];
            Array.Clear(OutBuffer, 0, BufLen);

            int len = 0;

            len = protocol.PackageDb(wbuf, ref OutBuffer, count);
            return senddata(OutBuffer, len);
        }

        private bool senddata(byte[] wbuf, int count)
        {
            bool rst=false;

            // A mode other than COM or UDP sends nothing and returns false.
            if (fmode == CommunicationMode.cmCOM)
            {
                rst=sendcomdata(wbuf, count);
            }
            if (fmode == CommunicationMode.cmUDP)
            {
                rst=sendudpdata(wbuf, count);
            }
            return rst;
        }

        /// <summary>
        /// Sends up to fretrycnt+1 times. Each try polls in 10 ms steps for about ftimeout ms, and
        /// bytes pile up in a local buffer until the frame checks out. It returns true once a
        /// reply checks out, and false when a write fails or the tries run out.
        /// </summary>
        private bool sendcomdata(byte[] wbuf, int count)
        {
            bool rst = false;
            // This local buffer collects the serial bytes of this call only, and hides the field
            // of the same name.
            byte[] rcvbuf = new byte[BufLen];

            int nsend = 0;
            int rcvtotal = 0;
            serialport.ReadTimeout = ftimeout;
            Array.Clear(rcvbuf, 0, BufLen);
            while (Fterminal == false)
            {
                if (nsend >fretrycnt)
                    return false;
                nsend++;
                try
                {


                    serialport.Write(wbuf, 0, count);
                    rst = true;
                }
                catch
                {
                    return false;
                }

                int TimeCount = 0;//延时
                // Each try fills rcvbuf from the front again, so only bytes received in the
                // current try are counted.
                sumlen = 0;
                // With this short timeout, Read waits at most 10 ms. The exception it throws when
                // nothing arrives is swallowed by the catch below, so polling goes on.
                serialport.ReadTimeout = 10;
                while ((Fterminal == false))
                {
                    TimeCount += 10;
                    try
                    {
                        Thread.Sleep(10);
                        tLen = serialport.Read(rcvbuf, sumlen, BufLen - sumlen);
                        sumlen += tLen;
                        // CheckDb replaces rcvtotal with the payload length, so it gets a copy
                        // while sumlen keeps the byte count. Until the whole frame has arrived,
                        // CheckDb returns nonzero and the loop keeps reading.
                        rcvtotal = sumlen;
                        if (protocol.CheckDb(rcvbuf, ref freceivebuf, ref rcvtotal) == 0)
                        {
                            Fterminal = true;
                            receivelength = rcvtotal;
                        }
                    }
                    catch
                    {
                    }
                    // TimeCount counts only the 10 ms steps. With ftimeout 500 a try ends after 50
                    // polls, and each poll can also spend time in Read.
                    if (TimeCount >= ftimeout)
                    {
                        break;
                    }
                }
            }
            return rst;
        }

        private bool sendudpdata(byte[] wbuf, int count)
        {
            
            bool rst = false;
  
            int nsend=0;
            int rcvtotal = 0;
            while (Fterminal == false)
            {
                // With fretrycnt 3 this sends at most three times; with 0 it returns false without
                // sending.
                if (nsend >= fretrycnt)
                    return false;
                nsend++;
                try
                {
                    udpclient.Send(wbuf, count);
                    rst = true;
                }
                catch
                {
                    return false;
                }
                // Cleared before each try, so a failed check leaves no bytes from an earlier
                // reply.
                Array.Clear(freceivebuf, 0, BufLen);

                // Receive overwrites this with the sender's address.
                IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, fport);

                int TimeCount = 0;//延时
                //接收响应
                while (Fterminal == false)
                {
                    Thread.Sleep(10);
                    if (udpclient.Available > 0)
                    {
                        // Each datagram is checked on its own, so a frame split across datagrams
                        // never passes.
                        byte[] datagram = udpclient.Receive(ref RemoteIpEndPoint);
                        rcvtotal = datagram.Length;
                        if (protocol.CheckDb(datagram, ref freceivebuf, ref rcvtotal) == 0)
                        {
                            receivelength = rcvtotal;
                            return true;
                        }
                    }
                    TimeCount += 10;
                    // Breaks only once TimeCount exceeds ftimeout, so 500 allows 51 polls.
                    if (TimeCount > ftimeout)
                    {
                        break; //超过时间
                    }
                }
            }
            return rst;
        }



        /// <summary>
        /// The five speeds of the handshake; a speed's index is also its code, as pecr.connect
        /// codes them.
        /// </summary>
        private static readonly long[] Baudrates = { 9600, 19200, 38400, 57600, 115200 };

        /// <summary>
        /// Returns the index of rate in Baudrates, or 0, the code for 9600, when rate is not
        /// listed.
        /// </summary>
        private byte Getcmd(ulong rate)
        {
            byte t = 0x00;
            int i=0;
            while (i<=4)
            {
                if ((ulong)Baudrates[i] == rate)
                    t = (byte)i;
                i++;
            }
            return t;
        }

        /// <summary>
        /// Builds the 13-byte setup frame: 0xAA, fecrid as four big-endian bytes, inbuf copied from
        /// byte 5 on, and byte 12 as the sum of bytes 0 to 11 wrapped to a byte. Bytes between
        /// inbuf and byte 12 keep what outbuf held, so inbuf must not exceed seven bytes.
        /// </summary>
        private void SetCommandBuffer(byte[] inbuf, ref byte[] outbuf)
        {
            const int CommandLen = 13;
            Aclasencode aclasencode = new Aclasencode();
            int ItextPb= 0; //写指针位置
            byte sum = 0;
            outbuf[ItextPb] = 0xAA;
            ItextPb++;
            object OBJ = fecrid;

            aclasencode.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref OBJ, ref outbuf, ItextPb, 4, 0);
            ItextPb += 4;
            for (int i = 0; i < inbuf.Length; i++)
            {
                outbuf[ItextPb] = inbuf[i];
                ItextPb++;
            }

            for (int i = 0; i < CommandLen - 1; i++)
                sum+=outbuf[i];
            outbuf[CommandLen - 1] = sum;

        }
        /// <summary>
        /// Same lookup as Getcmd for a long; it also gives 0 for unlisted speeds.
        /// </summary>
        public int IndexOfBaudrate(long baudrate)
        {
            int index = 0;
            int i = 0;
            while (i <= 4)
            {
                if (Baudrates[i] == baudrate)
                    index = i;
                i++;
            }
            return index;
        }

        /// <summary>
        /// For COM, opens the port and sends a setup frame. If no reply comes, it tries the other
        /// index values and reopens at fbaudrate once one works, or gives false when none does.
        /// For UDP, it only connects. Any exception gives false.
        /// </summary>
        public bool open()
        {
            int k=0;
            byte cmd;
            byte[] Buf = new byte[4];
            byte[] OutBuf = new byte[13];
            Array.Clear(Buf, 0, Buf.Length);
            Array.Clear(OutBuf, 0, OutBuf.Length);
            try
            {
                if (fmode == CommunicationMode.cmCOM)
                {
                    cmd = Getcmd((ulong)fbaudrate);

                    // Four-byte setup payload whose third byte holds the speed code from Getcmd.
                    Buf[0] = 0x80;
                    Buf[1] = 0x00;
                    Buf[2] = cmd;
                    Buf[3] = 0x00;
                    // k is the index of the configured speed, which the retry loop skips because
                    // the first try already used it.
                    k = IndexOfBaudrate(fbaudrate);

                    serialport.Close();
                    serialport.BaudRate = (int)fbaudrate;
                    serialport.PortName = fportname;
                    try
                    {
                        serialport.Open();
                    }
                    catch
                    {
                        return false;
                    }
                    SetCommandBuffer(Buf, ref OutBuf);
                    // As in send, a reply to an earlier command must not end this one's wait.
                    Fterminal = false;
                    if (!sendcomdata(OutBuf, OutBuf.Length))
                    {         //设置失败
                        for (int j = 0; j <= 4; j++)
                        {
                            if (j == k)
                                continue;
                            // The frame keeps fbaudrate's code while the port steps through the
                            // other speeds.
                            cmd = Getcmd((ulong)fbaudrate);

                            serialport.Close();
                            serialport.BaudRate = (int)Baudrates[j];
                            serialport.PortName = fportname;
                            Buf[2] = cmd;
                            try
                            {
                                serialport.Open();
                            }
                            catch
                            {
                                return false;
                            }
                            SetCommandBuffer(Buf, ref OutBuf);
                            if (sendcomdata(OutBuf, OutBuf.Length))
                            {
                                // After a reply at another speed, the port reopens at fbaudrate.
                                // An exception here falls to the outer catch and gives false.
                                serialport.Close();
                                serialport.BaudRate = (int)fbaudrate;
                                serialport.PortName = fportname;
                                serialport.Open();
                                return true;
                            }

                        }
                        serialport.Close();
                        return false;
                    }
                }
                if (fmode == CommunicationMode.cmUDP)
                {
                    // Connect only sets the default remote end point; no packet is sent and no
                    // reply is checked.
                    udpclient.Connect(fip, fport);

                }
                // Reached after a good serial handshake, after Connect, or when mode is neither
                // COM nor UDP.
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void close()
        {
            if (fmode == CommunicationMode.cmCOM)
            {
                serialport.Close();

            }
            if (fmode == CommunicationMode.cmUDP)
            {
                udpclient.Close();
                // A closed client can't connect again, so the next open gets a new one.
                udpclient = new UdpClient();
            }
        }



        public CommunicationMode mode
        {
            get { return fmode; }
            set { fmode = value; }
        }

        public string ip
        {
            get { return fip; }
            set { fip = value; }
        }

        public int port
        {
            get { return fport; }
            set { fport = value; }
        }

        public long Ecrid
        {
            get { return fecrid; }
            set { fecrid = value; }
        }


        public string portname
        {
            get { return fportname; }
            set { fportname = value; }
        }

        public long baudrate
        {
            get { return fbaudrate; }
            set { fbaudrate = value; }
        }

        public int timeout
        {
            get { return ftimeout; }
            set { ftimeout = value; }
        }
        public int retrycnt
        {
            get { return fretrycnt; }
            set { fretrycnt = value; }
        }
        public byte[] receivebuf
        {
            // Returns the internal array itself, so its contents change with the next reply.
            get { return freceivebuf; }
        }

    }
}
