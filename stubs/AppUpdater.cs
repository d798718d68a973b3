// Stand-in for the AppUpdater sample component (Microsoft.Samples.AppUpdater), which no package
// registry serves. It reads an update manifest at UpdateUrl:
//   <UpdateManifest version="2.0.0.0"><File url="StatProgram.exe" /></UpdateManifest>
// (file addresses relative to the manifest's), tells when its version is newer than the running
// program's, and downloads its files into a folder named for that version beside the program.
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace Microsoft.Samples.AppUpdater {
    public enum ChangeDetectionModes { DirectFileCheck, ServerManifestCheck }

    public class UpdateCompleteEventArgs : EventArgs {
        public UpdateCompleteEventArgs(bool succeeded) {
            UpdateSucceeded = succeeded;
        }

        public bool UpdateSucceeded { get; private set; }
    }

    /// <summary>
    /// Checks for updates every PollInterval seconds once its updater is initialised.
    /// </summary>
    public class ServerPoller {
        public bool DownloadOnDetection { get; set; }
        public int PollInterval { get; set; }
    }

    public class AppUpdater : Component, ISupportInitialize {
        public delegate void UpdateDetectedEventHandler(object sender, EventArgs e);
        public delegate void UpdateCompleteEventHandler(object sender, UpdateCompleteEventArgs e);

        private System.Windows.Forms.Timer _timer;

        public AppUpdater(IContainer container) {
            if (null != container) container.Add(this);
            Poller = new ServerPoller();
        }

        public bool AutoFileLoad { get; set; }
        public ChangeDetectionModes ChangeDetectionMode { get; set; }
        public ServerPoller Poller { get; private set; }
        public string UpdateUrl { get; set; }

        public event UpdateDetectedEventHandler OnUpdateDetected;
        public event UpdateCompleteEventHandler OnUpdateComplete;

        public void BeginInit() {
        }

        public void EndInit() {
            if (Poller.PollInterval <= 0) return;
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = Poller.PollInterval * 1000;
            _timer.Tick += delegate {
                if (CheckForUpdates() && Poller.DownloadOnDetection) DownloadUpdate();
            };
            _timer.Start();
        }

        private XmlDocument ReadManifest() {
            using (WebClient client = new WebClient()) {
                XmlDocument manifest = new XmlDocument();
                manifest.XmlResolver = null;
                manifest.LoadXml(client.DownloadString(UpdateUrl));
                return manifest;
            }
        }

        private static Version RunningVersion {
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version; }
        }

        /// <summary>
        /// Raises OnUpdateDetected when the manifest names a newer version; a failed check raises nothing.
        /// </summary>
        public bool CheckForUpdates() {
            try {
                Version newest = new Version(ReadManifest().DocumentElement.GetAttribute("version"));
                if (newest <= RunningVersion) return false;
            } catch (Exception) {
                return false;
            }
            if (null != OnUpdateDetected) OnUpdateDetected(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Downloads the manifest's files in the background, then raises OnUpdateComplete on the
        /// caller's thread.
        /// </summary>
        public void DownloadUpdate() {
            SynchronizationContext caller = SynchronizationContext.Current ?? new SynchronizationContext();
            new Thread(() => {
                bool succeeded = true;
                try {
                    XmlDocument manifest = ReadManifest();
                    string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, manifest.DocumentElement.GetAttribute("version"));
                    Directory.CreateDirectory(folder);
                    using (WebClient client = new WebClient()) {
                        foreach (XmlElement file in manifest.DocumentElement.GetElementsByTagName("File")) {
                            Uri source = new Uri(new Uri(UpdateUrl), file.GetAttribute("url"));
                            client.DownloadFile(source, Path.Combine(folder, Path.GetFileName(source.LocalPath)));
                        }
                    }
                } catch (Exception) {
                    succeeded = false;
                }
                caller.Post(delegate {
                    if (null != OnUpdateComplete) OnUpdateComplete(this, new UpdateCompleteEventArgs(succeeded));
                }, null);
            }) { IsBackground = true }.Start();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && null != _timer) _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
