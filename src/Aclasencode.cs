/*
 * Converts field values to and from fixed-width byte fields inside a frame buffer. ConvertData
 * picks a private helper by direction and field type. The field types are binary integers, ASCII
 * text padded with zeros, packed two-digit BCD strings, a BCD variant that marks leading zeros,
 * and BCD dates and times. Writers fill count bytes at offset in the caller's array, most
 * significant part first, and readers turn such fields back into values. Bad digits, short buffers
 * or unsupported counts surface as exceptions from Convert, Substring or DateTime rather than as a
 * false result.
 */
using System;
using System.Text;

namespace ValvaTro
{
        class Aclasencode
        {
            /// <summary>
            /// Returns the high byte: 0x1234 gives 0x12.
            /// </summary>
            public byte Hi(ushort val)
            {
                return (byte)((val & 0xFF00) >> 8);
            }
            /// <summary>
            /// Returns the low byte: 0x1234 gives 0x34.
            /// </summary>
            public byte Lo(ushort val)
            {
                return (byte)(val & 0x00FF);
            }

            // dataTobuffer functions
            private bool DataToBufferBin(long value, ref byte[] Buf, int offset, int count, int iDec)
            {

                string StrBuffer = null;
                string StrBin = null;
                // Writes value as count big-endian bytes: it turns value into hex text, pads it
                // with zeros, and parses each pair of digits into one byte. For 300 with count 2
                // the text is "012c", giving 0x01 0x2C. A negative value becomes its 16-digit
                // two's-complement text, so its bytes come out in two's complement.
                StrBuffer = Convert.ToString(value, 16).PadLeft(count * 2, '0');
                // Keeps the low-order count bytes: the rightmost digits of the hex text.
                StrBuffer = StrBuffer.Substring(StrBuffer.Length - count * 2);
                for (int i = 0; i < count; i++)
                {

                    StrBin = StrBuffer.Substring(i * 2, 2);
                    Buf[offset + i] = ((byte)Convert.ToInt16(StrBin, 16));

                }
                return true;
            }
            private bool DataToBufferAsc(string value, ref byte[] Buf, int offset, int count)
            {
                // Null becomes empty text, and surrounding white space is dropped before copying.
                string StrBuffer = (value == null ? "" : value.Trim());
                char[] CharArr;
                int i;

                CharArr = StrBuffer.ToCharArray(0, StrBuffer.Length);

                // Each char is stored as its low eight bits. Text longer than count is cut off and
                // shorter text is filled with zero bytes, so "AB" with count 4 gives 41 42 00 00.
                for (i = 0; i < count; i++)
                {
                    if (i < StrBuffer.Length)
                        Buf[offset + i] = (byte)CharArr[i];
                    else
                        Buf[offset + i] = (byte)(0);
                }
                return true;
            }
            /// <summary>
            /// Left-pads value with '0' to two digits per byte and packs each pair as one byte, so
            /// "1234" with count 3 becomes "001234" and bytes 00 12 34. When value is longer, only
            /// its first count*2 characters are used. value must not be null and must hold hex
            /// digits, or Convert throws.
            /// </summary>
            private bool DataToBufferBcd(string value, ref byte[] Buf, int offset, int count)
            {
                value = value.PadLeft(count * 2, '0');

                string StrBuffer = value;
                string StrBin = null;

                for (int i = 0; i < count; i++)
                {
                    if (i * 2 > value.Length)
                        break;
                    StrBin = StrBuffer.Substring(i * 2, 2);
                    Buf[offset + i] = ((byte)Convert.ToInt16(StrBin, 16));
                }
                return true;
            }
            /// <summary>
            /// Replaces each leading '0' of value with 'F', then pads with '0' and packs like the
            /// BCD writer. "00123" with count 3 becomes "FF123", then "0FF123", giving 0F F1 23.
            /// "123" has no leading zeros and gives 00 01 23.
            /// </summary>
            private bool DataToBufferBcde(string value, ref byte[] Buf, int offset, int count)
            {

                char[] chrarr = value.ToCharArray();
                for (int j = 0; j < chrarr.Length; j++)
                {
                    if (chrarr[j] == '0')
                        chrarr[j] = 'F';
                    else
                        break;

                }

                string strvalue = new string(chrarr);

                strvalue = strvalue.PadLeft(count * 2, '0');
                string StrBin = null;

                for (int i = 0; i < count; i++)
                {
                    StrBin = strvalue.Substring(i * 2, 2);
                    Buf[i + offset] = ((byte)Convert.ToInt16(StrBin, 16));
                }
                return true;
            }
            /// <summary>
            /// Packs the two-digit year, month and day as BCD bytes; each pair of decimal digits is
            /// parsed as hex, so a month of 12 becomes the byte 0x12. count must not exceed 3,
            /// because the text has only six digits.
            /// </summary>
            private bool DataToBufferDate(DateTime value, ref byte[] Buf, int offset, int count)
            {
                string StrBuffer, StrBin;
                StrBin = null;
                StrBuffer = value.ToString("yyMMdd");

                for (int i = 0; i < count; i++)
                {
                    StrBin = StrBuffer.Substring(i * 2, 2);
                    Buf[offset + i] = ((byte)Convert.ToInt16(StrBin, 16));
                }
                return true;
            }

