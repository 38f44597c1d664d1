// Stand-in for an ECR device, which can't be had here: a plain UDP responder on 127.0.0.1.
// Usage: EcrStandin <udp-port> <file>
// Frames are laid out as the program's Protocol.PackageDb writes them: 0xAA, id(4), command(2),
// package number(2), package number(1), length(2), checksum of bytes 0..11, then the payload and
// its CRC-16 (polynomial 0x1021, from 0, big-endian). A frame that fails the checks is dropped.
// The payload of each data frame is appended to <file>, and an empty frame is the answer; an
// empty frame asking for package n is answered with the n-th 256-byte piece of <file>, and with
// an empty frame once the file is used up. Bytes are gathered per sender until a frame is whole,
// so a COM port relayed by socat works too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

static class EcrStandin
{
    const int Header = 13, Piece = 256;

    static void Main(string[] args)
    {
        var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, int.Parse(args[0])));
        string file = args[1];
        var pending = new Dictionary<string, List<byte>>();
        Console.WriteLine("listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            byte[] data = udp.Receive(ref from);
            List<byte> buf;
            if (!pending.TryGetValue(from.ToString(), out buf))
                pending[from.ToString()] = buf = new List<byte>();
            buf.AddRange(data);
            byte[] frame;
            while ((frame = NextFrame(buf)) != null)
            {
                byte[] reply = Answer(frame, file);
                udp.Send(reply, reply.Length, from);
            }
        }
    }

    /// <summary>Takes the first whole, valid frame from buf; drops bytes that can't start one.</summary>
    static byte[] NextFrame(List<byte> buf)
    {
        while (buf.Count >= Header)
        {
            byte sum = 0;
            for (int i = 0; i < Header - 1; i++) sum += buf[i];
            if (buf[0] != 0xAA || buf[Header - 1] != sum)
            {
                buf.RemoveAt(0);
                continue;
            }
            int len = buf[10] << 8 | buf[11];
            int total = len > 0 ? Header + len + 2 : Header;
            if (buf.Count < total)
                return null;
            byte[] frame = buf.GetRange(0, total).ToArray();
            if (len > 0 && Crc(frame, Header, len) != (frame[total - 2] << 8 | frame[total - 1]))
            {
                buf.RemoveAt(0);
                continue;
            }
            buf.RemoveRange(0, total);
            return frame;
        }
        return null;
    }

    static byte[] Answer(byte[] frame, string file)
    {
        int len = frame.Length - Header - 2;
        byte[] piece = new byte[0];
        if (len > 0)
        {
            using (var f = new FileStream(file, FileMode.Append))
                f.Write(frame, Header, len);
        }
        else if (File.Exists(file))
        {
            byte[] all = File.ReadAllBytes(file);
            long at = (long)(frame[7] << 8 | frame[8]) * Piece;
            if (at < all.Length)
            {
                piece = new byte[Math.Min(Piece, all.Length - at)];
                Array.Copy(all, at, piece, 0, piece.Length);
            }
        }
        byte[] reply = new byte[Header + piece.Length + (piece.Length > 0 ? 2 : 0)];
        Array.Copy(frame, reply, Header - 3);
        reply[10] = (byte)(piece.Length >> 8);
        reply[11] = (byte)piece.Length;
        for (int i = 0; i < Header - 1; i++) reply[Header - 1] += reply[i];
        if (piece.Length > 0)
        {
            piece.CopyTo(reply, Header);
            int crc = Crc(piece, 0, piece.Length);
            reply[reply.Length - 2] = (byte)(crc >> 8);
            reply[reply.Length - 1] = (byte)crc;
        }
        return reply;
    }

    static int Crc(byte[] b, int offset, int count)
    {
        int crc = 0;
        for (int i = offset; i < offset + count; i++)
        {
            crc ^= b[i] << 8;
            for (int j = 0; j < 8; j++)
                crc = (crc & 0x8000) != 0 ? (crc << 1 ^ 0x1021) & 0xFFFF : crc << 1 & 0xFFFF;
        }
        return crc;
    }
}
