/*
 * Sends commands to a device over a serial port or UDP and waits for replies. Each command except
 * UDP connect builds a 261-byte block: command bytes first, then a 16-bit sum of bytes 0..258 in
 * bytes 259 and 260. Over serial, protocolpecr.package turns the block into a 302-byte frame; over
 * UDP the block is sent unframed. execute routes it to WriteComm or WriteUdp, which send up to
 * retrycnt times and pass each reply to protocolpecr.unpackage, while abort can end the wait
 * through the shared terminal flag. open should run after Mode and the endpoint are set.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;

namespace ValvaTro
{
    /// <summary>
    /// One baud rate the connect scan can try, with IsCheck marking that it has already been tried
    /// in the current scan.
    /// </summary>
    class brinfo
    {
        int baudrate;
        bool ischeck;
        public brinfo(int value, bool chk)
        {
            baudrate = value;
            ischeck = chk;
        }
        public int BaudRate
        {
            get
            {
                return baudrate;
            }
            set
            {
                baudrate = value;
            }
        }
        public bool IsCheck
        {
            get
            {
                return ischeck;
            }
            set
            {
                ischeck = value;
            }
        }
    }
    /// <summary>
    /// Holds the candidate rates in trial order 9600, 115200, 19200, 38400, 57600; Init clears
    /// every tried flag before a scan, and next hands out the first untried entry.
    /// </summary>
    class brclass
    {
        List<brinfo> brBuffer;
        public void Init()
        {
            for (int i = 0; i < brBuffer.Count; i++)
            {
                brBuffer[i].IsCheck = false;
            }
        }
        public brclass()
        {
            brBuffer = new List<brinfo>();
            brBuffer.Add(new brinfo(9600, false));
            brBuffer.Add(new brinfo(115200, false));
            brBuffer.Add(new brinfo(19200, false));
            brBuffer.Add(new brinfo(38400, false));
            brBuffer.Add(new brinfo(57600, false));
        }
        /// <summary>
        /// Returns null once all five entries are marked; it does not mark the entry itself, so a
        /// caller that never sets IsCheck gets the same rate back each time.
        /// </summary>
        public brinfo next()
        {
            for (int i = 0; i < brBuffer.Count; i++)
            {
                if (brBuffer[i].IsCheck == false)
                {
                    return brBuffer[i];
                }
            }
            return null;
        }
    }

    class pecr
    {
        /// <summary>
        /// Size of a serial frame: start byte, 37 groups of eight bytes for the 259 data bytes, two
        /// sum bytes, their high-bit byte, the end byte and one trailing byte.
        /// </summary>
        const int package_db_len = 302;
        /// <summary>
        /// Size of the unframed block: 259 data bytes followed by the two sum bytes at 259 and 260.
        /// </summary>
        const int package_db_d_len=261;
        const int BufLen = 1024;
        protocolpecr protocol = null;
        communicationOption mode = communicationOption.cmUDP;   // 通讯模式
        string commname = "com1";   //串口通讯端口
        long baudrate = 9600;           // 串口通讯波特率
        string host = "";
        int port = 5001;
        SerialPort port1 = null;        // 串口通讯
        UdpClient udp1 = null;          // 以太网通讯

        bool active = false;            // 通讯已打开
        int timeout = 500;              // 通讯超时时间
        int retrycnt = 3;               // 通讯重试次数
        bool terminal = false;          // 通讯已终止

        /// <summary>
        /// Running byte count and last read length of the current serial reply; both are used only
        /// inside WriteComm.
        /// </summary>
        int sumlen = 0;
        int tLen = 0;
        Aclasencode encoding = null;

        brclass br1 = null;
        public pecr()
        {
            encoding = new Aclasencode();
            protocol = new protocolpecr();
            port1 = new SerialPort();
            udp1 = new UdpClient();
            br1 = new brclass();
        }
        ~pecr()
        {
            close();
            encoding = null;
            protocol = null;
            port1.Dispose();
            port1 = null;
            udp1.Close();
            udp1 = null;
            br1 = null;
        }

        public int TimeOut
        {
            get
            {
                return timeout;
            }
            set
            {
                timeout = value;
            }
        }

        public int RetryCount
        {
            get
            {
                return retrycnt;
            }
            set
            {
                retrycnt = value;
            }
        }

        public bool Active
        {
            get
            {
                return active;
            }
        }

        public communicationOption Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }

        public string CommName
        {
            get
            {
                return commname;
            }
            set
            {
                commname = value;
            }
        }

        public long BaudRate
        {
            get
            {
                return baudrate;
            }
            set
            {
                baudrate = value;
            }
        }

        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }

        public string Host
        {
            get
            {
                return host;
            }
            set
            {
                host = value;
            }
        }

        /// <summary>
        /// Sets active only when the port or socket opened; any exception is swallowed and leaves
        /// active false, so a failure shows only through Active.
        /// </summary>
        public void open()
        {
            try
            {
                active = false;
                switch (mode)
                {
                    case communicationOption.cmCOM:
                        port1.PortName = commname;
                        port1.BaudRate = (int)baudrate;
                        port1.Open();
                        active = port1.IsOpen;
                        break;
                    case communicationOption.cmUDP:
                        // UDP Connect only fixes the default remote host for Send, so active
                        // becomes true without any exchange with the device.
                        udp1.Connect(host, port);
                        active = true;
                        break;
                }
            }
            catch
            {
            }
        }

        public void close()
        {
            switch (mode)
            {
                case communicationOption.cmCOM:
                    port1.Close();
                    active = port1.IsOpen;
                    break;
                case communicationOption.cmUDP:
                    active = false;
                    break;
            }
        }

        /// <summary>
        /// Sends count bytes of wbuf, then polls every 50 ms, appending reads to buffer until
        /// unpackage accepts the bytes so far or timeout elapses, then resends, up to retrycnt
        /// sends. The mode parameter shadows the field and selects how the reply is parsed. With
        /// timeout 500 and retrycnt 3, a silent device costs three sends of ten polls each, about
        /// 1.5 s.
        /// </summary>
        bool WriteComm(communicationOption mode, byte[] wbuf, out byte[] desbuf, int count)
        {
            byte[] buffer = new byte[BufLen];
            int polling = 50;
            int rttcnt = 0;
            int actlen = 0;
            bool unpacked = false;

            // A read waits at most one polling interval, so a quiet port throws a TimeoutException
            // that the empty catch below ignores.
            port1.ReadTimeout = polling;

            Array.Clear(buffer, 0, BufLen);
            desbuf = null;

            terminal = false;
            while (!terminal)
            {
                if (rttcnt >= retrycnt)
                    return false;
                rttcnt++;
                try
                {
                    port1.Write(wbuf, 0, count);
                }
                catch
                {
                    return false;
                }
                int TotalTime = 0;
                // Each resend restarts accumulation at offset 0, so the new reply overwrites the
                // start of the buffer.
                sumlen=0;
                while (!terminal && TotalTime < timeout)
                {
                    TotalTime += polling;
                    Thread.Sleep(polling);
                    try
                    {
                        // Reads only into the free tail of buffer; the whole accumulated prefix is
                        // reparsed after every read because a reply may arrive in pieces.
                        tLen = port1.Read(buffer, sumlen, (BufLen - sumlen));
                        sumlen += tLen;
                        actlen = sumlen;
                    }
                    catch   
                    {
                    }
                    if (actlen > 0)
                    {
                        // Parsing starts at buffer[0], so the reply must begin with the first byte
                        // read after the send.
                        if (protocol.unpackage(mode, buffer, out desbuf, actlen)==true)
                        {
                            terminal = true;
                            unpacked = true;
                        }
                    }
                }
            }

            // abort also ends the loops, with no reply unpacked.
            return unpacked;
        }

        /// <summary>
        /// Same send-and-wait cycle as WriteComm but over the UDP socket, polling every 10 ms; each
        /// datagram is judged alone, and one that unpackage rejects is dropped while the wait goes
        /// on. Because the loop runs while TotalTime &lt;= timeout, 500 ms gives 51 polls per send.
        /// </summary>
        bool WriteUdp(communicationOption mode, byte[] wbuf, out byte[] desbuf, int count)
        {
            int rttcnt = 0;
            byte[] buffer = new byte[BufLen];
            
            desbuf = null;
            // As in WriteComm, an earlier abort or serial reply must not stop this command.
            terminal = false;
            while (!terminal && rttcnt < retrycnt)
            {
                rttcnt++;
                try
                {
                    udp1.Send(wbuf, count);
                }
                catch
                {
                    return false;
                }
                Array.Clear(buffer, 0, BufLen);
                // Receive replaces this endpoint with the sender's address; datagrams from any
                // source are accepted.
                System.Net.IPEndPoint sender=new System.Net.IPEndPoint(System.Net.IPAddress.Any,port);

                int TotalTime = 0;
                while (!terminal && TotalTime <= timeout)
                {
                    Thread.Sleep(10);
                    if (udp1.Available > 0)
                    {
                        byte[] b1 = udp1.Receive(ref sender);
                        if (protocol.unpackage(mode, b1, out desbuf, b1.Length) == true)
                        {
                            return true;
                        }
                    }
                    TotalTime += 10;
                }
            }
            return false;
        }

        /// <summary>
        /// commflag picks the transport and dbflag is passed on as the reply kind unpackage
        /// expects, cmDownload for acknowledgements and cmUpload for data; any other transport
        /// returns false without sending.
        /// </summary>
        bool execute(communicationOption commflag, byte[] buffer, out byte[] outbuffer, int count, communicationOption dbflag)
        {
            outbuffer = null;
            switch (commflag)
            {
                case communicationOption.cmCOM:
                    return WriteComm(dbflag, buffer, out outbuffer, count);
                case communicationOption.cmUDP:
                    return WriteUdp(dbflag, buffer, out outbuffer, count);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only sets the flag; a wait in progress notices it on its next poll, and the next send
        /// clears it again.
        /// </summary>
        public void abort()
        {
            terminal = true;
        }

        /// <summary>
        /// Over UDP it reports success without sending anything. Over serial it sends the handshake
        /// at each rate from brclass until one is acknowledged, then reopens the port at the
        /// configured rate.
        /// </summary>
        public bool connect(uint id)
        {
            if (mode == communicationOption.cmUDP)
            {
                return true;
            }
            byte[] db = new byte[package_db_len];
            byte[] db1 = new byte[package_db_len];
            int length = 0;
            int lend = 0;
            // Command bytes 0x0e, 0x01, 0x00, then the id from offset 3, the current date and time
            // from offset 7 and a rate code at offset 13.
            db[lend] = 0x0e;
            lend++;
            db[lend] = 0x01;
            lend++;
            db[lend] = 0x00;
            lend++;
            object val = id;
            encoding.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref val, ref db, lend, 4, 0);
            lend += 4;
            val = DateTime.Now;
            encoding.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtDATETIME, ref val, ref db, lend, 6, 0);
            lend += 6;
            byte brate = 0;
            // The code describes the configured rate, not the rate being tried; a rate outside the
            // five cases keeps code 0, the same as 9600.
            switch (baudrate)
            {
                case 9600: brate = 0; break;
                case 19200: brate = 1; break;
                case 38400: brate = 2; break;
                case 57600: brate = 3; break;
                case 115200: brate = 4; break;
            }
            db[lend] = brate;
            lend++;
            ushort checknum=protocol.checksum(ref db);
            db[package_db_d_len - 2] = encoding.Lo(checknum);
            db[package_db_d_len - 1] = encoding.Hi(checknum);
            if (mode == communicationOption.cmCOM)
            {
                if (protocol.package(db, out db1) == false)
                    return false;
                db1[package_db_len - 1] = 0xff;
                length = package_db_len;
                br1.Init();
                long tempbaudrate = baudrate;
                int allretry = retrycnt;
                // The handshake uses two tries per rate, so scanning all five rates stays short;
                // the configured count is restored afterwards.
                retrycnt = 2;
                bool connected = false;
                while (!connected)
                {
                    brinfo br = br1.next();
                    // Every rate failed: the loop ends and the port is restored as after a success.
                    if (br == null)
                        break;
                    br.IsCheck = true;
                    // Each attempt closes and reopens the port at the trial rate; if open fails,
                    // the write fails and the next rate is tried.
                    close();
                    baudrate = br.BaudRate;
                    open();
                    byte[] outbuffer;
                    connected = execute(mode, db1, out outbuffer, length, communicationOption.cmDownload);
                }
                close();
                retrycnt = allretry;
                // After the handshake the port reopens at the configured rate, not the rate that
                // answered.
                baudrate = tempbaudrate;
                open();
                return connected;
            }
            else
            {
                db1 = db;
                length = package_db_d_len;
                byte[] outbuffer;
                return execute(mode, db1, out outbuffer, length, communicationOption.cmDownload);
            }

        }

        /// <summary>
        /// Sends command bytes 0x0e, 0x02, 0x00 and the id at offset 3 at the current rate, with no
        /// rate scan, and succeeds when the reply is acknowledged.
        /// </summary>
        public bool disconnect(uint id)
        {
            byte[] db = new byte[package_db_len];
            byte[] db1 = new byte[package_db_len];
            int length = 0;
            int lend = 0;
            db[lend] = 0x0e;
            lend++;
            db[lend] = 0x02;
            lend++;
            db[lend] = 0x00;
            lend++;
            object val = id;
            encoding.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref val, ref db, lend, 4, 0);
            lend += 4;
            ushort checknum = protocol.checksum(ref db);
            db[package_db_d_len - 2] = encoding.Lo(checknum);
            db[package_db_d_len - 1] = encoding.Hi(checknum);

            if (mode == communicationOption.cmCOM)
            {
                if (protocol.package(db, out db1) == false)
                    return false;
                length = package_db_len;
            }
            else
            {
                db1 = db;
                length = package_db_d_len;
            }
            byte[] outbuffer;

            return execute(mode, db1, out outbuffer, length, communicationOption.cmDownload);

        }

        /// <summary>
        /// Writes one 256-byte page: dt at offset 0, addr through Lo and Hi at offsets 1 and 2, and
        /// buffer[0..255] at offsets 3..258. buffer must hold at least 256 bytes or the copy
        /// throws; extra bytes are ignored.
        /// </summary>
        public bool download(byte dt, ushort addr, byte[] buffer)
        {
            byte[] db = new byte[package_db_len];
            byte[] db1 = new byte[package_db_len];
            int length = 0;

            db[0] = dt;
            db[1] = encoding.Lo(addr);
            db[2] = encoding.Hi(addr);

            for (int i = 0; i < 256; i++)
            {
                db[3 + i] = buffer[i];
            }

            ushort checknum = protocol.checksum(ref db);
            db[package_db_d_len - 2] = encoding.Lo(checknum);
            db[package_db_d_len - 1] = encoding.Hi(checknum);
            if (mode == communicationOption.cmCOM)
            {
                if (protocol.package(db, out db1) == false)
                    return false;
                length = package_db_len;
            }
            else
            {
                db1 = db;
                length = package_db_d_len;
            }
            byte[] outbuffer;
            return execute(mode, db1, out outbuffer, length, communicationOption.cmDownload);
        }

        /// <summary>
        /// Requests one page with the same header as download and the payload left zero, then
        /// parses the reply as upload data. On success buffer holds 302 bytes: 259 decoded bytes,
        /// then their two sum bytes; after a failure it may be null or hold the last rejected
        /// decode.
        /// </summary>
        public bool upload(byte dt, ushort addr, out byte[] buffer)
        {
            byte[] db = new byte[package_db_len];
            byte[] db1 = new byte[package_db_len];
            int length = 0;

            buffer = null;
            Array.Clear(db, 0, package_db_len);
            db[0] = dt;
            db[1] = encoding.Lo(addr);
            db[2] = encoding.Hi(addr);

            ushort checknum = protocol.checksum(ref db);
            db[package_db_d_len - 2] = encoding.Lo(checknum);
            db[package_db_d_len - 1] = encoding.Hi(checknum);
            if (mode == communicationOption.cmCOM)
            {
                if (protocol.package(db, out db1) == false)
                    return false;
                length = package_db_len;
            }
            else
            {
                db1 = db;
                length = package_db_d_len;
            }
            return execute(mode, db1, out buffer, length, communicationOption.cmUpload);
        }
    }
}
