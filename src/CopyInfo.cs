namespace Pellemex
{
    using System;
    using System.IO;
    using System.Net;
    using System.Timers;

    internal class CopyInfo
    {
        /// <summary>
        /// Address the copy is reported to; the GUID and the extra query are appended to it.
        /// </summary>
        private string regURL;
        private string extraQuery;
        private string guid = string.Empty;
        /// <summary>
        /// True once the site has answered a report.
        /// </summary>
        public bool lastResult;

        /// <summary>
        /// Reports once a minute until the site answers.
        /// </summary>
        private Timer RegTimer = new Timer();

        public CopyInfo(string regFileURL, string query)
        {
            this.regURL = regFileURL;
            this.extraQuery = query;
            this.RegTimer.Elapsed += new ElapsedEventHandler(this.RegTimer_Tick);
            this.RegTimer.Interval = 60000.0;
        }

        /// <summary>
        /// Reads the copy's GUID; false when the file is missing or holds no GUID.
        /// </summary>
        public bool LoadGuidFromFile(string fileName)
        {
            Guid fileGuid;
            if (!File.Exists(fileName) || !Guid.TryParse(File.ReadAllText(fileName).Trim(), out fileGuid))
            {
                return false;
            }
            this.guid = fileGuid.ToString();
            return true;
        }

        public void StartPeriodicRegCopy()
        {
            this.RegTimer.Enabled = true;
        }

        /// <summary>
        /// Runs on a timer thread; any answer from the site ends the reports.
        /// </summary>
        public void RegTimer_Tick(object source, ElapsedEventArgs e)
        {
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(this.regURL + "?guid=" + this.guid + this.extraQuery);
                webRequest.GetResponse().Close();
            }
            catch
            {
                return;
            }
            this.RegTimer.Enabled = false;
            this.lastResult = true;
        }
    }
}
