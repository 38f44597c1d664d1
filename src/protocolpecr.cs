/*
 * Converts between the 261-byte data block and the 302-byte serial frame, and computes the 16-bit
 * sum both use. unpackage reverses the framing for upload replies and checks the sum, while
 * download replies are judged only by their first byte.
 */
using System;

namespace ValvaTro
{
    class protocolpecr
    {
        const int package_db_len = 302;

        /// <summary>
        /// Each seven data bytes fill eight frame bytes. Example: byte 10 is in group 1, so its low
        /// seven bits go to db[12] and its high bit to bit 3 of db[16]. Always returns true.
        /// </summary>
        public bool package(byte[] buffer, out byte[] outbuffer)
        {
            int i;
            byte[] db = new byte[package_db_len];
            Array.Clear(db, 0, package_db_len);
            db[0] = 0x03;
            db[package_db_len - 2] = 0x04;
            int group;
            for (i = 0; i < 259; i++)
            {
                group = i / 7;
                db[8 * group + i % 7 + 1] = (byte)(buffer[i] & 0x7f);
                if ((buffer[i] & 0x80) > 0)
                {
                    db[8 * group + 8] |= (byte)(1 << (i % 7));
                }

            }
            db[297] = buffer[259];
            db[298] = buffer[260];
            if ((db[297] & 0x80) > 0)
                db[299] |= 0x1;
            if ((db[298] & 0x80) > 0)
                db[299] |= 0x2;
            // Forcing the high bit on bytes 1..299 keeps them distinct from the markers 0x03 and
            // 0x04.
            for (i = 1; i < 300; i++)
            {
                db[i] |= 0x80;
            }
            outbuffer = db;
            return true;
        }

        public bool unpackage(communicationOption mode,byte[] buffer, out byte[] outbuffer, int count)
        {
            byte[] db = new byte[package_db_len];
            Array.Clear(db, 0, package_db_len);
            outbuffer = null;
            switch (mode)
            {
                case communicationOption.cmDownload:
                    db[0] = buffer[0];
                    outbuffer = db;
                    if ((buffer[0] == 0xaa)
                        || (buffer[0] == 0x02))
                        return true;
                    else
                        return false;
                case communicationOption.cmUpload:
                    if (count < package_db_len)
                        return false;
                    int i;
                    int group;
                    for (i = 0; i < 259; i++)
                    {
                        group = i/7;
                        db[i] = (byte)(buffer[8 * group + i % 7+1] & 0x7f);
                        if (((buffer[8 * group + 8] >> (i % 7)) & 1) > 0)
                            db[i] |= 0x80;
                    }
                    db[259] = (byte)(buffer[297] & 0x7f);
                    db[260] = (byte)(buffer[298] & 0x7f);
                    if ((buffer[299] & 0x01) > 0)
                        db[259] |= 0x80;
                    if ((buffer[299] & 0x02) > 0)
                        db[260] |= 0x80;
                    ushort checknum = 0;
                    for (i = 0; i < 259; i++)
                    {
                        checknum += db[i];
                    }
                    ushort storedsum;
                    // Byte 260 is the high byte, e.g. bytes 0x34, 0x12 give 0x1234.
                    storedsum = (ushort)(db[260] * 256 + db[259]);
                    outbuffer = db;
                    if (checknum == storedsum)
                        return true;
                    else
                        return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Sums bytes 0..258 into 16 bits with wraparound, e.g. 259 bytes of 0xFF give 66045, kept
        /// as 509; the array is not changed despite ref.
        /// </summary>
        public ushort checksum(ref byte[]buffer)
        {
            int i;
            ushort res = 0;
            for (i = 0; i < 259; i++)
            {
                res += buffer[i];
            }
            return res;
        }
    }
}
