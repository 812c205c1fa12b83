/*
 * Holds sixteen string values for one trip record, each behind a property that reads and writes
 * its own backing field with no checks or conversions; the class is marked [Serializable].
 */
using System;

namespace PrintSystem.AppCode
{
    [Serializable]
    public class tripData
    {
        /// <summary>
        /// Identifiers are held as text, not numbers, so leading zeros or non-digit characters pass
        /// through unchanged.
        /// </summary>
        private string _TripID;
        private string _TripNum;
        private string _TripTicket;
        private string _PrintCode;
        private string _TripStatus;
        private string _TripOldCreateMsg;
        /// <summary>
        /// TripStatus and PrintStatues are free strings; no set of allowed values is enforced here.
        /// </summary>
        private string _PrintStatues;
        private string _TripNewCreateMsg;
        /// <summary>
        /// The time values are kept as strings, so their format is whatever the writer put in;
        /// nothing here parses, compares or validates them.
        /// </summary>
        private string _TripCreatTime;
        private string _PrintTime;
        private string _AddTripTime;
        private string _CusAddTripID;
        /// <summary>
        /// This field and _CreateTripAccount start as empty strings, while the other fourteen
        /// fields are null until set. Readers therefore need null checks on those fourteen, but not
        /// on the two account fields unless null is assigned.
        /// </summary>
        private string _AddTripAccount = "";
        private string _CusCreateTripID;
        private string _CreateTripAccount = "";
        private string _ToVoidTime;
        public string TripID
        {
            get { return _TripID; }
            set { _TripID = value; }
        }
        public string TripNum
        {
            get { return _TripNum; }
            set { _TripNum = value; }
        }
        public string TripTicket
        {
            get { return _TripTicket; }
            set { _TripTicket = value; }
        }
        public string PrintCode
        {
            get { return _PrintCode; }
            set { _PrintCode = value; }
        }
        public string TripStatus
        {
            get { return _TripStatus; }
            set { _TripStatus = value; }
        }
        public string TripOldCreateMsg
        {
            get { return _TripOldCreateMsg; }
            set { _TripOldCreateMsg = value; }
        }
        public string PrintStatues
        {
            get { return _PrintStatues; }
            set { _PrintStatues = value; }
        }
        public string TripNewCreateMsg
        {
            get { return _TripNewCreateMsg; }
            set { _TripNewCreateMsg = value; }
        }
        public string TripCreatTime
        {
            get { return _TripCreatTime; }
            set { _TripCreatTime = value; }
        }
        public string PrintTime
        {
            get { return _PrintTime; }
            set { _PrintTime = value; }
        }
        public string AddTripTime
        {
            get { return _AddTripTime; }
            set { _AddTripTime = value; }
        }
        public string CusAddTripID
        {
            get { return _CusAddTripID; }
            set { _CusAddTripID = value; }
        }
        public string AddTripAccount
        {
            get { return _AddTripAccount; }
            set { _AddTripAccount = value; }
        }
        public string CusCreateTripID
        {
            get { return _CusCreateTripID; }
            set { _CusCreateTripID = value; }
        }
        public string CreateTripAccount
        {
            get { return _CreateTripAccount; }
            set { _CreateTripAccount = value; }
        }
        public string ToVoidTime
        {
            get { return _ToVoidTime; }
            set { _ToVoidTime = value; }
        }

    }
}
