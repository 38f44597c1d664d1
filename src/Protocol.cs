/*
 * Builds and checks device frames on top of the inherited field encoder. A frame starts with a
 * 13-byte header: 0xAA, a 4-byte device id, a 2-byte command, a 2-byte package number, that
 * number's low byte again, a 2-byte payload length and a header sum. When the length is above 0,
 * the payload and a 2-byte CRC follow, all big-endian. PackageDb reads the properties, and CheckDb
 * writes the parsed reply header back into the same fields.
 */
using System;

namespace ValvaTro
{
    class Protocol : Aclasencode
    {
        private uint command = 0;
        private uint packageno = 0;
        private long ecrid = 0;
        private string reportmode = "X";

        public uint Command
        {
            get { return command; }
            set { command = value; }
        }

        public uint PackageNo
        {
            get { return packageno; }
            set { packageno = value; }
        }

        public long EcrID
        {
            get { return ecrid; }
            set { ecrid = value; }
        }

        public string ReportMode
        {
            get { return reportmode; }
            set { reportmode = value; }
        }

        private const int CommandLen = 13;
        /// <summary>
        /// Feeds one byte into a running CRC, most significant bit first, with polynomial 0x1021;
        /// callers start from 0. From 0, the byte 0x01 only sets the top bit on the eighth step,
        /// giving 0x1021.
        /// </summary>
        private void CRC16(ref ushort CRCSum, byte Data)
        {
            ushort j = 0;
            ushort PP = (ushort)(Data << 8);

            for (j = 0; j < 8; j++)
            {
                if (((CRCSum ^ PP) & 0x8000) == 0x8000)
                {
                    CRCSum = (ushort)((CRCSum << 1) ^ 0x1021);
                }
                else
                {
                    CRCSum = (ushort)(CRCSum << 1);
                }
                PP <<= 1;
            }
        }
        public int PackageDb(byte[] InBuffer, ref byte[] OutBuffer,int count)
        {
            int iTtext = 0;
            byte sum = 0;
            ushort usCrcSum = 0;
            OutBuffer[iTtext] = 0xAA;
            iTtext++;

            object obj =ecrid;
            ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref obj, ref OutBuffer, iTtext, 4, 0);
            iTtext += 4;
            object TmpobjCmd = Command;
            ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref TmpobjCmd, ref OutBuffer, iTtext, 2, 0);
            iTtext +=2;
            object TmpobjNo = PackageNo;
            ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref TmpobjNo, ref OutBuffer, iTtext, 2, 0);
            iTtext += 2;
            // Byte 9 repeats the low byte of PackageNo, so package 3 gives 00 03 03.
            OutBuffer[iTtext] = (byte)PackageNo;
            iTtext++;

            object objLen = count ;
            ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref objLen, ref OutBuffer, iTtext, 2, 0);
            iTtext += 2;

            // The header sum adds bytes 0 to 11 and wraps at 256.
            for(int i=0;i<12;i++)
            {
                sum+=OutBuffer[i];
            }
            OutBuffer[iTtext] = sum;
            iTtext++;

            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    OutBuffer[iTtext] = InBuffer[i];
                    CRC16(ref usCrcSum, InBuffer[i]);
                    iTtext++;
                }
                object objCrc =usCrcSum;
                ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref objCrc, ref OutBuffer, iTtext, 2, 0);
                iTtext += 2;
            }
            return iTtext;
        }

        /// <summary>
        /// Returns 0 for a good frame, -4 for fewer than 13 bytes, -1 without 0xAA, -2 for a bad
        /// header sum, -5 when the length disagrees with iLen, and -3 for a bad CRC. On success
        /// iLen becomes the payload length and OBuffer holds the payload.
        /// </summary>
        public int CheckDb(byte[] Buffer, ref byte[] OBuffer, ref int iLen)
        {
            int ip = 0;
            byte sum = 0;
            ushort CrcSum = 0;
            int len = 0;
            if (iLen < CommandLen)
                return -4;
            if (Buffer[0] != 0xAA)
                return -1;
            ip++;
            object objEcr = null;
            ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref objEcr, ref Buffer, ip, 4, 0);
            ecrid = Convert.ToInt64(objEcr);
            ip += 4;
            object objcmd = null;
            // Bytes 5 to 8 are read as one value, so command 0x0102 with package 2 gives
            // 0x01020002.
            ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref objcmd, ref Buffer, ip, 4, 0);
            command = (uint)(Convert.ToInt64(objcmd));
            ip += 4;
            packageno = Buffer[ip];
            ip++;
            object objLen = null;
            ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref objLen, ref Buffer, ip, 2, 0);
            len = (int)(Convert.ToInt64(objLen));
            ip += 2;


            for (int i = 0; i < 12; i++)
                sum+=Buffer[i];
            if (Buffer[ip] != sum)
                return -2;
            ip++;
            if (len > 0)
            {
                // The frame must be exactly header, payload and CRC, so a partial frame fails here
                // until the rest arrives.
                if (len + CommandLen + 2 != iLen)
                {
                    return -5;
                }

                Array.Clear(OBuffer, 0, iLen);
                for (int i = 0; i < len; i++)
                {
                    OBuffer[i] = Buffer[ip];
                    CRC16(ref CrcSum, OBuffer[i]);
                    ip++;
                }
                object objCrc = null;
                ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref objCrc, ref Buffer, ip, 2, 0);
                ushort crc =Convert.ToUInt16(objCrc);
                if (CrcSum != crc)
                    return -3;

            }
            iLen = len;
            return 0;
        }


    }

}