            /// <summary>
            /// Packs the 24-hour hour and the minute as two BCD bytes, so 14:05 gives 0x14 0x05;
            /// count must not exceed 2.
            /// </summary>
            private bool DataToBufferTime(DateTime value, ref byte[] Buf, int offset, int count)
            {
                string StrBuffer, StrBin;
                StrBin = null;
                StrBuffer = value.ToString("HHmm");

                for (int i = 0; i < count; i++)
                {
                    StrBin = StrBuffer.Substring(i * 2, 2);
                    Buf[offset + i] = ((byte)Convert.ToInt16(StrBin, 16));
                }
                return true;
            }
            /// <summary>
            /// Count 5 packs yyMMddHHmm, and count 6 packs yyyyMMddHHmm, whose first byte holds the
            /// century digits. Any other positive count leaves the text empty, so the first
            /// Substring throws; count 0 writes nothing.
            /// </summary>
            private bool DataToBufferDateTime(DateTime value, ref byte[] Buf, int offset, int count)
            {

                string StrBin = null;
                string StrBuffer = "";
                if (count == 5)
                {
                    StrBuffer = value.ToString("yyMMddHHmm");
                }
                if (count == 6)
                {
                    StrBuffer = value.ToString("yyyyMMddHHmm");
                }

                for (int i = 0; i < count; i++)
                {
                    StrBin = StrBuffer.Substring(i * 2, 2);
                    Buf[offset + i] = ((byte)Convert.ToInt16(StrBin, 16));

                }

                return true;
            }
            // BufferToData functions
            private bool BufferToDataBin(ref long value, byte[] Buf, int offset, int count, int iDec)
            {
                // Reads count bytes as one big-endian integer by joining their two-digit hex text:
                // 01 2C gives "012c", which is 300. Eight bytes with the top bit set parse as a
                // negative two's-complement value, and more than eight bytes overflow Int64.
                string StrBuffer = null;
                for (int i = 0; i < count; i++)
                {
                    StrBuffer += Convert.ToString(Buf[offset + i], 16).PadLeft(2, '0');
                }
                value = Convert.ToInt64(StrBuffer, 16);
                return true;
            }
            /// <summary>
            /// Copies count bytes, turning each 0xFF into 0, then decodes them as ASCII, so bytes
            /// above 0x7F come out as '?'. The zero bytes stay in the text.
            /// </summary>
            private bool BufferToDataAsc(ref string value, byte[] Buf, int offset, int count)
            {

                byte[] TempBuf = new byte[count];
                Array.Clear(TempBuf, 0, count);

                for (int i = 0; i < count; i++)
                    if (Buf[offset + i] != 0xff)
                        TempBuf[i] = Buf[offset + i];

                value = System.Text.Encoding.ASCII.GetString(TempBuf, 0, count);
                return true;
            }
            /// <summary>
            /// Returns the bytes as lowercase hex digits, two per byte, keeping leading zeros: 00
            /// 12 34 gives "001234". Nibbles above 9 show as a to f.
            /// </summary>
            private bool BufferToDataBcd(ref string value, byte[] Buf, int offset, int count)
            {

                string StrBuffer = null;
                for (int i = 0; i < count; i++)
                {
                    StrBuffer += Convert.ToString(Buf[offset + i], 16).PadLeft(2, '0');
                }
                value = StrBuffer;
                return true;
            }
            /// <summary>
            /// Joins the bytes' hex digits, then blanks the leading '0' characters and trims, so 00
            /// 01 23 gives "123".
            /// </summary>
            private bool BufferToDataBcde(ref string value, byte[] Buf, int offset, int count)
            {
                string StrBuffer = null;
                int i = 0;
                for (; i < count; i++)
                {
                    StrBuffer += Convert.ToString(Buf[offset + i], 16).PadLeft(2, '0');
                }

                char[] chrarr = StrBuffer.ToCharArray();

                for (i = 0; i < chrarr.Length; i++)
                {
                    if (chrarr[i] == '0')
                        chrarr[i] = ' ';
                    else
                        break;

                }
                StrBuffer = new string(chrarr);
                value = StrBuffer.Trim();
                return true;
            }
            /// <summary>
            /// Decodes each BCD byte by printing it as hex and reading that text as decimal, so
            /// 0x12 becomes 12. The year byte counts years after 2000. It always reads three bytes
            /// whatever count is, and a nibble above 9 makes the decimal parse throw.
            /// </summary>
            private bool BufferToDataDate(ref DateTime value, byte[] Buf, int offset, int count)
            {
                // yy,mm,dd
                string StrYear = Convert.ToString(Buf[offset], 16);
                string StrMonth = Convert.ToString(Buf[offset + 1], 16);
                string StrDay = Convert.ToString(Buf[offset + 2], 16);

                value = new DateTime(Convert.ToInt32(StrYear, 10) + 2000, Convert.ToInt32(StrMonth, 10), Convert.ToInt32(StrDay, 10));

                return true;
            }
            /// <summary>
            /// Decodes hour and minute the same way and places them on the current local date with
            /// zero seconds, so the date part comes from the clock and not from the buffer.
            /// </summary>
            private bool BufferToDataTime(ref DateTime value, byte[] Buf, int offset, int count)
            {
                // hh mm 
                string StrHour = Convert.ToString(Buf[offset], 16);
                string StrMinute = Convert.ToString(Buf[offset + 1], 16);

                value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(StrHour, 10), Convert.ToInt32(StrMinute, 10), 0);

