/*
 * Holds five login values, each behind a property that reads and writes its own backing field with
 * no checks; the class is marked [Serializable].
 */
using System;

namespace PrintSystem.AppCode
{
      [Serializable]
    public class LoginMsg
    {
        private long _AccountID;
        /// <summary>
        /// The three strings start empty, not null; left unset, AccountID is 0 and LoginTime is
        /// DateTime.MinValue.
        /// </summary>
        private string _Account = "";
        private string _AccountPwd = "";
        private string _AccountName = "";
        private DateTime _LoginTime;


        public long AccountID
        {
            get { return _AccountID; }
            set { _AccountID = value; }
        }
        public string Account
        {
            get { return _Account; }
            set { _Account = value; }
        }
        public string AccountPwd
        {
            get { return _AccountPwd; }
            set { _AccountPwd = value; }
        }
        public string AccountName
        {
            get { return _AccountName; }
            set { _AccountName = value; }
        }
        public DateTime LoginTime
        {
            get { return _LoginTime; }
            set { _LoginTime = value; }
        }
    }
}
