using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace ValvaTro.Tests
{
    /// <summary>The ECR stand-in from stubs/, on a free UDP port of 127.0.0.1, keeping its data in File.</summary>
    sealed class Ecr : IDisposable
    {
        public readonly int Port;
        public readonly string File;
        readonly Process standin;

        public Ecr(string file)
        {
            Port = FreePort();
            File = Path.GetFullPath(file);
            // EcrStandin.exe is looked for next to the test assembly.
            var exe = Path.Combine(Path.GetDirectoryName(typeof(Ecr).Assembly.Location), "EcrStandin.exe");
            standin = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Port + " \"" + File + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            standin.StandardOutput.ReadLine();
        }

        public static int FreePort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        public byte[] Data() { return System.IO.File.ReadAllBytes(File); }

        public void Dispose()
        {
            // WaitForExit makes sure the process has ended before the test moves on.
            standin.Kill();
            standin.WaitForExit();
        }
    }

    /// <summary>Jobs 11 to 14: the ECR device API over UDP and over a COM port.</summary>
    public class EcrTests
    {
        /// <summary>
        /// 600 bytes, each i*7 cut to a byte, so the data spans three 256-byte pieces: 256, 256 and
        /// 88.
        /// </summary>
        readonly byte[] content = Enumerable.Range(0, 600).Select(i => (byte)(i * 7)).ToArray();

        public EcrTests()
        {
            Rig.NewFolder();
        }

        static Para Udp(int port)
        {
            // Every device here talks to loopback as ECR 7 with command 0x21, a timeout of 300 and
            // three retries; tests change only the fields they need.
            return new Para { ip = "127.0.0.1", port = port, mode = CommunicationMode.cmUDP, timeout = 300, retrycnt = 3, Command = 0x21, Ecrid = 7, reportmode = "X" };
        }

        byte[] Padded()
        {
            return content.Concat(new byte[768 - 600]).ToArray();
        }

        /// <summary>Runs a threaded task and keeps what each event said, until its thread ends.</summary>
        static List<string> Run(ecrDevice device, ECRControlMode mode)
        {
            // Each event is kept as text; done is set by the first progress event whose status is
            // not "Task Processing..", the final one.
            var said = new List<string>();
            var done = new ManualResetEvent(false);
            device.onPosition += (e, position) => said.Add("position " + position);
            device.onPosition2 += e =>
            {
                said.Add(e.Status + " " + e.TransferStatus + " " + e.Position + "/" + e.Max);
                if (e.Status != "Task Processing..") done.Set();
            };
            Assert.True(device.execute(mode));
            Assert.True(done.WaitOne(10000));
            // Joining the device's own thread ensures no late event is added after the list is
            // returned.
            Rig.Get<Thread>(device, "ecrthread").Join();
            return said;
        }

        [Fact]
        public void DownloadOnAThreadSendsPacketsAndReportsProgress()
        {
            File.WriteAllBytes("plu.dat", content);
            using (var ecr = new Ecr("ecr.dat"))
            {
                var device = new ecrDevices().AddDevice(Udp(ecr.Port));
                device.Desfile = "plu.dat";
                // Max is 3 for 600 bytes, download packages are numbered from 1, and the final
                // event repeats the last position with "Task OK".
                Assert.Equal(new[]
                {
                    "position 1", "Task Processing.. Pack no:1 1/3",
                    "position 2", "Task Processing.. Pack no:2 2/3",
                    "position 3", "Task Processing.. Pack no:3 3/3",
                    "Task OK Pack no:3 3/3"
                }, Run(device, ECRControlMode.cmDownload));
                Assert.Equal(Padded(), ecr.Data());
            }
        }

        [Fact]
        public void DownloadWithoutAThreadReturnsTheResult()
        {
            File.WriteAllBytes("plu.dat", content);
            using (var ecr = new Ecr("ecr.dat"))
            {
                var device = new ecrDevices().AddDevice(Udp(ecr.Port));
                device.Desfile = "plu.dat";
                Assert.True(device.execute(ECRControlMode.cmNothreadDownLoad));
                Assert.Equal(Padded(), ecr.Data());
            }
            // Nothing listens on a fresh free port, so every try times out and the run is expected
            // to return false with "Task Fail".
            var silent = new ecrDevices().AddDevice(Udp(Ecr.FreePort()));
            silent.Desfile = "plu.dat";
            string status = null;
            silent.onPosition2 += e => status = e.Status;
            Assert.False(silent.execute(ECRControlMode.cmNothreadDownLoad));
            Assert.Equal("Task Fail", status);
            // No COM9 link exists in the fresh folder, so this download fails too, and the source
            // file is expected to remain.
            var p = Udp(0);
            p.mode = CommunicationMode.cmCOM;
            p.portname = "COM9";
            var absent = new ecrDevices().AddDevice(p);
            absent.Desfile = "plu.dat";
            Assert.False(absent.execute(ECRControlMode.cmNothreadDownLoad));
            Assert.True(File.Exists("plu.dat"));
        }

        [Fact]
        public void UploadSavesEachPieceUntilAnEmptyReply()
        {
            // On upload packages are numbered from 0 and the maximum stays 0; the fourth request,
            // for piece 3 at offset 768, lies past the 600 bytes, gets an empty reply and ends the
            // task.
            File.WriteAllBytes("ecr.dat", content);
            using (var ecr = new Ecr("ecr.dat"))
            {
                var device = new ecrDevices().AddDevice(Udp(ecr.Port));
                device.Savefile = "saved.dat";
                Assert.Equal(new[]
                {
                    "position 1", "Task Processing.. Pack no:0 1/0",
                    "position 2", "Task Processing.. Pack no:1 2/0",
                    "position 3", "Task Processing.. Pack no:2 3/0",
                    "Task OK Pack no:2 3/0"
                }, Run(device, ECRControlMode.cmUpload));
                // The saved file is exactly the 600 bytes, with no padding.
                Assert.Equal(content, File.ReadAllBytes("saved.dat"));
            }
        }

        [Fact]
        public void CommandReturnsTheResultAndConnectionSetsActive()
        {
            int port;
            using (var ecr = new Ecr("ecr.dat"))
            {
                port = ecr.Port;
                var devices = new ecrDevices();
                var twice = devices.AddDevice(Udp(port));
                // The same device runs a command twice, so a finished command leaves its link
                // usable.
                Assert.True(twice.execute(ECRControlMode.cmCommand));
                Assert.True(twice.execute(ECRControlMode.cmCommand));
                var link = devices.AddDevice(Udp(port));
                link.execute(ECRControlMode.cmConnection);
                // Active is polled for up to 2 seconds, 100 times 20 ms.
                for (int i = 0; i < 100 && !link.Active; i++) Thread.Sleep(20);
                Assert.True(link.Active);
            }
            var none = new ecrDevices();
            var failed = none.AddDevice(Udp(port));
            // The client is fetched before execute, because afterwards the test expects it closed,
            // its Client null.
            var client = Rig.Get<UdpClient>(Rig.Get<HecrLink>(failed, "hLink1"), "udpclient");
            Assert.False(failed.execute(ECRControlMode.cmCommand));
            Assert.Null(client.Client);
            var down = none.AddDevice(Udp(port));
            down.execute(ECRControlMode.cmConnection);
            // With nothing answering, Active is expected still false after 1.5 seconds.
            Thread.Sleep(1500);
            Assert.False(down.Active);
        }

        [Fact]
        public void TheDeviceListFindsAddsAndDeletes()
        {
            // Nothing is sent here; the devices only fill the list.
            var devices = new ecrDevices();
            var a = devices.AddDevice(Udp(5001));
            var p = Udp(5002);
            p.ip = "127.0.0.2";
            p.Ecrid = 9;
            var b = devices.AddDevice(p);
            Assert.Equal(2, devices.count);
            // 9L selects the lookup by ECR id, a string the lookup by ip, a plain int the lookup
            // by position (0 is a, whose id is 7), and a device the lookup by reference; a device
            // never added gives null.
            Assert.Same(b, devices.IndexOf(9L));
            Assert.Same(b, devices.IndexOf("127.0.0.2"));
            Assert.Same(a, devices.IndexOf(0));
            Assert.Same(a, devices.IndexOf(a));
            Assert.Null(devices.IndexOf(new ecrDevice()));
            devices.DelDevice(a);
            Assert.Null(devices.IndexOf(a));
            Assert.Equal(1, devices.count);
            devices.clear();
            Assert.Equal(0, devices.count);
        }

        [Fact]
        public void DownloadOverAComPort()
        {
            File.WriteAllBytes("plu.dat", content);
            using (var ecr = new Ecr("ecr.dat"))
            using (var relay = Process.Start(new ProcessStartInfo("socat", "PTY,link=COM2,raw,echo=0 UDP:127.0.0.1:" + ecr.Port) { UseShellExecute = false }))
            {
                for (int i = 0; i < 100 && !File.Exists("COM2"); i++) Thread.Sleep(20);
                var p = Udp(0);
                p.mode = CommunicationMode.cmCOM;
                p.portname = "COM2";
                // The speed from Para is expected on the link's serial port after the download,
                // and the same link then serves a command.
                p.baudrate = 38400;
                var device = new ecrDevices().AddDevice(p);
                device.Desfile = "plu.dat";
                Assert.True(device.execute(ECRControlMode.cmNothreadDownLoad));
                Assert.Equal(38400, Rig.Get<SerialPort>(Rig.Get<HecrLink>(device, "hLink1"), "serialport").BaudRate);
                Assert.True(device.execute(ECRControlMode.cmCommand));
                Assert.Equal(Padded(), ecr.Data());
                // Disposing a Process does not end it, so the relay is killed here.
                relay.Kill();
            }
        }

        [Fact]
        public void ComOpenTriesEachRateAndFailsWhenNoneAnswers()
        {
            using (var port = new Pty("COM3"))
            {
                // COM3 is a logging pty that never answers, with 0 retries and a timeout of 50, so
                // open is expected to try each rate once and fail.
                var link = new HecrLink { mode = CommunicationMode.cmCOM, portname = "COM3", baudrate = 57600, Ecrid = 7, timeout = 50, retrycnt = 0 };
                Assert.False(link.open());
                string frame = "AA 00 00 00 07 80 00 03 00 00 00 00 34";
                // Five probe frames of 13 bytes, 65 in all; the checksum byte 34 is the low byte
                // of AA+07+80+03 = 0x134.
                Assert.Equal(string.Join(" ", Enumerable.Repeat(frame, 5)), port.Hex(65));
                // The serial port is left closed after the failed open.
                Assert.False(Rig.Get<SerialPort>(link, "serialport").IsOpen);
            }
            var rates = new HecrLink();
            // The five rates map to 0 through 4 in this order, and 4800, not in the list, gives 0
            // as 9600 does.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 0 }, new long[] { 9600, 19200, 38400, 57600, 115200, 4800 }.Select(rates.IndexOfBaudrate));
        }
    }
}
