/*
 * Runs file transfers and commands between this host and ECR devices over an HecrLink, either on a
 * worker thread or on the caller's thread. An ecrDevice is set up through its properties. Then
 * init copies those settings into its link and resets the shared ecrEventArgs, and execute picks
 * connection, download, upload or command handling by ECRControlMode. Downloads send a file in
 * fixed 256-byte packages, and uploads request numbered packages until an empty reply; both report
 * progress through onPosition and onPosition2 using the same Args object. ecrDevices keeps a list
 * of devices built from Para values and finds them by ecrid, ip, instance or index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Net.Sockets;



namespace ValvaTro 
{
    /// <summary>
    /// ECR device class,大部分功能函数Definted protected, 调用者不可访问
    /// </summary>
    public class ecrDevice
    {
        /// <summary>
        /// The download file is split into packages of this size, and each send passes this full
        /// length even for the last package.
        /// </summary>
        const int PackageLen = 256;   				//数据包大小

        string ip;
        int port;

        string portname;
        long baudrate;

        int timeout;
        int retrycnt;			//retry count after send fail
        CommunicationMode mode;

        uint command;
        /// <summary>
        /// Sent with every packet as the device id and appended to Args.ID in init;
        /// ecrDevices.IndexOf(long) matches on it.
        /// </summary>
        long ecrid;
        string desfile;
        string savefile;
        string logfile;

        string taskname;
        string reportmode;

         /// <summary>
        /// position changed event
        /// </summary>
        public event ecrEventPosition onPosition;

        /// <summary>
        /// position+status changed event
        /// </summary>
        public event ecrEventPosition2 onPosition2;//增加status事件

        /// <summary>
        /// Ip
        /// </summary>
        public string Ip { get { return ip; } set { ip = value; } }

        /// <summary>
        /// Port
        /// </summary>
        public int Port { get { return port; } set { port = value; } }

        /// <summary>
        /// Portname
        /// </summary>
        public string Portname { get { return portname; } set { portname = value; } }

        /// <summary>
        /// Baudrate
        /// </summary>
        public long Baudrate { get {return baudrate;} set {baudrate = value;} }

        /// <summary>
        /// Timeout
        /// </summary>
        public int Timeout { get { return timeout; } set { timeout = value; } }

        /// <summary>
        /// Retry count for send fail
        /// </summary>
        public int Retrycnt { get { return retrycnt; } set { retrycnt = value; } }

        /// <summary>
        /// Mode
        /// </summary>
        public CommunicationMode Mode { get { return mode; } set { mode = value; } }

        /// <summary>
        /// Task type
        /// </summary>
        public uint Command { get {return command;} set {command=value;} }

        /// <summary>
        /// ECR ID
        /// </summary>
        public long Ecrid { get { return ecrid; } set { ecrid = value; } }

        /// <summary>
        /// Download file name
        /// </summary>
        public string Desfile { get { return desfile; } set { desfile = value; } }

        /// <summary>
        /// Save file name
        /// </summary>
        public string Savefile { get { return savefile; } set { savefile = value; } }

        /// <summary>
        /// Task Log file name
        /// </summary>
        public string Logfile { get { return logfile; } set { logfile = value; } }

        /// <summary>
        /// Task customize name
        /// </summary>
        public string TaskName { get { return taskname; } set { taskname = value; } }

        /// <summary>
        /// Thread active flag
        /// </summary>
        public bool Active { get { return active; } }

        /// <summary>
        /// Terminal task flag
        /// </summary>
        public bool Terminal { set { hLink1.terminal = value; terminal = value; }}

        /// <summary>
        /// 回报模式：0-普通模式；1-增强模式
        /// </summary>
        public string Reportmode { get { return reportmode; } set { reportmode = value; } }

        #region  Class local variable
        private HecrLink hLink1 = null;		    //Command link

        private bool active = false;			//Thread work active flag
        private FileStream sf = null;			//Save or desc file
        private Thread ecrthread = null;		//Task thread

        /// <summary>
        /// Checked once before each package in download, NoThreaddownload and upload, and a stop
        /// marks the task failed; setting Terminal sets the link's own flag as well.
        /// </summary>
        private bool terminal = false;			//Terminal flag, work in thread
        /// <summary>
        /// One instance is reused for every event of every task of this device, so subscribers
        /// always receive the same object and see its fields change as the task goes on.
        /// </summary>
        private ecrEventArgs Args = null;		//Return status for position event
        #endregion

        /// <summary>
        /// ecrDevice class public init
        /// </summary>
        public ecrDevice()
        {
            // The link and event args are created once here and reused by every later init and
            // task.
            hLink1 = new HecrLink();
            Args = new ecrEventArgs();
        }

        /// <summary>
        /// Property set to ecrDevice class local variable
        /// </summary>
        public void init()
        {
            // init must run before execute, because the tasks read connection settings only from
            // hLink1, not from this object's properties.
            hLink1.ip = ip;
            hLink1.Ecrid = ecrid;
            hLink1.mode = mode;
            hLink1.port = port; 
            hLink1.portname = portname; 
            hLink1.retrycnt = retrycnt;
            hLink1.timeout = timeout;
            hLink1.baudrate = baudrate;
            hLink1.ReportMode = reportmode;

            // ID joins a timestamp, on the 24-hour clock, with ecrid.
            Args.ID = DateTime.Now.ToString("yyyyMMddHHmmssffff") + ecrid.ToString();
            Args.Ecrid = ecrid;
            Args.StartTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Args.TaskName = taskname;
            // ErrorFlag and Position are reset only here, so a device that ended a task with
            // ErrorFlag set keeps it until init runs again.
            Args.ErrorFlag = false;
            Args.Position = 0;

            // IpAddress is filled only for serial and UDP modes; for example, portname COM1 at
            // 9600 gives "COM1;baudrate:9600". Any other mode leaves the earlier value.
            if (mode == CommunicationMode.cmCOM)
            {
                Args.IpAddress = portname+";baudrate:"+baudrate.ToString();
            }
            if (mode == CommunicationMode.cmUDP)
            {
                Args.IpAddress = ip;
            }
            Args.EcrDevice = this;
        }

        /// <summary>
        /// ecrDevice class destructor
        /// </summary>
        ~ecrDevice()
        {
            hLink1 = null;
            Args = null;
        }
        /// <summary>
        /// Call position changed event
        /// </summary>
        private void ShowPosition(object e, int position)
        {
            // Handlers run on the thread that raises the event, which for threaded modes is the
            // task thread, not the caller of execute.
            if (onPosition != null)
            {
                onPosition(e, position);
            }
        }
        /// <summary>
        /// Call position+status changed event
        /// </summary>
        private void ShowPosition2(ecrEventArgs e)
        {
            if (onPosition2 != null)
            {
                onPosition2(e);
            }
        }
        /// <summary>
        /// Open ECR link, Send task info to ECR device
        /// </summary>
        private void connection()
        {
            try
            {
                // Sends one packet with no payload that carries command and ecrid. The result
                // becomes Active, and no event is raised.
                if (hLink1.open())
				{
                    active = hLink1.send(null, command, 0, ecrid, 0);				//发送Command, 任务标识, Ecrid 到ECR设备
				}
            }
            finally
            {
                // finally closes the link even if open or send throws.
                hLink1.close();							//关闭ECR
            }
        }
        /// <summary>
        /// Download data thread. 
        /// Open ECR link
        /// Read 256 byte data from file
        /// Send to ECR divice
        /// </summary>
        private void download()
        {
            // The file is opened before the link, so a missing desfile throws here on the task
            // thread before any event is raised.
            sf = new FileStream(desfile, FileMode.Open, FileAccess.Read);
            sf.Position = 0;
            int intPackage=0;

            Args.TaskName = taskname;
            Args.Status = "Task Processing..";

			// On open failure the source file is only closed, so a caller can retry with it.
			if (!hLink1.open())		//打开ECR
            {
			    Args.Status = "Task Fail";
                ShowPosition2(Args);
                   
                sf.Close();
                return;
            }

            // The package count is the file length rounded up to whole packages. A 600-byte file
            // gives 600/256 = 2 with remainder 88, so 3 packages; 512 bytes gives exactly 2; an
            // empty file gives 0, and the loop sends nothing.
            if (sf.Length % PackageLen == 0)
            {
                intPackage = (int)(sf.Length / PackageLen);
            }
            else
            {
                intPackage = (int)(sf.Length / PackageLen) + 1;
            }

            sf.Position = 0;
            Args.Max = intPackage;
            byte[] buf = new byte[PackageLen];
            int i = 0;

            for (i = 0; i < intPackage; i++)
            {
                if (terminal)
                {
                    Args.ErrorFlag = true;
                    break;
                }
                // Clearing before each read makes the last short package go out as 256 bytes, with
                // zeros after the file's data; for 600 bytes the third package holds 88 data bytes
                // and 168 zeros.
                Array.Clear(buf, 0, PackageLen);

                sf.Read(buf, 0, PackageLen);
				//发送数据包
                if (!hLink1.send(buf, command, (uint)i, ecrid, PackageLen))
                {
                    // A failed send stops the transfer. Position keeps the count of packages that
                    // went through, and the package index i, starting at 0, is what was passed as
                    // the packet number.
                    Args.ErrorFlag = true;
                    break;
                }
                Args.Status = "Task Processing..";
                Args.TransferStatus = "Pack no:" + (i + 1).ToString();
                // Position is 1-based, so it equals Max after the last package; TransferStatus
                // shows the same count.
                Args.Position = i + 1;
                ShowPosition(Args, Args.Position);
                ShowPosition2(Args);
            }

            // ErrorFlag, set by a stop or a failed send or still set from an earlier task, decides
            // the final status sent in the closing event.
            if (Args.ErrorFlag)
            {
                Args.Status = "Task Fail";
            }
            else
            {
                Args.Status = "Task OK";
            }

            Args.EndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ShowPosition2(Args);

            sf.Close();
            hLink1.close();						//关闭ECR
        }
        /// <summary>
        /// Follows the same steps as download but runs on the caller's thread. It returns false on
        /// open failure, stop, send failure or a set ErrorFlag, and true otherwise.
        /// </summary>
        private bool NoThreaddownload()
        {
            bool bResult = true;
            sf = new FileStream(desfile, FileMode.Open, FileAccess.Read);
            sf.Position = 0;
            int intPackage = 0;

            Args.TaskName = taskname;
            Args.Status = "Task Processing..";

            if (!hLink1.open())		//打开ECR
            {
                Args.Status = "Task Fail";
                ShowPosition2(Args);

                sf.Close();
                return false;
            }

            if (sf.Length % PackageLen == 0)
            {
                intPackage = (int)(sf.Length / PackageLen);
            }
            else
            {
                intPackage = (int)(sf.Length / PackageLen) + 1;
            }

            sf.Position = 0;
            Args.Max = intPackage;
            byte[] buf = new byte[PackageLen];
            int i = 0;

            for (i = 0; i < intPackage; i++)
            {
                if (terminal)
                {
                    Args.ErrorFlag = true;
                    bResult = false;
                    break;
                }
                Array.Clear(buf, 0, PackageLen);

                sf.Read(buf, 0, PackageLen);
                //发送数据包
                if (!hLink1.send(buf, command, (uint)i, ecrid, PackageLen))
                {
                    Args.ErrorFlag = true;
                    bResult = false;
                    break;
                }
                Args.Status = "Task Processing..";
                Args.TransferStatus = "Pack no:" + (i + 1).ToString();
                Args.Position = i + 1;
                ShowPosition(Args, Args.Position);
                ShowPosition2(Args);
            }

            if (Args.ErrorFlag)
            {
                Args.Status = "Task Fail";
                bResult = false;
            }
            else
            {
                Args.Status = "Task OK";
            }

            Args.EndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ShowPosition2(Args);

            sf.Close();
            hLink1.close();						//关闭ECR
            return bResult;
        }
        /// <summary>
        /// New - Send task info or command to ECR device. Used for ECRControlMode.cmCommand
        /// </summary>
        /// <returns></returns>
        private bool DownCommand()
        {
            // Raises no events and leaves Args untouched, so the caller learns the outcome only
            // from the return value.
            if (!hLink1.open())		//打开ECR
            {
                return false;
            }

            // A zeroed one-byte buffer is passed with payload length 0, with packet number 0,
            // command and ecrid.
            byte[] buf = new byte[1];
            Array.Clear(buf, 0, 1);

			//发送Command, 任务标识, Ecrid 到ECR设备
            if (!hLink1.send(buf, command, 0, ecrid, 0))
            {
                hLink1.close();
                return false;
            }

            hLink1.close();						//关闭ECR
            return true;
        }
        /// <summary>
        /// Read from ECR device and write data to local file. 读任务
        ///</summary>
        private void upload()
        {
            // FileMode.Create truncates an existing savefile, so the file is emptied even if the
            // link then fails to open.
            sf = new FileStream(savefile, FileMode.Create, FileAccess.Write);
            int no = 0;

            Args.FileName = savefile;
            Args.TaskName = taskname;
            Args.Status = "Task Processing..";

			if (!hLink1.open())		//打开ECR
            {
			    Args.Status = "Task Fail";
                ShowPosition2(Args);

                sf.Close();
                return;
            }
            // The loop ends only on a stop request, a failed send or a reply of zero length. The
            // zero-length reply is the normal end and gives Task OK.
            while (true)
            {
                // A terminate request leaves the loop and marks the task as failed, as in download.
                if (terminal)
                {
                    Args.ErrorFlag = true;
                    break;
                }
				//发送Command, 任务标识, No到ECR设备。No: 读数据指针
                if (!hLink1.send(null, command, (uint)no, ecrid, 0))
                {
                    Args.ErrorFlag = true;
                    break;
                }
                if (hLink1.ReceiveLength == 0)
                {
                    break;
                }
                // A one-byte reply is not written to the file, but it still counts as a package
                // and advances no.
                if (hLink1.ReceiveLength > 1)
                {
                    sf.Write(hLink1.receivebuf, 0, hLink1.ReceiveLength);		//写入文件
                }
                Args.Status = "Task Processing..";
                Args.TransferStatus = "Pack no:" + no.ToString();					//这里保存包号是base0
                // The first reply gives TransferStatus "Pack no:0" and Position 1. Max is never
                // set by upload, so it keeps whatever an earlier task left.
                Args.Position = no + 1;
                ShowPosition(Args, Args.Position);
                ShowPosition2(Args);
                no++;
            }

            if (Args.ErrorFlag)
            {
                Args.Status = "Task Fail";
            }
            else
            {
                Args.Status = "Task OK";
            }
            Args.EndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ShowPosition2(Args);

            sf.Close();
            hLink1.close();						//关闭ECR
        }
        /// <summary>
        /// The parameter mode hides the field mode. Upload, connection and download start a new
        /// thread and return true at once, leaving the result to events or Active. Command and
        /// no-thread download run synchronously and return their own result; any other value
        /// returns true without doing anything.
        /// </summary>
        public bool execute(ECRControlMode mode)
        {
            switch (mode)
            {
                case ECRControlMode.cmUpload:
                    ecrthread = new Thread(upload);
                    ecrthread.Start();
                    break;

                case ECRControlMode.cmConnection:
                    ecrthread = new Thread(connection);
                    ecrthread.Start();
                    break;

                case ECRControlMode.cmDownload:
                    ecrthread = new Thread(download);
                    ecrthread.Start();
                    break;

                case ECRControlMode.cmCommand:
                    return DownCommand();
                case ECRControlMode.cmNothreadDownLoad:
                    return NoThreaddownload();
            }
            return true;
        }

    }
    /// <summary>
    /// Holds devices in insertion order; each lookup scans that list and returns the first match.
    /// </summary>
    public class ecrDevices
    {
        List<ecrDevice> ecrlist = new List<ecrDevice>();
        /// <summary>
        /// Holds the device most recently created by AddDevice.
        /// </summary>
        ecrDevice ecr1 = null;

        //设备数量
        public int count { get { return ecrlist.Count(); } }

        /// <summary>
        /// Copies connection settings, command, ecrid, baudrate and report mode from Para, adds the
        /// device and calls init so the link and Args are ready. TaskName, Desfile, Savefile and
        /// Logfile are left for the caller to set.
        /// </summary>
        public ecrDevice AddDevice(Para r)
        {
            ecr1 = new ecrDevice();
            ecr1.Ip = r.ip; ecr1.Mode = r.mode; ecr1.Port = r.port; ecr1.Portname = r.portname; ecr1.Retrycnt = r.retrycnt;ecr1.Timeout = r.timeout; ecr1.Command = r.Command; ecr1.Ecrid = r.Ecrid;ecr1.Baudrate = r.baudrate;ecr1.Reportmode = r.reportmode;
            ecrlist.Add(ecr1); ecr1.init();
            return ecr1; 
        }
        /// <summary>
        /// 丢弃设备
        /// </summary>
        public void DelDevice(ecrDevice e)
        {
            // List.Remove removes only the first occurrence and does nothing if e is not listed.
            ecrlist.Remove(e);
        }

        /// <summary>
        /// 清空设备实例
        /// </summary>
        public void clear()
        {
            ecrlist.Clear();
        }
    
        /// <summary>
        /// 根据TASKID查找设备实例
        /// </summary>
        public ecrDevice IndexOf(long ecrid)
        {
            // Returns the first device whose Ecrid matches, so among duplicate ids only the
            // earliest added is found; returns null when none match.
            for (int i = 0;i< ecrlist.Count;i++)
            {
                if (ecrlist[i].Ecrid == ecrid)
                {
                    return ecrlist[i];
                }
            }
            return null;
        }
        public ecrDevice IndexOf(ecrDevice e)
        {
            // Returns e itself when listed, else null. ecrDevice does not override Equals, so this
            // is a reference check.
            return ecrlist.Contains(e) ? e : null;
        }

        /// <summary>
        /// 根据IP查找设备实例
        /// </summary>
        public ecrDevice IndexOf(string ip)
        {
            // String == compares exact, case-sensitive content; returns the first match or null.
            for (int i = 0; i < ecrlist.Count; i++)
            {
                if (ecrlist[i].Ip == ip)
                {
                    return ecrlist[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 根据序号查找设备实例
        /// </summary>
        public ecrDevice IndexOf(int index)
        {
            // index is the 0-based position in insertion order; outside 0 to count-1 the List
            // indexer throws ArgumentOutOfRangeException.
            return ecrlist[index];
        }

    }
}
