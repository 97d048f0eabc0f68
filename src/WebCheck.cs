/*
 * Fetches the newest released version from a web address and compares it with the running version,
 * either once through Check or repeatedly on a timer. Check downloads the response body as the
 * version string and classifies the outcome. StartPeriodicCheck resets a retry budget and switches
 * the timer on, and each tick calls Check, spending one retry per network error. Once a comparison
 * succeeds the timer stops and the OnCheck handlers get the result and the fetched version. When
 * the budget runs out the timer stops with a network error in lastResult and no event.
 */
namespace Pellemex
{
    using System;

    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Timers;
    using System.Threading;
    using System.Windows.Forms;
 

    internal class WebCheck
    {
        private string updateInfoFileURL;
        private string programVersion;
        /// <summary>
        /// Result of the most recent tick, readable after the timer stops.
        /// </summary>
        public UpdateResult lastResult;

        // Events
        public event _OnCheck OnCheck;

        // Fields
        public int connectionCnt = 10;
        private System.Timers.Timer UpdateTimer = new System.Timers.Timer();
        public string lastVersion = string.Empty;

        // Methods
        public WebCheck(string infoFileURL, string appVersion)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            this.updateInfoFileURL = infoFileURL;
            this.programVersion = appVersion;
            this.UpdateTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.UpdateTimer_Tick);
            // Ticks come every 60000 ms, one minute, until UpdateInterval changes it.
            this.UpdateTimer.Interval = 60000.0;
        }

        public UpdateResult Check()
        {
            // Cleared first, so a failed request leaves lastVersion empty.
            this.lastVersion = string.Empty;
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(this.updateInfoFileURL);
                HttpWebResponse res = (HttpWebResponse)webRequest.GetResponse();
                Stream s = res.GetResponseStream();
                // The body is read one byte at a time and each byte becomes one char, so the
                // version text is treated as single-byte characters.
                int iRead = s.ReadByte();

                while (iRead != -1)
                {
                    this.lastVersion = this.lastVersion + ((char)iRead);
                    iRead = s.ReadByte();
                }
                res.Close();
            }
            catch
            {
                // Any failure in the request or the read counts as a network error.
                return UpdateResult.UPDATE_NETWORK_ERROR;
            }
            // An empty body is also reported as a network error, since there is no version to
            // compare.
            if (this.lastVersion != string.Empty)
            {
                if (this.CompareVersion(this.programVersion, this.lastVersion))
                {
                    return UpdateResult.UPDATE_NEW;
                }
                return UpdateResult.UPDATE_NO;
            }
            return UpdateResult.UPDATE_NETWORK_ERROR;
        }

        public void StartPeriodicCheck(bool status)
        {
            this.connectionCnt = 10;
            // Passing false stops further ticks; either way the retry budget starts again at 10.
            this.UpdateTimer.Enabled = status;
        }

        /// <summary>
        /// The timer has no synchronizing object, so this runs on a thread-pool thread, and OnCheck
        /// handlers run there too.
        /// </summary>
        public void UpdateTimer_Tick(object source, ElapsedEventArgs e)
        {
            // With a budget of 10 and one-minute ticks, ten failed ticks use it up. The next tick,
            // about eleven minutes after start, stops the timer without raising OnCheck.
            if (this.connectionCnt == 0)
            {
                this.UpdateTimer.Enabled = false;
                this.lastResult = UpdateResult.UPDATE_NETWORK_ERROR;
            }
            else
            {
                this.lastResult = this.Check();
                switch (this.lastResult)
                {
                    case UpdateResult.UPDATE_NETWORK_ERROR:
                        // The timer stays enabled, so the next tick retries.
                        this.connectionCnt--;
                        return;

                    case UpdateResult.UPDATE_NO:
                        this.UpdateTimer.Enabled = false;
                        this.OnCheck(this.lastResult, this.lastVersion);
                        return;

                    case UpdateResult.UPDATE_NEW:
                        this.UpdateTimer.Enabled = false;
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                        this.OnCheck(this.lastResult, this.lastVersion);
                        return;
                }
            }
        }

        // Properties
        public double UpdateInterval
        {
            get
            {
                return this.UpdateTimer.Interval;
            }
            set
            {
                this.UpdateTimer.Interval = value;
            }
        }

        /// <summary>
        /// Returns true only when lastVer is newer, comparing the first number, then the second,
        /// then the third. For example, program 1.2.3 against last 1.3.0 gives true at the second
        /// number, while equal versions give false.
        /// </summary>
        private bool CompareVersion(string programVer, string lastVer)
        {
            string[] lastParts = lastVer.Split(new char[] { '.' });
            string[] programParts = programVer.Split(new char[] { '.' });
            int[] lastNumbers = new int[lastParts.Length];
            int[] programNumbers = new int[programParts.Length];
            // Each part is parsed with Convert.ToInt32, so both strings must hold whole numbers
            // separated by dots, and at least three parts are read below.
            for (int i = 0; i < lastParts.Length; i++)
            {
                lastNumbers[i] = Convert.ToInt32(lastParts[i]);
                programNumbers[i] = Convert.ToInt32(programParts[i]);
            }
            if (lastNumbers[0] > programNumbers[0])
            {
                return true;
            }
            if (lastNumbers[0] < programNumbers[0])
            {
                return false;
            }
            if (lastNumbers[1] > programNumbers[1])
            {
                return true;
            }
            if (lastNumbers[1] < programNumbers[1])
            {
                return false;
            }
            return (lastNumbers[2] > programNumbers[2]);
        }

        // Nested Types
        public enum UpdateResult
        {
            UPDATE_NETWORK_ERROR = 0,
            UPDATE_NEW = 1,
            UPDATE_NO = 2
        }
        public delegate void _OnCheck(WebCheck.UpdateResult updateResult, string lastVer);
    }
}
