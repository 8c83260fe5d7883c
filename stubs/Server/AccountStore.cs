// Stands in for the backend's account database and SMS gateway: accounts, codes and sessions, kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Server
{
    public class Account
    {
        public string Uid;
        public DateTime? PaidUntil;
        public string Referrer;
        public List<string> Courses = new List<string>();

        // The paid period: an account that has not paid ran out yesterday.
        public string ValidityDate
        {
            get { return (PaidUntil ?? DateTime.Today.AddDays(-1)).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
        }
    }

    public class AccountStore
    {
        readonly object mLock = new object();
        readonly Dictionary<string, Account> mAccounts = new Dictionary<string, Account>();
        readonly Dictionary<string, string> mCodes = new Dictionary<string, string>();
        readonly Dictionary<string, Account> mSessions = new Dictionary<string, Account>();

        /// <summary>
        /// Makes a 6-digit code for the phone and "sends" it: the SMS gateway prints it.
        /// </summary>
        public void SendCode(string phone)
        {
            string code = Random.Shared.Next(100000, 1000000).ToString();
            lock (mLock)
            {
                mCodes[phone] = code;
            }
            Console.WriteLine("[sms] " + phone + " " + code);
        }

        /// <summary>
        /// The code last sent to the phone and not used yet, or null.
        /// </summary>
        public string CodeSentTo(string phone)
        {
            lock (mLock)
            {
                return mCodes.TryGetValue(phone, out string code) ? code : null;
            }
        }

        /// <summary>
        /// Checks the code (each code logs in once), creates the account on its first login and
        /// returns a new session, or null on a wrong code.
        /// </summary>
        public string Login(string phone, string code, out Account account)
        {
            account = null;
            lock (mLock)
            {
                if (phone == null || code == null || !mCodes.TryGetValue(phone, out string sent) || sent != code)
                {
                    return null;
                }
                mCodes.Remove(phone);
                if (!mAccounts.TryGetValue(phone, out account))
                {
                    account = new Account { Uid = (100001 + mAccounts.Count).ToString() };
                    mAccounts[phone] = account;
                }
                string session = Guid.NewGuid().ToString("N");
                mSessions[session] = account;
                return session;
            }
        }

        public Account BySession(string session)
        {
            lock (mLock)
            {
                return session != null && mSessions.TryGetValue(session, out Account account) ? account : null;
            }
        }

        /// <summary>
        /// Ends every session of the account; false when no account has this uid.
        /// </summary>
        public bool Logout(string uid)
        {
            lock (mLock)
            {
                if (!mAccounts.Values.Any(a => a.Uid == uid))
                {
                    return false;
                }
                foreach (string s in mSessions.Where(p => p.Value.Uid == uid).Select(p => p.Key).ToList())
                {
                    mSessions.Remove(s);
                }
                return true;
            }
        }

        /// <summary>
        /// Binds the referrer once per account; false when one is bound already.
        /// </summary>
        public bool BindReferrer(Account account, string referrer)
        {
            lock (mLock)
            {
                if (account.Referrer != null)
                {
                    return false;
                }
                account.Referrer = referrer;
                return true;
            }
        }

        /// <summary>
        /// Sets the paid period of an account. Called by tests only: nothing in the server calls it.
        /// </summary>
        public void SetValidity(string phone, DateTime date)
        {
            lock (mLock)
            {
                mAccounts[phone].PaidUntil = date;
            }
        }
    }
}
