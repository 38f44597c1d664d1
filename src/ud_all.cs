/*
 * Declares shared communication types: a Para settings record, enums for transport, field
 * encodings, conversion direction and control modes, and two progress callback delegates.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
namespace ValvaTro
{
    public struct Para
    {
        public string ip;
        public int port;
        public string portname;
        public Int64 baudrate;
        public Int32 timeout;
        public Int32 retrycnt;
        public CommunicationMode mode;
        public uint Command;
        public Int64 Ecrid;
        public string reportmode;
    }
    public enum CommunicationMode : int
    {
        cmUDP = 0,
        cmCOM = 1       
    }

    //資料欄位的種類
    public enum DataType
    {
        dtBIN = 0,
        dtASC = 1,       
        dtBCD = 2,
        dtDATE = 3,
        dtDATETIME = 4,
        dtTIME = 5,
        dtBCDE = 6,
    }
   
    //資料轉換的方向
    public enum ConvertType
    {
        ctDATATOBUFFER = 0,
        CTBUFFERTODATA = 1
    }   
   
    /// <summary>
    /// These callbacks report progress either as a sender plus an integer position or as a single
    /// ecrEventArgs.
    /// </summary>
    public delegate void ecrEventPosition(object e, int position);
    public delegate void ecrEventPosition2(ecrEventArgs e);

    public enum ECRControlMode
    {
        cmConnection = 0,
        cmUpload = 1,
        cmDownload = 2,
        cmCommand = 3,
        cmNothreadDownLoad = 4
    }

    /// <summary>
    /// Shares values 0 and 1 with CommunicationMode for UDP and COM and adds download and upload;
    /// SetPara assigns cmCOM from this enum.
    /// </summary>
    public enum communicationOption
    {
        cmUDP = 0,
        cmCOM = 1,
        cmDownload = 2,
        cmUpload = 3
    }
}
