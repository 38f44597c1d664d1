/*
 * Tests of Protocol, which wraps a payload in an ECR frame and checks it back, and of
 * Aclasencode.ConvertData, which writes numbers and dates into byte fields and reads them out.
 * PackageDb builds a frame into a 1024-byte buffer and returns its length; CheckDb parses it into
 * another buffer, with len passed in and out by reference.
 */
using System;
using System.Linq;
using Xunit;

namespace ValvaTro.Tests
{
    /// <summary>The frames every ECR transfer rests on, and the field conversion they are built with.</summary>
    public class ProtocolTests
    {
        static byte[] Frame(int count, out int len)
        {
            // PackageNo 0x0102 goes out as the bytes 01 02 and then 02, its low byte.
            var p = new Protocol { Command = 0x21, PackageNo = 0x0102, EcrID = 7 };
            var frame = new byte[1024];
            // count sets how many payload bytes are framed, so Frame(0) builds a header-only frame
            // from the same data.
            len = p.PackageDb(new byte[] { 1, 2, 3, 4, 5 }, ref frame, count);
            return frame;
        }

        static int Check(byte[] frame, ref int len, out Protocol q, out byte[] payload)
        {
            q = new Protocol();
            payload = new byte[1024];
            // len carries the frame length in and the payload length out; the return is 0 for a
            // good frame or a negative code.
            return q.CheckDb(frame, ref payload, ref len);
        }

        [Fact]
        public void PackageDbFramesAPayloadThatCheckDbReadsBack()
        {
            int len;
            byte[] frame = Frame(5, out len);
            // Traced: AA, id 00 00 00 07, command 00 21, 01 02, 02, length 00 05, then DC, the
            // byte sum AA+07+21+01+02+02+05 = 220, the five payload bytes and the CRC 82 08.
            Assert.Equal("AA-00-00-00-07-00-21-01-02-02-00-05-DC-01-02-03-04-05-82-08", BitConverter.ToString(frame, 0, len));
            Protocol q;
            byte[] payload;
            Assert.Equal(0, Check(frame, ref len, out q, out payload));
            Assert.Equal(5, len);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, payload.Take(5));
            Assert.Equal(7, q.EcrID);
            // The package number read back is 2, the value of the single-byte field.
            Assert.Equal(2u, q.PackageNo);

            frame = Frame(0, out len);
            // With no payload the frame is the 13-byte header alone, with no CRC, and the payload
            // length read back is 0.
            Assert.Equal(13, len);
            Assert.Equal(0, Check(frame, ref len, out q, out payload));
            Assert.Equal(0, len);
        }

        [Fact]
        public void CheckDbRejectsEachKindOfBadFrame()
        {
            int len;
            Protocol q;
            byte[] payload;
            // Builds a good 20-byte frame, spoils it, optionally overrides the length given to
            // CheckDb, and returns CheckDb's code.
            Func<Action<byte[]>, int, int> broken = (spoil, length) =>
            {
                byte[] frame = Frame(5, out len);
                spoil(frame);
                if (length >= 0) len = length;
                return Check(frame, ref len, out q, out payload);
            };
            // Codes: -4 for length 12, below the header; -1 for a bad first byte; -2 for a flipped
            // checksum byte; -5 for 19 bytes, one short of header, payload and CRC; -3 for a
            // flipped CRC byte.
            Assert.Equal(-4, broken(f => { }, 12));
            Assert.Equal(-1, broken(f => f[0] = 0xAB, -1));
            Assert.Equal(-2, broken(f => f[12] ^= 1, -1));
            Assert.Equal(-5, broken(f => { }, 19));
            Assert.Equal(-3, broken(f => f[19] ^= 1, -1));
        }

        [Fact]
        public void BinaryFieldsAreBigEndianAndScaledByTheDecimals()
        {
            var code = new Aclasencode();
            var buf = new byte[6];
            object value = 12.345;
            // 12.345 with 2 decimals becomes 1234, 0x04D2, written big-endian into bytes 1 to 4;
            // bytes 0 and 5 stay 0.
            Assert.True(code.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref value, ref buf, 1, 4, 2));
            Assert.Equal(new byte[] { 0, 0, 0, 0x04, 0xD2, 0 }, buf);
            object back = null;
            Assert.True(code.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtBIN, ref back, ref buf, 1, 4, 2));
            // Reading back divides by 100, giving 12.34: the dropped third decimal is not
            // restored.
            Assert.Equal(12.34, back);
            value = 1.15;
            // 1.15 is expected as exactly 115, though 1.15 × 100 in double falls just below 115.
            code.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref value, ref buf, 0, 2, 2);
            Assert.Equal(new byte[] { 0, 115 }, buf.Take(2));
            value = 0x1234u;
            // A uint with no decimals is written as it is: 0x1234 as 12 34.
            code.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref value, ref buf, 0, 2, 0);
            Assert.Equal(new byte[] { 0x12, 0x34 }, buf.Take(2));
        }

        [Fact]
        public void DateTimeFieldsReadBackAsWritten()
        {
            var code = new Aclasencode();
            var buf = new byte[6];
            // The same date and time is expected back from fields of both 5 and 6 bytes.
            foreach (int count in new[] { 5, 6 })
            {
                object value = new DateTime(2024, 5, 7, 21, 30, 0);
                code.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtDATETIME, ref value, ref buf, 0, count, 0);
                object back = null;
                Assert.True(code.ConvertData(ConvertType.CTBUFFERTODATA, DataType.dtDATETIME, ref back, ref buf, 0, count, 0));
                Assert.Equal(value, back);
            }
        }
    }
}
