/*
 * A lazily created single instance tracks when an idle session ends. Each ExtendSession call moves
 * SessionEnd to twenty minutes after the current local time.
 */
using System;

namespace Connect.Services
{
    public class SessionManager
    {
        private static readonly TimeSpan IdleTimeout = TimeSpan.FromMinutes(20);
        private static SessionManager _instance;

        public static SessionManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SessionManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// This stays at DateTime.MinValue until ExtendSession is first called.
        /// </summary>
        public DateTime SessionEnd { get; private set; }

        public void ExtendSession()
        {
            SessionEnd = DateTime.Now + IdleTimeout;
        }
    }
}
