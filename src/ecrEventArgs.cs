/*
 * Holds the details of one device transfer as plain get and set properties over private fields,
 * with no checks: each setter stores what it is given.
 */
namespace ValvaTro
{
   /// <summary>
   /// Carries the state of a device transfer for an event.
   /// </summary>
   public class ecrEventArgs
    {
        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public ecrDevice EcrDevice
        {
            get { return ecrdevice; }
            set { ecrdevice = value; }
        }
        /// <summary>
        /// Position and Max are independent; nothing keeps Position within Max.
        /// </summary>
        public int Position
        {
            get { return position; }
            set { position = value; }
        }
        public int Max
        {
            get { return max; }
            set { max = value; }
        }

        /// <summary>
        /// Holds a device number as a long, the same type as HecrLink's Ecrid.
        /// </summary>
        public long Ecrid
        {
            get { return ecrid; }
            set { ecrid = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        public string TransferStatus
        {
            get { return transferstatus; }
            set { transferstatus = value; }
        }
        public string FileName
        {
            get { return filename; }
            set { filename = value; }
        }
        /// <summary>
        /// Start and end times are kept as text, with no format enforced.
        /// </summary>
        public string StartTime
        {
            get { return starttime; }
            set { starttime = value; }
        }
        public string EndTime
        {
            get { return endtime; }
            set { endtime = value; }
        }
        public string IpAddress
        {
            get { return ipaddress; }
            set { ipaddress = value; }
        }
        public string TaskName
        {
            get { return taskname; }
            set { taskname = value; }
        }
        public bool ErrorFlag
        {
            get { return errorflag; }
            set { errorflag = value; }
        }




        /// <summary>
        /// Strings start empty and ecrdevice starts null, so an unset string property reads as
        /// empty text rather than null.
        /// </summary>
        private int position = 0;
        private int max = 0;
        private long ecrid = 0;
        private string status = "";
        private string transferstatus = "";
        private string filename ="";
        private string starttime="";
        private string endtime="";
        private string ipaddress ="";
        private string taskname="";
        private ecrDevice ecrdevice = null;
        private string id = "";

        private bool errorflag = false;
    }
}
