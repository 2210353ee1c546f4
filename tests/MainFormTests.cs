/*
 * Drives MainForm through its private controls, read by reflection, and answers every modal dialog
 * it opens through a WinForms timer that polls Application.OpenForms. Answer installs that timer
 * and returns a caption list that grows as dialogs are answered. Pump spins the message loop until
 * a condition holds, so tests wait on that list's count. Route replaces WebRequest.DefaultWebProxy
 * to delay or break chosen requests, and tests put back the previous proxy. Outcomes are checked
 * through captions, files in a fresh temp folder and lines added to support.log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DownloadDVD.Tests
{
    // Needs the stand-in site (stubs/site.py) behind http_proxy, MONO_IOMAP=all and DISPLAY on Xvfb: see README.md.
    public class MainFormTests
    {
        /// <summary>
        /// Shared by all tests; Answer stops the previous timer so earlier answers cannot reach a
        /// later test's dialogs.
        /// </summary>
        static System.Windows.Forms.Timer timer;
        /// <summary>
        /// Tests record the line count before acting and compare only lines added afterwards.
        /// </summary>
        static readonly string log = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/support.log"));

        /// <summary>
        /// GetField returns null for an unknown name, so a mistyped control name fails with
        /// NullReferenceException.
        /// </summary>
        static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and makes ShowDialog return that value.
        /// </summary>
        static Action<Form> Reply(DialogResult r)
        {
            return f => f.DialogResult = r;
        }

        /// <summary>
        /// Controls are found by name through nested containers; a missing name throws on the [0]
        /// index.
        /// </summary>
        static Action<Form> Press(string button, string folder = null)
        {
            return f =>
            {
                if (folder != null) { f.Controls.Find("txtFolder", true)[0].Text = folder; }
                ((Button)f.Controls.Find(button, true)[0]).PerformClick();
            };
        }

        // Answers each modal form as it opens, in order, and keeps the captions it saw.
        static List<string> Answer(params Action<Form>[] answers)
        {
            // The same list instance is returned and filled later, so callers watch it grow while
            // pumping.
            List<string> captions = new List<string>();
            // A closing form can still be listed on the next tick, and this list stops it being
            // answered twice.
            List<Form> seen = new List<Form>();
            if (timer != null) { timer.Stop(); }
            timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Only modal forms qualify, so the non-modal MainForm is never answered.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && !seen.Contains(x));
                if (f == null) { return; }
                seen.Add(f);
                captions.Add(f.Text);
                // The nth dialog gets answers[n-1]; for example, the third gets answers[2]. A
                // dialog beyond the supplied answers throws inside Tick.
                answers[captions.Count - 1](f);
            };
            timer.Start();
            return captions;
        }

        static void Pump(Func<bool> done)
        {
            // The 30-second cap ends the wait if a dialog never appears, leaving the assertions to
            // fail instead of hanging.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                // Everything runs on one UI thread, so DoEvents is what lets the timer tick and
                // dialogs run.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static string NewFolder()
        {
            // The "N" format gives 32 hex digits without dashes, giving each test an unused path
            // that it may create or leave missing.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        }

        static string[] LogLines()
        {
            // A missing log counts as zero lines, so before-and-after comparisons still work.
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        // Sends each request through the stand-in site, after a pause where its address holds a Slow part, or to a closed port where it holds a Dead one.
        class Route : IWebProxy
        {
            /// <summary>
            /// Captured at construction, so unmatched requests go wherever they would have gone
            /// anyway.
            /// </summary>
            readonly IWebProxy site = WebRequest.DefaultWebProxy;
            public string[] Slow = { }, Dead = { };
            public ICredentials Credentials { get; set; }
            /// <summary>
            /// Nothing is bypassed, so every URL passes through GetProxy.
            /// </summary>
            public bool IsBypassed(Uri u) { return false; }
            public Uri GetProxy(Uri u)
            {
                // Blocks the requesting thread for two seconds before the request proceeds.
                if (Slow.Any(u.AbsoluteUri.Contains)) { Thread.Sleep(2000); }
                // Nothing is expected to listen on port 1, so requests sent there fail.
                return Dead.Any(u.AbsoluteUri.Contains) ? new Uri("http://127.0.0.1:1") : site.GetProxy(u);
            }
        }

        // Shows MainForm as Program does, presses Download and answers Form2 and the message boxes.
        static MainForm Download(bool english, int count, List<string> captions)
        {
            MainForm form = new MainForm();
            form.Show();
            // Without this the dialogs keep their Italian captions.
            if (english) { Get<Button>(form, "btnEN").PerformClick(); }
            Get<Button>(form, "btnDownload").PerformClick();
            // count is the number of answers the caller supplied to Answer.
            Pump(() => captions.Count == count);
            return form;
        }

        [Fact]
        public void Start_ShowsProductAndReleasesFromTheWebConfig()
        {
            // The constructor alone loads the web configuration; no Show is needed to read the
            // texts.
            using (MainForm form = new MainForm())
            {
                Assert.Equal("Scarica Suite Demo", Get<Label>(form, "lblSw").Text);
                Assert.Equal("2023.1", Get<RadioButton>(form, "rBtnV1").Text);
                Assert.Equal("2024.1", Get<RadioButton>(form, "rBtnV2").Text);
            }
        }

        [Fact]
        public void Start_SiteUnreachable_ShowsMessageAndEnds()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            try
            {
                // Answer must come first because the constructor shows its message box modally and
                // the timer answers it during that call.
                List<string> captions = Answer(Reply(DialogResult.OK));
                MainForm form = new MainForm();
                Assert.Equal(new[] { "Error" }, captions);
                // Disposal is the signal Program checks before skipping Application.Run.
                Assert.True(form.IsDisposed);
            }
            finally { WebRequest.DefaultWebProxy = proxy; }
        }

        [Fact]
        public void Language_FlagsSwitchEveryText()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                string[] names = { "lblSw", "grpBoxVers", "btnClose", "btnDownload", "lblDownloading1", "lblDownloading2", "lblDownloading3", "lblDownloading4" };
                Get<Button>(form, "btnEN").PerformClick();
                Assert.Equal(new[] { "Download Suite Demo", "Release: ", "Close", "Download", "Zip1: Pending download", "Zip2: Pending download", "Zip3: Pending download", "Zip4: Pending download" },
                    names.Select(n => Get<Control>(form, n).Text));
                Get<Button>(form, "btnIT").PerformClick();
                Assert.Equal(new[] { "Scarica Suite Demo", "Versione: ", "Chiudi", "Scarica", "Zip1: Download in attesa", "Zip2: Download in attesa", "Zip3: Download in attesa", "Zip4: Download in attesa" },
                    names.Select(n => Get<Control>(form, n).Text));
            }
        }

        [Fact]
        public void Download_UnzipsTheFourZipsAndReportsStartAndEnd()
        {
            string folder = NewFolder();
            Directory.CreateDirectory(folder);
            int before = LogLines().Length;
            string unzipped = Path.Combine(folder, "DVD_SPACStartImpianti2024.1 (SP1)");
            bool zip3Unzipped = false;
            // Runs when the end-of-download message opens. With Zip3 slowed, this checks that the
            // message waits for the slowest zip.
            Action<Form> checkZip3 = f => { zip3Unzipped = File.Exists(Path.Combine(unzipped, "V2_Zip3.txt")); f.DialogResult = DialogResult.OK; };
            List<string> captions = Answer(Press("btnOK", folder), checkZip3, Reply(DialogResult.No));
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new Route { Slow = new[] { "Zip3" } };
            using (MainForm form = Download(false, 3, captions))
            {
                // Restored as soon as the dialogs are done, since later waiting needs no delay.
                WebRequest.DefaultWebProxy = proxy;
                Assert.True(zip3Unzipped);
                // Waits for all five entries before listing them.
                Pump(() => Directory.Exists(unzipped) && Directory.GetFiles(unzipped).Length == 5);
                Assert.Equal(new[] { "Destinazione", "Download terminato", "Scegli" }, captions);
                Assert.Equal(new[] { "SetupV2.exe", "V2_Zip1.txt", "V2_Zip2.txt", "V2_Zip3.txt", "V2_Zip4.txt" },
                    Directory.GetFiles(unzipped).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
                Assert.Equal(100, Get<ProgressBar>(form, "pBarDown4").Value);
                // Exactly two new lines, ending in 0 and 1, for the start and end reports.
                Assert.Equal(new[] { "START & EASYSOL$2024.1$127.0.0.1$$0$", "START & EASYSOL$2024.1$127.0.0.1$$1$" }, LogLines().Skip(before));
                Get<Button>(form, "btnEN").PerformClick();
                Assert.Equal("Download Suite Demo", Get<Label>(form, "lblSw").Text);
            }
        }

        [Fact]
        public void Download_ReportAndZip4Unreachable_ShowsTheErrorAndGoesOn()
        {
            string folder = NewFolder();
            Directory.CreateDirectory(folder);
            int before = LogLines().Length;
            // Answers are Form2, one error, the end message, then No to the setup choice.
            List<string> captions = Answer(Press("btnOK", folder), Reply(DialogResult.OK), Reply(DialogResult.OK), Reply(DialogResult.No));
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Three kinds of request fail, yet the captions below expect a single "Errore" dialog.
            WebRequest.DefaultWebProxy = new Route { Dead = new[] { "checkip", "support", "Zip4" } };
            try
            {
                using (Download(false, 4, captions)) { }
                Assert.Equal(new[] { "Destinazione", "Errore", "Download terminato", "Scegli" }, captions);
                // One file fewer than the five of a full download.
                Assert.Equal(4, Directory.GetFiles(Path.Combine(folder, "DVD_SPACStartImpianti2024.1 (SP1)")).Length);
                // The report requests never reach the site, so nothing is logged.
                Assert.Equal(before, LogLines().Length);
            }
            finally { WebRequest.DefaultWebProxy = proxy; }
        }

        [Fact]
        public void Download_CancelOrNoFolder_DownloadsNothing()
        {
            string folder = NewFolder();
            Directory.CreateDirectory(folder);
            int before = LogLines().Length;
            bool confirmedEmpty = true;
            // A single dialog: OK with " " leaves it open and Download false, then the folder is
            // typed and Cancel pressed.
            List<string> captions = Answer(f => { Press("btnOK", " ")(f); confirmedEmpty = ((Form2)f).Download; Press("btnCancel", folder)(f); });
            using (Download(true, 1, captions)) { }
            Assert.False(confirmedEmpty);
            Assert.Empty(Directory.GetFileSystemEntries(folder));

            string missing = NewFolder();
            // Answers are the folder, No to the first warning, and OK to the second.
            captions = Answer(Press("btnOK", missing), Reply(DialogResult.No), Reply(DialogResult.OK));
            using (Download(true, 3, captions)) { }
            Assert.Equal(new[] { "Destination", "Warning", "Warning" }, captions);
            // Declining must not create the folder.
            Assert.False(Directory.Exists(missing));
            Assert.Equal(before, LogLines().Length);
        }

        [Fact]
        public void Setup_YesRunsTheReleaseSetupAndCloses()
        {
            string folder = NewFolder();
            Directory.CreateDirectory(folder);
            // Yes on the setup choice should start the release setup, which writes setup_ran.txt
            // beside itself.
            List<string> captions = Answer(Press("btnOK", folder), Reply(DialogResult.OK), Reply(DialogResult.Yes));
            MainForm form = Download(false, 3, captions);
            string ran = Path.Combine(folder, "DVD_SPACStartImpianti2024.1 (SP1)", "setup_ran.txt");
            Pump(() => File.Exists(ran));
            Assert.True(File.Exists(ran));
            // The form is already disposed here, so no using block is needed.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Setup_NoSetupUnderTheFolder_ShowsNotFound()
        {
            string folder = NewFolder();
            Directory.CreateDirectory(folder);
            string exe = Path.Combine(folder, "DVD_SPACStartImpianti2024.1 (SP1)", "SetupV2.exe");
            // Deletes the setup while the choice dialog is open, so Yes finds nothing to run.
            Action<Form> removeSetupThenYes = f => { File.Delete(exe); f.DialogResult = DialogResult.Yes; };
            List<string> captions = Answer(Press("btnOK", folder), Reply(DialogResult.OK), removeSetupThenYes, Reply(DialogResult.OK));
            using (MainForm form = Download(false, 4, captions))
            {
                Assert.Equal("Errore", captions.Last());
                Assert.False(form.IsDisposed);
            }
        }

        [Fact]
        public void Close_EndsTheProgram()
        {
            MainForm form = new MainForm();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            // This local timer shadows the static field, so Answer's timer is untouched.
            timer.Tick += delegate { timer.Stop(); Get<Button>(form, "btnClose").PerformClick(); };
            timer.Start();
            // Application.Run returns only once the form closes, so a Close button that fails
            // would hang the test.
            Application.Run(form);
            Assert.True(form.IsDisposed);
        }
    }
}