                return true;
            }
            /// <summary>
            /// Reads what DataToBufferDateTime writes: yyMMddHHmm in BCD, with 2000 added to the
            /// year, or for count 6 a century byte first.
            /// </summary>
            private bool BufferToDataDateTime(ref DateTime value, byte[] Buf, int offset, int count)
            {
                // For count 6 the first byte gives the century, so 0x20 gives 2000. offset++ moves
                // past that byte, so the remaining five bytes are read as for count 5.
                int century = count == 6 ? Convert.ToInt32(Convert.ToString(Buf[offset++], 16), 10) * 100 : 2000;
                string StrYear = Convert.ToString(Buf[offset], 16);
                string StrMonth = Convert.ToString(Buf[offset + 1], 16);
                string StrDay = Convert.ToString(Buf[offset + 2], 16);
                string StrHour = Convert.ToString(Buf[offset + 3], 16);
                string StrMinute = Convert.ToString(Buf[offset + 4], 16);

                value = new DateTime(century + Convert.ToInt32(StrYear, 10), Convert.ToInt32(StrMonth, 10), Convert.ToInt32(StrDay, 10), Convert.ToInt32(StrHour, 10), Convert.ToInt32(StrMinute, 10), 0);

                return true;
            }


            /// <summary>
            /// Dispatches a conversion by direction and field type. Buffer-to-data writes into
            /// value, and data-to-buffer reads value, which must hold the matching type. The
            /// helpers always return true, so failure shows up as an exception.
            /// </summary>
            public bool ConvertData(ConvertType mode, DataType dtype, ref object value, ref byte[] buf, int offset, int count, int idec)
            {
                string StrBuff;
                long lvalue;
                DateTime dvalue;


                string StrTemp;
                switch (mode)
                {
                    case ConvertType.CTBUFFERTODATA:
                        switch (dtype)
                        {
                            case DataType.dtASC:

                                StrBuff = null;

                                if (BufferToDataAsc(ref StrBuff, buf, offset, count) == true)
                                {
                                    // NUL bytes become spaces before trimming, so the zero padding
                                    // written by DataToBufferAsc disappears: 41 42 00 00 gives
                                    // "AB".
                                    value = StrBuff.Replace("\0", " ").Trim();
                                    return true;
                                }
                                return true;
                            case DataType.dtBCD:

                                StrBuff = null;
                                if (BufferToDataBcd(ref StrBuff, buf, offset, count) == true)
                                {
                                    value = StrBuff;
                                    return true;
                                }
                                return false;
                            case DataType.dtBCDE:

                                StrBuff = null;
                                if (BufferToDataBcde(ref StrBuff, buf, offset, count) == true)
                                {
                                    value = StrBuff;
                                    return true;
                                }

                                return false;
                            case DataType.dtBIN:
                                lvalue = 0;
                                if (BufferToDataBin(ref lvalue, buf, offset, count, idec) == true)
                                {
                                    // Scales down by 10^idec and stores a double even when idec is
                                    // 0: bytes 01 2C with idec 2 give 3.0.
                                    value = (lvalue / Math.Pow(10, idec));
                                    return true;
                                }
                                return false;
                            case DataType.dtDATE:
                                // This starting value is only a placeholder that the reader
                                // overwrites.
                                dvalue = new DateTime(2000, 12, 30);
                                if (BufferToDataDate(ref dvalue, buf, offset, count) == true)
                                {
                                    value = dvalue;
                                    return true;
                                }
                                return false;
                            case DataType.dtDATETIME:
                                dvalue = new DateTime(2000, 12, 30);
                                if (BufferToDataDateTime(ref dvalue, buf, offset, count) == true)
                                {
                                    value = dvalue;
                                    return true;
                                }
                                return false;
                            case DataType.dtTIME:
                                dvalue = new DateTime(2000, 12, 30);
                                if (BufferToDataTime(ref dvalue, buf, offset, count) == true)
                                {
                                    value = dvalue;
                                    return true;
                                }
                                return false;
                        }
                        break;
                    case ConvertType.ctDATATOBUFFER:
                        switch (dtype)
                        {
                            case DataType.dtASC:

                                // value must be a string or null here; any other boxed type throws
                                // InvalidCastException.
                                return DataToBufferAsc((string)value, ref buf, offset, count);
                            case DataType.dtBCD:

                                return DataToBufferBcd((string)value, ref buf, offset, count);
                            case DataType.dtBCDE:

                                return DataToBufferBcde((string)value, ref buf, offset, count);
                            case DataType.dtBIN:

                                // Scales up by 10^idec in decimal, so 1.15 gives 115 and not 114,
                                // and floors the result. For example, 12.345 with idec 2 gives
                                // 1234. Values beyond Int64 break the parse.
                                StrTemp = Math.Floor(Convert.ToDecimal(value) * (decimal)Math.Pow(10, Convert.ToDouble(idec))).ToString();

                                return DataToBufferBin(Convert.ToInt64(StrTemp, 10), ref buf, offset, count, idec);
                            case DataType.dtDATE:
                                // The date and time writers need value to be a boxed DateTime.
                                return DataToBufferDate((DateTime)value, ref buf, offset, count);
                            case DataType.dtDATETIME:
                                return DataToBufferDateTime((DateTime)value, ref buf, offset, count);
                            case DataType.dtTIME:
                                return DataToBufferTime((DateTime)value, ref buf, offset, count);
                        }
                        break;

                }
                // A mode or type with no case above returns false.
                return false;
            }
        }


}
