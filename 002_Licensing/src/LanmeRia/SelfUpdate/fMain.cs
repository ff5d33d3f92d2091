/*
 * Updates an installed application from a small progress window. The constructor takes the install
 * folder from args[0] and reads update settings from a JSON file in the local app data folder. It
 * then either relaunches itself elevated and waits, or decides whether downloading may go ahead,
 * and records that choice in bDoNotDownload. On Load the form either closes or starts
 * DownloadStuff on a worker thread, which waits until none of the listed apps run, downloads and
 * extracts the zip, copies its files into the install folder, optionally starts MainEXE and closes
 * the form. The worker and the Retry/Abort handlers coordinate through the m_RetryCheck and
 * m_Abort flags.
 */
namespace LanmeRia.SelfUpdate
{
    using Licensing;
    using Ionic.Zip;
    using log4net;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public class fMain : Form
    {
        // Fields modified only within this class [INTERNAL ONLY]
        # region Fields modified only within this class [INTERNAL ONLY]
        // these cannot be static as this form will probably be
        // instantiated many times, so they are unique to each instance of fMain 
        bool bDoNotDownload;
        # endregion

        /// <summary>
        /// Stays null if the settings file is missing or deserializes to nothing; the constructor
        /// then stops before any later code can read it.
        /// </summary>
        private SelfUpdateInfo m_Info;

        private static readonly ILog log = Logging.GetMethodLogger(ResourceStrings.rv(27613));
        private IContainer components;
        /// <summary>
        /// Set by btnRetry_Click on the UI thread and polled by the worker in
        /// EnsureNoProcessesRunning; it is reset at the start of each check round.
        /// </summary>
        private bool m_RetryCheck;
        private Label lblStatus;
        private ProgressBar pbMain;
        private Label label1;
        private Button btnRetry;
        private Button btnAbort;
        /// <summary>
        /// Set by btnAbort_Click and polled by the worker; once true, EnsureNoProcessesRunning
        /// returns false and DownloadStuff skips its "still running" warning.
        /// </summary>
        private bool m_Abort;
        private PictureBox pbWeb;

        /// <summary>
        /// Target install folder from args[0]; files are copied here, MainEXE is started from here,
        /// and it is passed on to the elevated copy.
        /// </summary>
        private string folderProgramFilesForApp = string.Empty;
        /// <summary>
        /// Cleared when args[1] contains one resource marker; it then controls launching MainEXE
        /// both after a download and after the elevated copy exits.
        /// </summary>
        private bool m_bLaunchAtFinish = true;

        public fMain(string[] args)
        {
            this.InitializeComponent();
            try
            {
                // Without the install folder nothing else can run, so the form is flagged to close
                // on Load.
                if (args.Length < 1)
                {
                    MessageBox.Show(ResourceStrings.rv(28202));
                    this.bDoNotDownload = true;
                    return;
                }
                this.btnRetry.Visible = false;
                this.btnAbort.Visible = false;
                this.pbMain.Style = ProgressBarStyle.Marquee;
                this.folderProgramFilesForApp = args[0];
                string text = string.Empty;
                string path = string.Format(ResourceStrings.rv(28259), FileHelper.GetLocalAppDataFolder());

                Trace.WriteLine(ResourceStrings.rv(28292) + path);
                if (File.Exists(path))
                {
                    using (TextReader tr = new StreamReader(path))
                    {
                        text = tr.ReadToEnd();
                    }
                    Trace.WriteLine(string.Format(ResourceStrings.rv(28327), text));
                    // A settings file holding JSON null leaves m_Info null, which the check below
                    // treats like a missing file.
                    this.m_Info = Newtonsoft.Json.JsonConvert.DeserializeObject<SelfUpdateInfo>(text);
                    Trace.WriteLine(string.Format(ResourceStrings.rv(28327), text));
                    Trace.WriteLine(string.Format(ResourceStrings.rv(28366), this.m_Info.AppTitle, this.m_Info.UpdateURL, this.m_Info.MainEXE));
                }
                if (this.m_Info == null)
                {
                    MessageHelper.ShowWarning(ResourceStrings.rv(28445));
                    this.bDoNotDownload = true;
                    return;
                }
                Trace.WriteLine(string.Format(ResourceStrings.rv(28566), this.m_Info.AppTitle, this.m_Info.UpdateURL, this.m_Info.MainEXE));
                log.InfoFormat(ResourceStrings.rv(28645), this.m_Info.AppTitle, this.m_Info.UpdateURL, this.m_Info.MainEXE);
                log.InfoFormat(ResourceStrings.rv(28724), this.folderProgramFilesForApp);
                log.InfoFormat(ResourceStrings.rv(28769), this.m_Info.AppTitle, this.m_Info.UpdateURL, this.m_Info.MainEXE);
                this.lblStatus.Text = string.Format(ResourceStrings.rv(28842), this.m_Info.AppTitle);
                // The two markers are tested independently, so args[1] can both suppress the final
                // launch and request elevation.
                if ((args.Length >= 2) && args[1].Contains(ResourceStrings.rv(28895)))
                {
                    this.m_bLaunchAtFinish = false;
                }
                // The elevated copy does the actual work; this instance only waits for it, then
                // closes on Load because bDoNotDownload is set.
                if ((args.Length >= 2) && args[1].Contains(ResourceStrings.rv(28914)))
                {
                    this.bDoNotDownload = true;
                    this.SpawnSelfAsAdminWait();
                }
                else if (!IsWritable(this.folderProgramFilesForApp))
                {
                    MessageHelper.ShowWarning(ResourceStrings.rv(28923));
                    this.bDoNotDownload = true;
                }
                log.InfoFormat(ResourceStrings.rv(29012), this.m_bLaunchAtFinish, this.bDoNotDownload);
            }
            catch (Exception e)
            {
                MessageHelper.ShowError(ResourceStrings.rv(29107), e);
                this.bDoNotDownload = true;
            }
        }

        /// <summary>
        /// Starts this same executable elevated with the install folder in its arguments and blocks
        /// the calling (UI) thread, polling once a second. If that copy exits within 30 minutes,
        /// MainEXE is started when m_bLaunchAtFinish is set; on timeout only a warning is logged. A
        /// failure to start, such as a declined elevation prompt, is logged and shown as a warning.
        /// </summary>
        private void SpawnSelfAsAdminWait()
        {
            try
            {
                string thisExePath = Assembly.GetEntryAssembly().Location;
                var proc = new Process();
                proc.StartInfo.FileName = thisExePath;
                proc.StartInfo.Arguments = string.Format(ResourceStrings.rv(25240), this.folderProgramFilesForApp);
                proc.StartInfo.UseShellExecute = true;
                ProcessStartHelper.SetElevated(proc.StartInfo);

                proc.Start();

                DateTime dtStart = DateTime.Now;
                do
                {
                    if (proc.HasExited)
                    {
                        if (this.m_bLaunchAtFinish)
                        {
                            Process.Start(Path.Combine(this.folderProgramFilesForApp, this.m_Info.MainEXE));
                        }
                        return;
                    }

                    // Polling interval; with the 30-minute limit below the loop runs at most about
                    // 1800 times.
                    Thread.Sleep(1000);
                    // if more than 30 minutes have elapsed for some reason - exit
                } while (DateTime.Now.Subtract(dtStart).TotalMinutes <= 30);

                log.WarnFormat(ResourceStrings.rv(25271));

            }
            catch (Exception e)
            {
                
                log.ErrorFormat(ResourceStrings.rv(25374), e.ToString());
                MessageHelper.ShowWarning(ResourceStrings.rv(25431), e.Message);
            }

        }


        /// <summary>
        /// bDoNotDownload is final by the time the form loads, because the constructor sets it and
        /// any elevated wait completes inside the constructor.
        /// </summary>
        private void fMain_Load(object sender, EventArgs e)
        {
            if (this.bDoNotDownload)
            {
                log.InfoFormat(ResourceStrings.rv(25540));
                this.Close();
            }
            else
            {
                log.InfoFormat(ResourceStrings.rv(25597));
                // The download runs off the UI thread so the marquee progress bar and Retry/Abort
                // buttons stay responsive; the worker reaches controls only through UiThread.
                Thread downloadThread = new Thread(new ParameterizedThreadStart(this.DownloadStuff));
                downloadThread.Start();
            }
        }

        /// <summary>
        /// Works in two guarded phases that share bProceedWithDownload: the first waits for target
        /// apps to close, then downloads and extracts; the second copies and launches. Any
        /// exception in the first phase clears the flag so the second phase is skipped. Whatever
        /// happens, the form is closed at the end.
        /// </summary>
        private void DownloadStuff(object state)
        {
            bool bProceedWithDownload = true;

            // UpdateURL is a format string with MajorVer as {0}; for example "…/v{0}/app.zip" with
            // MajorVer "3" gives "…/v3/app.zip", which is then passed through both CallbackHolder
            // overloads in turn.
            string urlToLanmeRiaEXE = string.Format(this.m_Info.UpdateURL, this.m_Info.MajorVer);
            CallbackHolder.AdjustDownloadUrl(ref urlToLanmeRiaEXE);
            CallbackHolder.AdjustDownloadUrl(this.m_Info, folderProgramFilesForApp, ref urlToLanmeRiaEXE);
            log.InfoFormat(ResourceStrings.rv(13957), urlToLanmeRiaEXE);

            try
            {
                bProceedWithDownload = this.EnsureNoProcessesRunning();
                if (bProceedWithDownload)
                {
                    string zipPath = Path.Combine(FileHelper.GetLocalAppDataFolder(), this.m_Info.ZipName);
                    log.InfoFormat(ResourceStrings.rv(25648), zipPath);
                    string userLocalAppDataPath = FileHelper.GetLocalAppDataFolder();
                    // DownloadFile opens the target with FileMode.CreateNew, which throws if the
                    // file exists, so a leftover zip from an earlier run must be removed first.
                    if (File.Exists(zipPath))
                    {
                        FileHelper.DeleteFile(zipPath);
                    }
                    this.DownloadFile(urlToLanmeRiaEXE, zipPath);

                    using (ZipFile zip = ZipFile.Read(zipPath))
                    {
                        foreach (ZipEntry e in zip)
                        {
                            // The name is the name of the file WITHIN THE ZIP.
                            // The Extract() call extracts the file to the specified directory
                            log.InfoFormat(ResourceStrings.rv(25679), e.FileName);
                            // Entries go under the local app data root keeping their paths inside
                            // the archive; the copy phase later reads only from the ZipFolder
                            // subfolder there.
                            e.Extract(userLocalAppDataPath, ExtractExistingFileAction.OverwriteSilently);
                            // e is this iteration's own variable, so the lambda shows the entry
                            // being extracted now.
                            UiThread.Invoke(this.lblStatus, () => this.lblStatus.Text = string.Format(ResourceStrings.rv(38468), e.FileName));

                            Thread.Sleep(200);
                        }
                    }
                }
                else
                {
                    if (!m_Abort)
                    { 
                        UiThread.Invoke(this.lblStatus, () => MessageHelper.ShowWarning(ResourceStrings.rv(27649)));
                    }
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat(ResourceStrings.rv(25706), ex);
                // Skips the copy phase, so a failed download or extraction never touches the
                // install folder.
                bProceedWithDownload = false;
                UiThread.Invoke(this.lblStatus, () => MessageBox.Show(String.Format(ResourceStrings.rv(38507), ex.Message)));
            }
            try
            {
                if (bProceedWithDownload)
                {

                    string theTempFolder = Path.Combine(FileHelper.GetLocalAppDataFolder(), this.m_Info.ZipFolder);
                    DirectoryInfo diTo = new DirectoryInfo(theTempFolder);
                    // GetFiles is not recursive: only top-level files of ZipFolder are copied, so
                    // subfolders in the archive are not installed.
                    FileInfo[] files = diTo.GetFiles();
                    foreach (FileInfo file in files)
                    {
                        // One file name, compared in lower case, is excluded from the copy.
                        if (file.Name.ToLower() != ResourceStrings.rv(25769))
                            this.SafeCopy(file.FullName, Path.Combine(this.folderProgramFilesForApp, file.Name), true);
                    }

                    SafeDeleteFolder(theTempFolder);

                    UiThread.Invoke(this.lblStatus, () => this.lblStatus.Text = string.Format(ResourceStrings.rv(27795), this.m_Info.AppTitle));
                    UiThread.Invoke(this.lblStatus, () => this.lblStatus.Refresh());

                    Thread.Sleep(2000);
                    if (this.m_bLaunchAtFinish)
                    {
                        log.InfoFormat(ResourceStrings.rv(25796), this.m_Info.MainEXE);
                        Process.Start(Path.Combine(this.folderProgramFilesForApp, this.m_Info.MainEXE));
                    }

                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat(ResourceStrings.rv(25841), ex);
                UiThread.Invoke(this.lblStatus, () => MessageBox.Show(string.Format(ResourceStrings.rv(38570), ex)));
            }

            log.InfoFormat(ResourceStrings.rv(25892));
            // Closing must run on the UI thread; this is the only place the worker ends the form.
            UiThread.Invoke(this.lblStatus, () => this.Close());
        }

        /// <summary>
        /// Runs on the worker thread and returns true only after a round finds no listed app
        /// running and DeleteLanmeRia succeeds. Otherwise it shows Retry/Abort and sleeps in 250 ms
        /// steps until the user clicks one, then repeats. Abort ends the loop with false.
        /// </summary>
        private bool EnsureNoProcessesRunning()
        {
            bool bProceedWithDownload = false;

            UiThread.Invoke(this.lblStatus, () => this.lblStatus.Text = ResourceStrings.rv(27874));
            // Gives the application that launched the updater time to exit before the first scan.
            Thread.Sleep(3000);

            do {
                string runningStill = string.Empty;
                // Both flags are cleared each round so a click from an earlier round cannot end
                // this one's wait.
                m_RetryCheck = false;
                m_Abort = false;
                CheckRunningProcesses(ref runningStill);
                if (runningStill.Length == 0)
                {
                    // LanmeRia must be not open (not in the process list of processes).
                    if (this.DeleteLanmeRia())
                    {
                        log.InfoFormat(ResourceStrings.rv(25919));
                        bProceedWithDownload = true;
                        break;
                    }
                    string msg = string.Format(ResourceStrings.rv(25970), 
                        this.m_Info.AppTitle, ResourceStrings.rv(26194));
                    log.WarnFormat(msg);
                    UiThread.Invoke(this.lblStatus, () => this.lblStatus.Text = msg);
                }
                else
                {
                    string msgTryAgain = string.Format(ResourceStrings.rv(26215), 
                        this.m_Info.AppTitle, runningStill);
                    log.WarnFormat(msgTryAgain);
                    UiThread.Invoke(this.lblStatus, () => this.lblStatus.Text = msgTryAgain);
                }

                UiThread.Invoke(this.lblStatus, () =>
                    {
                        this.btnRetry.Visible = true;
                        this.btnAbort.Visible = true;
                        this.pbMain.Visible = false;
                    });
                 
                // Busy-waits on flags set by the button handlers on the UI thread; each wake-up
                // costs at most 250 ms of delay.
                do
                {
                    Thread.Sleep(250);
                } while (!this.m_RetryCheck && !this.m_Abort);
                // User clicked a button
                UiThread.Invoke(this.lblStatus, () =>
                    { 
                        this.lblStatus.Text = ResourceStrings.rv(27919);
                        this.pbMain.Visible = true;
                    });
            } while(!this.m_Abort);
            
            log.InfoFormat(ResourceStrings.rv(26399), bProceedWithDownload);
            return bProceedWithDownload;
        }

        /// <summary>
        /// Runs on the UI thread; the worker sees the flag on its next 250 ms poll and starts a new
        /// check round.
        /// </summary>
        private void btnRetry_Click(object sender, EventArgs e)
        {
            this.m_RetryCheck = true;
            this.btnRetry.Visible = false;
            this.btnAbort.Visible = false;
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            // The info box is modal, so m_Abort is set only after the user dismisses it, and the
            // worker keeps waiting until then.
            UiThread.Invoke(this.lblStatus, () => MessageHelper.ShowInfo(ResourceStrings.rv(27944)));
            this.m_Abort = true;
            this.btnRetry.Visible = false;
            this.btnAbort.Visible = false;
        }

        private bool DeleteLanmeRia()
        {
            string pathToLanmeRia = Path.Combine(this.folderProgramFilesForApp, ResourceStrings.rv(26194));
            log.InfoFormat(ResourceStrings.rv(26476), pathToLanmeRia);

            // The result of this delete decides whether EnsureNoProcessesRunning lets the download
            // start.
            return FileHelper.DeleteFile(pathToLanmeRia);
        }

        /// <summary>
        /// Builds runningStill by testing every process. If GetProcesses itself throws, the error
        /// is only logged and runningStill stays as it was, which for a fresh round is empty.
        /// </summary>
        private void CheckRunningProcesses(ref string runningStill)
        {
            try
            {
                // iterate over all processes looking 
                Process[] pList = Process.GetProcesses();
                foreach (Process p in pList)
                {
                    CheckSingleProcess(ref runningStill, p);
                }

            }
            catch(Exception e)
            {
                log.ErrorFormat(ResourceStrings.rv(26525), e.ToString());
            }
        }

        /// <summary>
        /// Appends each AppsToKill value whose name matches this process, skipping names already in
        /// runningStill, so two running copies of one app are listed once; for example a.exe and
        /// b.exe both running give "a.exe", the separator, then "b.exe". Errors are caught per
        /// process so one unreadable process does not end the scan.
        /// </summary>
        private void CheckSingleProcess(ref string runningStill, Process p)
        {
            // Placeholder used in logs when reading ProcessName itself throws.
            string pName = ResourceStrings.rv(26604);
            try
            {
                pName = p.ProcessName;
                log.InfoFormat(ResourceStrings.rv(26623), pName);
                // Slows the scan on purpose so the status text can be seen; with 200 processes
                // this adds about 5 seconds per round.
                Thread.Sleep(25);
                // BeginInvoke does not wait for the label update, unlike the Invoke calls
                // elsewhere.
                UiThread.BeginInvoke(this.lblStatus, () => this.lblStatus.Text = string.Format(ResourceStrings.rv(38639), pName));
                foreach (var procName in m_Info.AppsToKill.Values)
                {
                    // ProcessName has no file extension, so each configured name is shortened with
                    // RemoveLast before the case-insensitive comparison.
                    string sTestName = StringHelper.RemoveLast(procName, 4);
                    if (StringHelper.EqualsIgnoreCase(sTestName, pName))
                    {
                        if (!StringHelper.ContainsIgnoreCase(runningStill, procName))
                        {
                            if (runningStill.Length > 0)
                            {
                                runningStill = runningStill + ResourceStrings.rv(26668);
                            }
                            runningStill = runningStill + procName;
                            log.WarnFormat(ResourceStrings.rv(26675), pName);
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Exceptions whose message contains one of three resource strings are logged as
                // info; all others are logged as warnings.
                if (StringHelper.ContainsIgnoreCase(ex.Message, ResourceStrings.rv(26748)) ||
                    StringHelper.ContainsIgnoreCase(ex.Message, ResourceStrings.rv(26767)) ||
                    StringHelper.ContainsIgnoreCase(ex.Message, ResourceStrings.rv(26794)))
                {
                    log.InfoFormat(ResourceStrings.rv(26833), pName, ex.Message);
                }
                else
                {
                    log.WarnFormat(ResourceStrings.rv(26902), pName, ex.Message);
                }
            }
        }

        /// <summary>
        /// Streams the response to a new file in 32 KB chunks, updating the status after each
        /// chunk. Errors are logged and shown, then rethrown so DownloadStuff's first catch skips
        /// the copy phase.
        /// </summary>
        public void DownloadFile(string urlEXE, string newEXE)
        {
            try
            {
                log.InfoFormat(ResourceStrings.rv(13957), urlEXE);
                WebRequest request = WebRequest.Create(urlEXE);
                WebResponse response = request.GetResponse();

                byte[] buffer = new byte[32768];
                using (Stream input = response.GetResponseStream())
                using (
                    FileStream output = new FileStream(newEXE, FileMode.CreateNew))
                {
                    int total = 0;
                    int bytesRead;
                    while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, bytesRead);
                        total += bytesRead;
                        log.InfoFormat(ResourceStrings.rv(14004), total);
                        // Integer division rounds down, so 40000 bytes show as 39 KB.
                        int bytesKB = total / 1024;
                        UiThread.Invoke(this.lblStatus, () => this.lblStatus.Text = string.Format(ResourceStrings.rv(38672), bytesKB ));
                        Thread.Sleep(25);
                    }
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat(ResourceStrings.rv(14090), ex.ToString());
                UiThread.Invoke(this.lblStatus, () => MessageBox.Show(String.Format(ResourceStrings.rv(38719), ex)));
                throw;
            }
        }


        /// <summary>
        /// Judges writability by creating, writing and deleting a uniquely named file in the
        /// folder; any exception gives false. The GUID in the name keeps the probe from overwriting
        /// an existing file. The result does not depend on whether the cleanup delete succeeds.
        /// </summary>
        public static bool IsWritable(string folder)
        {
            bool bRes = false;
            try
            {
                string fldr = string.Format(ResourceStrings.rv(18565), folder, Guid.NewGuid().ToString());
                using (StreamWriter sw = new StreamWriter(fldr))
                {
                    sw.Write(ResourceStrings.rv(18580));
                }
                SafeDelete(fldr);
                bRes = true;
            }
            catch (Exception ex)
            {
                log.InfoFormat(ResourceStrings.rv(18589), ex.ToString());
            }
            return bRes;
        }


        /// <summary>
        /// Returns true when the file is gone afterwards or never existed; false only if
        /// File.Exists or File.Delete throws.
        /// </summary>
        public static bool SafeDelete(string sSrc)
        {
            bool bRes = false;
            log.DebugFormat(ResourceStrings.rv(19202), sSrc);
            try
            {
                if (File.Exists(sSrc))
                {
                    File.Delete(sSrc);
                }
                bRes = true;
            }
            catch (Exception ex)
            {
                log.ErrorFormat(ResourceStrings.rv(19231), sSrc, ex);
            }
            return bRes;
        }

        public static string GetEXEFullPath()
        {
            // Wraps the executable's file path in DirectoryInfo only to obtain its normalized full
            // path.
            DirectoryInfo thisExePath = new DirectoryInfo(Assembly.GetEntryAssembly().Location);
            return thisExePath.FullName;
        }


        /// <summary>
        /// Deletes the folder recursively; failures are only logged, leaving any leftover files in
        /// local app data.
        /// </summary>
        private static void SafeDeleteFolder(string subfolder)
        {
            try
            {
                Directory.Delete(subfolder, true);
            }
            catch (Exception ex)
            {
                log.InfoFormat(ResourceStrings.rv(26977), ex.ToString());
            }
        }


        /// <summary>
        /// Called from the worker thread; a failure shows a modal box through UiThread, which
        /// blocks the copy loop until dismissed, and is then logged.
        /// </summary>
        private void SafeCopy(string src, string dst, bool bOverwrite)
        {
            try
            {
                log.InfoFormat(ResourceStrings.rv(27040), src, dst);
                File.Copy(src, dst, bOverwrite);
            }
            catch (Exception ex)
            {
                UiThread.Invoke(this.lblStatus, () => MessageBox.Show(string.Format(ResourceStrings.rv(38570), ex)));
                log.ErrorFormat(ResourceStrings.rv(27077), ex.ToString());
            }
        }


        /// <summary>
        /// Kills every process whose main module path contains procName, ignoring case. Reading
        /// MainModule can throw for some processes; the outer catch logs that and moves on, and the
        /// inner catch handles a failed Kill.
        /// </summary>
        private static void ForciblyKillAllExisting(string procName)
        {
            // iterate over all processes looking 
            Process[] pList = Process.GetProcesses();

            foreach (Process p in pList)
            {
                try
                {
                    log.InfoFormat(ResourceStrings.rv(27124), p.MainWindowTitle);
                    if (p.MainModule.FileName.ToLower().IndexOf(procName.ToLower()) >= 0)
                    {
                        try
                        {
                            log.InfoFormat(ResourceStrings.rv(27147), p.Id.ToString());
                            p.Kill();
                        }
                        catch(Exception ex)
                        {
                            log.InfoFormat(ResourceStrings.rv(27220), ex);
                        }
                    }
                }
                catch(Exception ex)
                {
                    log.ErrorFormat(ResourceStrings.rv(27220), ex);
                }
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ControlBox is off, so the user cannot close the window; it closes only from fMain_Load
        /// or the end of DownloadStuff. Both button handlers and the Load handler are attached
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fMain));
            this.lblStatus = new Label();
            this.pbMain = new ProgressBar();
            this.label1 = new Label();
            this.btnRetry = new Button();
            this.btnAbort = new Button();
            this.pbWeb = new PictureBox();
            ((ISupportInitialize)this.pbWeb).BeginInit();
            base.SuspendLayout();
            this.lblStatus.Location = new Point(12, 71);
            this.lblStatus.Name = ResourceStrings.rv(27321);
            this.lblStatus.Size = new Size(332, 33);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = ResourceStrings.rv(27340);
            this.pbMain.Location = new Point(83, 31);
            this.pbMain.Name = ResourceStrings.rv(27389);
            this.pbMain.Size = new Size(329, 23);
            this.pbMain.Style = ProgressBarStyle.Continuous;
            this.pbMain.TabIndex = 6;
            this.label1.AutoSize = true;
            this.label1.Font = new Font(ResourceStrings.rv(27402), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(83, 8);
            this.label1.Name = ResourceStrings.rv(27417);
            this.label1.Size = new Size(340, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = ResourceStrings.rv(27430);
            this.btnRetry.Font = new Font(ResourceStrings.rv(8950), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnRetry.Location = new Point(102, 117);
            this.btnRetry.Name = ResourceStrings.rv(27525);
            this.btnRetry.Size = new Size(93, 27);
            this.btnRetry.TabIndex = 8;
            this.btnRetry.Text = ResourceStrings.rv(27542);
            this.btnRetry.UseVisualStyleBackColor = true;
            this.btnRetry.Click += new EventHandler(this.btnRetry_Click);
            this.btnAbort.Location = new Point(212, 117);
            this.btnAbort.Name = ResourceStrings.rv(27553);
            this.btnAbort.Size = new Size(93, 27);
            this.btnAbort.TabIndex = 9;
            this.btnAbort.Text = ResourceStrings.rv(27570);
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new EventHandler(this.btnAbort_Click);
            this.pbWeb.Image = Images._300250_web_download;
            this.pbWeb.Location = new Point(15, 8);
            this.pbWeb.Name = ResourceStrings.rv(27581);
            this.pbWeb.Size = new Size(48, 48);
            this.pbWeb.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbWeb.TabIndex = 10;
            this.pbWeb.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(439, 151);
            base.ControlBox = false;
            base.Controls.Add(this.pbWeb);
            base.Controls.Add(this.btnAbort);
            base.Controls.Add(this.btnRetry);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.pbMain);
            base.Controls.Add(this.lblStatus);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.Icon = (Icon)resources.GetObject(ResourceStrings.rv(27592));
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = ResourceStrings.rv(27613);
            this.Text = ResourceStrings.rv(27624);
            base.Load += new EventHandler(this.fMain_Load);
            ((ISupportInitialize)this.pbWeb).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
