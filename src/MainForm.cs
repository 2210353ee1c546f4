/*
 * Downloads four zip files named in a remote XML configuration, extracts them into one folder and
 * can then launch a setup program found there. Zips 1 and 2 start together; zip 1's completion
 * starts zip 3 and zip 2's completion starts zip 4, and each completion extracts its own zip. Zip
 * 4's handler waits on an event that is set after zip 3's extraction, then reports, shows errors
 * and offers to run setup. A client report is posted before the downloads and again at the end.
 * The fields lang, v, files, unzippedPath and unzipError carry state between these steps.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace DownloadDVD
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// GetConfig, PopolaArray, Scarica and the final completion handler each load this document
        /// again, so every step reads the remote copy as it is at that moment; only GetConfig
        /// catches a failed load.
        /// </summary>
        const string fileConfig = "http://www.bratevio.example//software//start//download_file//StartDownloader.xml";

        /// <summary>
        /// Backing field for Download, set from Form2's answer; it decides whether
        /// btnDownload_Click goes on to the download.
        /// </summary>
        bool _bDownload;
        /// <summary>
        /// lang is 0 for Italian text and 1 for English and is set only by PopolaIT and PopolaEN; v
        /// is 1 or 2 after PopolaArray and picks the setup entry that RunSetup looks for.
        /// </summary>
        int v, lang;
        /// <summary>
        /// Destination folder taken from Form2: the zips are saved here and the setup executable is
        /// searched for beneath it.
        /// </summary>
        string localpath;
        string software;
        /// <summary>
        /// Version text chosen in PopolaArray, sent as the second field of every client report.
        /// </summary>
        string versione;
        /// <summary>
        /// Single extraction target for all four zips: the local path plus a fixed folder prefix
        /// followed by the version and service pack.
        /// </summary>
        string unzippedPath;
        /// <summary>
        /// versions holds the two Release values read by GetConfig; index 0 labels rBtnV1 and index
        /// 1 labels rBtnV2.
        /// </summary>
        string[] versions;
        string[] engineLang;
        /// <summary>
        /// Zip names set by Scarica; completion handler n extracts files[n-1], so this order must
        /// match the uri and dest order in AvviaDownload.
        /// </summary>
        string[] files;
        /// <summary>
        /// Created in AvviaDownload but started only from the zip 1 and zip 2 completion handlers;
        /// a Thread can be started once, so each run builds new ones.
        /// </summary>
        Thread thread3;
        Thread thread4;
        /// <summary>
        /// Set after zip 3 is extracted and awaited by zip 4's completion handler, so the final
        /// report never runs before zip 3's extraction has ended; auto-reset means one Set releases
        /// one WaitOne.
        /// </summary>
        AutoResetEvent zip3Done = new AutoResetEvent(false);
        /// <summary>
        /// Null until an extraction fails; later failures overwrite earlier ones, so only the last
        /// one is shown.
        /// </summary>
        string unzipError;

        public bool Download
        {
            get { return _bDownload; }
            set { _bDownload = value; }
        }
        public MainForm()
        {
            InitializeComponent();
            // The output tab stays hidden until ActivateTabDownload(false) adds it when a download
            // starts.
            tabPanel.TabPages.Remove(tabOutput);
            // On success the radio buttons take the two configured releases, Italian is the
            // starting language, and only then is the main panel shown.
            if (GetConfig() == true)
            {
                rBtnV1.Text = versions[0];
                rBtnV2.Text = versions[1];
                PopolaIT();
                this._bDownload = false;
                localpath = string.Empty;
                panMain.Visible = true;
            }
            else
            {
                // When the configuration cannot be read, the form is disposed straight from the
                // constructor.
                this.Dispose();
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Exceptions from disposing or closing are shown in a message box instead of
            // propagating.
            try
            {
                this.Dispose();
                this.Close();
            }
            catch (ObjectDisposedException ode) { MessageBox.Show(ode.Message, "ObjectDisposedException"); }
            catch (InvalidOperationException ioe) { MessageBox.Show(ioe.Message, "InvalidOperationException"); }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // PopolaArray returns {version text, service pack} and sets v and versione as side
            // effects, so it must run before Scarica and RunSetup.
            string[] arr = PopolaArray();
            Form2 frm = new Form2(this.lang);
            frm.Versione = arr[0];
            frm.ServicePack = arr[1];
            frm.ShowDialog();
            // Form2 is shown modally; only its Download flag, Folder, Versione and ServicePack are
            // read once it closes.
            this.Download = frm.Download;
            this.localpath = frm.Folder;
            // For Folder C:\Temp, Versione 5.0 and ServicePack SP1 the result is C:\Temp\ followed
            // by the fixed prefix, then "5.0 (SP1)".
            this.unzippedPath = this.localpath + "\\DVD_SPACStartImpianti" + frm.Versione + " (" + frm.ServicePack + ")";
            if (this.Download == true)
            {
                // An existing folder goes straight to the download; otherwise the user is asked
                // whether to create it, and declining only shows a message.
                if (Directory.Exists(localpath))
                {
                    // Controls are disabled before Scarica, so the download button cannot start
                    // another run while this one is active.
                    ActivateTabDownload(false);
                    Scarica(arr);
                }
                else
                {
                    DialogResult result = new DialogResult();

                    if (this.lang == 0) { result = MessageBox.Show("La cartella di destinazione non esiste. Crearla?", "Avviso", MessageBoxButtons.YesNo); }
                    else { result = MessageBox.Show("Destination folder don't exist. Create it?", "Warning", MessageBoxButtons.YesNo); }

                    if (result == DialogResult.Yes)
                    {
                        System.IO.Directory.CreateDirectory(this.localpath);
                        ActivateTabDownload(false);
                        Scarica(arr);
                    }
                    else
                    {
                        if (this.lang == 0)
                        { MessageBox.Show("Specifica un'altra cartella di destinazione per effettuare il download", "Avviso"); }
                        else { MessageBox.Show("Specify a different destination folder for downloading", "Warning"); }
                    }
                }
            }

        }

        /// <summary>
        /// All four progress handlers follow this pattern: they turn the byte counts into a
        /// percentage on the UI thread and write it to the matching bar and label.
        /// </summary>
        private void client1_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // WebClient can raise this event off the UI thread; BeginInvoke queues the control
            // updates there without blocking the download.
            this.BeginInvoke((MethodInvoker)delegate()
            {
                double rec = double.Parse(e.BytesReceived.ToString());
                double tot = double.Parse(e.TotalBytesToReceive.ToString());
                // Receiving 52,428,800 of 104,857,600 bytes gives rt = 50, so the bar shows 50 and
                // the label "50%"; 33.9 would truncate to 33.
                double rt = rec / tot * 100;

                // The MB figure is integer division of the total: 104,857,600 / 1,048,576 = 100,
                // and a 1.5 MB file shows 1.
                if (lang == 0) { lblDownloading1.Text = "Zip1: scaricati " + e.BytesReceived + " di " + e.TotalBytesToReceive + " bytes" + " (" + e.TotalBytesToReceive / 1048576 + " MB)"; }
                else{ lblDownloading1.Text = "Zip1: downloaded " + e.BytesReceived + " of " + e.TotalBytesToReceive + " bytes" + " (" + e.TotalBytesToReceive / 1048576 + " MB)"; }

                // When the total is zero or negative the ratio has no meaning, so the bar is set
                // to 0 instead of parsing NaN or infinity.
                pBarDown1.Value = tot > 0 ? int.Parse(Math.Truncate(rt).ToString()) : 0;
                percentageLabel1.Text = pBarDown1.Value.ToString() + "%";
            });
        }

        /// <summary>
        /// Zip 1's completion extracts it, then on the UI thread marks it done and starts thread3,
        /// so zip 3 begins only after zip 1 is saved and extracted.
        /// </summary>
        private void client1_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Extraction runs synchronously on the event's thread before the UI is touched;
            // Unzippa records any failure in unzipError instead of throwing.
            Unzippa(files[0], this.localpath, this.unzippedPath);
            this.BeginInvoke((MethodInvoker)delegate()
            {
                if (lang == 0) { lblDownloading1.Text = "Zip1: download completato"; }
                else { lblDownloading1.Text = "Zip1: download completed"; }
                thread3.Start();
            });
        }

        private void client2_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate()
            {
                double rec = double.Parse(e.BytesReceived.ToString());
                double tot = double.Parse(e.TotalBytesToReceive.ToString());
                double rt = rec / tot * 100;

                if (lang == 0) { lblDownloading2.Text = "Zip2: scaricati " + e.BytesReceived + " di " + e.TotalBytesToReceive + " bytes" + " (" + e.TotalBytesToReceive / 1048576 + " MB)"; }
                else { lblDownloading2.Text = "Zip2: downloaded " + e.BytesReceived + " of " + e.TotalBytesToReceive + " bytes" + " (" + e.TotalBytesToReceive / 1048576 + " MB)"; }

                pBarDown2.Value = tot > 0 ? int.Parse(Math.Truncate(rt).ToString()) : 0;
                percentageLabel2.Text = pBarDown2.Value.ToString() + "%";
            });
        }

        /// <summary>
        /// Same chain as zip 1: zip 2's completion extracts it and then starts thread4 for zip 4.
        /// </summary>
        private void client2_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            Unzippa(files[1], this.localpath, this.unzippedPath);
            this.BeginInvoke((MethodInvoker)delegate()
            {
                if (lang == 0) { lblDownloading2.Text = "Zip2: download completato"; }
                else { lblDownloading2.Text = "Zip2: download completed"; }
                thread4.Start();
            });
        }

        private void client3_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate()
            {
                double rec = double.Parse(e.BytesReceived.ToString());
                double tot = double.Parse(e.TotalBytesToReceive.ToString());
                double rt = rec / tot * 100;

                if (lang == 0) { lblDownloading3.Text = "Zip3: scaricati " + e.BytesReceived + " di " + e.TotalBytesToReceive + " bytes" + " (" + e.TotalBytesToReceive / 1048576 + " MB)"; }
                else { lblDownloading3.Text = "Zip3: downloaded " + e.BytesReceived + " of " + e.TotalBytesToReceive + " bytes" + " (" + e.TotalBytesToReceive / 1048576 + " MB)"; }

                pBarDown3.Value = tot > 0 ? int.Parse(Math.Truncate(rt).ToString()) : 0;
                percentageLabel3.Text = pBarDown3.Value.ToString() + "%";
            });
        }

        /// <summary>
        /// Zip 3 starts nothing further; after extracting it only signals zip3Done for zip 4's
        /// handler.
        /// </summary>
        private void client3_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            Unzippa(files[2], this.localpath, this.unzippedPath);
            // Set only after Unzippa returns, whether or not it succeeded, since Unzippa catches
            // every exception.
            zip3Done.Set();
            this.BeginInvoke((MethodInvoker)delegate()
            {
                if (lang == 0) { lblDownloading3.Text = "Zip3: download completato"; }
                else { lblDownloading3.Text = "Zip3: download completed"; }
            });
        }

        private void client4_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate()
            {
                double rec = double.Parse(e.BytesReceived.ToString());
                double tot = double.Parse(e.TotalBytesToReceive.ToString());
                double rt = rec / tot * 100;

                if (lang == 0) { lblDownloading4.Text = "Zip4: scaricati " + e.BytesReceived + " di " + e.TotalBytesToReceive + " bytes" + " (" + e.TotalBytesToReceive / 1048576 + " MB)"; }
                else { lblDownloading4.Text = "Zip4: downloaded " + e.BytesReceived + " of " + e.TotalBytesToReceive + " bytes" + " (" + e.TotalBytesToReceive / 1048576 + " MB)"; }

                pBarDown4.Value = tot > 0 ? int.Parse(Math.Truncate(rt).ToString()) : 0;
                percentageLabel4.Text = pBarDown4.Value.ToString() + "%";
            });
        }

        /// <summary>
        /// Final step of a run: extracts zip 4, waits for zip 3, then reports, shows errors and
        /// offers setup.
        /// </summary>
        private void client4_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            Unzippa(files[3], this.localpath, this.unzippedPath);
            // Blocks this event's thread until zip 3's extraction has signalled; if zip 3 finished
            // first, the event is already set and this returns at once.
            zip3Done.WaitOne();
            this.BeginInvoke((MethodInvoker)delegate()
            {
                if (lang == 0) { lblDownloading4.Text = "Zip4: download completato"; }
                else { lblDownloading4.Text = "Zip4: download completed"; }

                // Posts the completion report with state "1", from the UI thread.
                string[] infos = GetClientInformation("1");
                byte[] byteArray = BuildParameters(infos);
                SendClientInformation(byteArray);

                // Controls are re-enabled before the dialogs, so the window is usable once they
                // close.
                ActivateTabDownload(true);
                // Only the last recorded extraction error is reported; it is then cleared so a
                // later run starts with none.
                if (this.unzipError != null)
                {
                    if (lang == 0) { MessageBox.Show("Errore durante l'estrazione di " + this.unzipError, "Errore"); }
                    else { MessageBox.Show("An error occured while extracting " + this.unzipError, "Error"); }
                    this.unzipError = null;
                }
                DialogResult result = new DialogResult();
                if (lang == 0)
                {
                    MessageBox.Show("Gli zip sono stati scaricati in " + this.localpath, "Download terminato");
                    result = MessageBox.Show("Proseguire con il setup di SPAC Start Impianti & SPAC EasySol?", "Scegli", MessageBoxButtons.YesNo);
                }
                else
                {
                    MessageBox.Show("The zip files have been download in " + this.localpath, "Download Completed");
                    result = MessageBox.Show("Continue with setup of SPAC Start Impianti & SPAC EasySol?", "Choose", MessageBoxButtons.YesNo);
                }

                // Yes reloads the configuration to find the setup file name and hands over to
                // RunSetup, which closes this form.
                if (result == DialogResult.Yes)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(fileConfig);
                    RunSetup(doc, this.localpath);
                }
            });
        }

        private void btnIT_Click(object sender, EventArgs e)
        {
            // Switches only when English is active, so repeated clicks do not reset the labels.
            if (lang > 0)
            {
                PopolaIT();
            }
        }

        private void btnEN_Click(object sender, EventArgs e)
        {
            // Switches only when Italian is active.
            if (lang < 1)
            {
                PopolaEN();
            }
        }

        /// <summary>
        /// Each entry is followed by "$": {"A","B","1"} gives "A$B$1$"; an empty entry still adds
        /// its "$", so field positions stay fixed. ASCII encoding turns any non-ASCII character
        /// into '?'.
        /// </summary>
        private byte[] BuildParameters(string[] infos)
        {
            string msg = string.Empty;
            foreach (string item in infos)
            {
                msg += item + "$";
            }

            byte[] byteArray = Encoding.ASCII.GetBytes(msg);
            return byteArray;
        }

        private void SendClientInformation(byte[] byteArray)
        {
            // Only WebException is swallowed, so a failed report does not interrupt downloading or
            // setup; the response body is read and discarded.
            try
            {
                // Create a request using a URL that can receive a post. 
                WebRequest request = WebRequest.Create("http://www.bratevio.example/public/includes/php/support?setupCompleted=1");
                // Set the Method property of the request to POST.
                request.Credentials = CredentialCache.DefaultCredentials;
                // Credentials, method and length are all set before GetRequestStream, because the
                // headers are fixed once the body stream is opened.
                request.Method = "POST";
                // Set the ContentType property of the WebRequest.
                request.ContentLength = byteArray.Length;
                request.ContentType = "application/x-www-form-urlencoded";  
                // Get the request stream.
                Stream dataStream = request.GetRequestStream();
                // Write the data to the request stream.
                dataStream.Write(byteArray, 0, byteArray.Length);
                // Close the Stream object.
                dataStream.Close();
                // Get the response.
                WebResponse response = request.GetResponse();
                // Get the stream containing content returned by the server.
                Stream dataStream2 = response.GetResponseStream();
                // Open the stream using a StreamReader for easy access.
                StreamReader reader = new StreamReader(dataStream2);
                // Read the content.
                reader.ReadToEnd();
                // Clean up the streams.
                reader.Close();
                dataStream2.Close();
                response.Close();
            }
            catch (WebException) { }
        }

        /// <summary>
        /// Builds the five report fields in order: fixed software label, versione, public IPv4
        /// address, the machine's domain SID and the state passed in.
        /// </summary>
        private string[] GetClientInformation(string state)
        {
            WebClient client = new WebClient();
            string software = "START & EASYSOL";
            string external_ip = string.Empty;
            string domain = string.Empty;
            string[] infos = new string[5];

            // Both lookups share one try, so a failed IP download also skips the domain lookup and
            // leaves both empty, while a failed domain lookup keeps the IP.
            try
            {
                external_ip = client.DownloadString("http://checkip.amazonaws.com/");
                DirectoryEntry localMachine = new DirectoryEntry($"WinNT://{Environment.MachineName},Computer");
                // Reads the SID of the first child of the local machine's WinNT entry and keeps
                // only its account-domain part, dropping the final relative ID.
                domain = new SecurityIdentifier((byte[])localMachine.Children.Cast<DirectoryEntry>().First().InvokeGet("objectSID"), 0).AccountDomainSid.ToString();
            }
            catch (Exception)
            {
            }
            finally
            {
                // This runs in finally, so infos is always filled; the regex drops any trailing
                // newline from the reply, and Match on an empty string gives an empty Value, so a
                // failed lookup sends an empty IP field.
                external_ip = new Regex(@"\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}").Match(external_ip).Value;

                infos[0] = software;
                infos[1] = versione;
                infos[2] = external_ip;
                infos[3] = domain;
                infos[4] = state; // 0 pending - 1 completato
            }
            return infos;
        }

        /// <summary>
        /// Starts the four downloads from base URL p; with anything other than exactly four names
        /// it does nothing, though GetZips always returns four slots.
        /// </summary>
        private void AvviaDownload(string p, string[] f)
        {
            Uri[] uri;
            string[] dest;

            if (f.Length == 4)
            {
                // The "0" report is sent before anything is downloaded.
                string[] infos = GetClientInformation("0");
                byte[] byteArray = BuildParameters(infos);
                SendClientInformation(byteArray);

                uri = new Uri[f.Length];
                dest = new string[uri.Length];
                int i = 0;
                do
                {
                    // URL and name are joined directly, so p must end with a separator: a base
                    // ending in "/" plus "a.zip" gives ".../a.zip".
                    uri[i] = new Uri(p + f[i]);
                    dest[i] = this.localpath + "\\" + f[i];
                    i++;
                }
                while (i < f.Length);
                i = 0;

                // Each thread only creates a WebClient and starts an async download, then ends;
                // progress and completion arrive later through the events.
                Thread thread1 = new Thread(delegate()
                {
                    WebClient client1 = new WebClient();
                    client1.DownloadProgressChanged += this.client1_DownloadProgressChanged;
                    client1.DownloadFileCompleted += this.client1_DownloadFileCompleted;
                    client1.DownloadFileAsync(uri[0], dest[0]);
                });

                Thread thread2 = new Thread(delegate()
                {
                    WebClient client2 = new WebClient();
                    client2.DownloadProgressChanged += this.client2_DownloadProgressChanged;
                    client2.DownloadFileCompleted += this.client2_DownloadFileCompleted;
                    client2.DownloadFileAsync(uri[1], dest[1]);
                });

                // Threads 3 and 4 are kept in fields because the zip 1 and zip 2 completion
                // handlers start them.
                this.thread3 = new Thread(delegate()
                {
                    WebClient client3 = new WebClient();
                    client3.DownloadProgressChanged += this.client3_DownloadProgressChanged;
                    client3.DownloadFileCompleted += this.client3_DownloadFileCompleted;
                    client3.DownloadFileAsync(uri[2], dest[2]);
                });
                
                this.thread4 = new Thread(delegate()
                {
                    WebClient client4 = new WebClient();
                    client4.DownloadProgressChanged += this.client4_DownloadProgressChanged;
                    client4.DownloadFileCompleted += this.client4_DownloadFileCompleted;
                    client4.DownloadFileAsync(uri[3], dest[3]);
                });

                // Only zips 1 and 2 start here; zips 3 and 4 follow from their completion
                // handlers.
                thread1.Start();
                thread2.Start();
            }
        }

        /// <summary>
        /// Reads the software name, Release values and Lingua values from the remote XML; any
        /// failure, including a network error or a third matching attribute overflowing the
        /// two-slot arrays, shows one message and returns false.
        /// </summary>
        private bool GetConfig()
        {
            char[] toTrim = { '\n', '\t', '\r' };
            int i = 0;
            versions = new string[2];
            engineLang = new string[2];

            try
            {
                XmlDocument config = new XmlDocument();
                config.Load(fileConfig);
                XmlNodeList XMLsfin = config.GetElementsByTagName("software");
                // Trim strips only newlines, tabs and carriage returns at the ends, not spaces,
                // from the first software element.
                software = XMLsfin[0].InnerXml.Trim(toTrim);

                // i counts across all version nodes together, so a third Release attribute indexes
                // past versions and ends in the catch.
                foreach (XmlNode node in config.DocumentElement.SelectNodes("//version"))
                {
                    foreach (XmlAttribute a in node.Attributes)
                    {
                        if (a.Name == "Release")
                        {
                            versions[i] = a.Value;
                            i++;
                        }
                    }
                }

                // i is reset so Lingua values fill engineLang from slot 0.
                i = 0;
                foreach (XmlNode node in config.DocumentElement.SelectNodes("//langEng"))
                {
                    foreach (XmlAttribute a in node.Attributes)
                    {
                        if (a.Name == "Lingua")
                        {
                            engineLang[i] = a.Value;
                            i++;
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show("E' impossibile accedere alle risorse web: verificare la connessione internet o le impostazioni del proxy/firewall", "Error");
                return false;
            }
        }

        /// <summary>
        /// Sets the Italian texts and lang = 0; software comes from GetConfig, and a null value
        /// leaves only the "Scarica " prefix.
        /// </summary>
        private void PopolaIT()
        {
            lblSw.Text = "Scarica " + software;
            grpBoxVers.Text = "Versione: ";
            btnClose.Text = "Chiudi";
            btnDownload.Text = "Scarica";
            lblDownloading1.Text = "Zip1: Download in attesa"; lblDownloading2.Text = "Zip2: Download in attesa"; lblDownloading3.Text = "Zip3: Download in attesa"; lblDownloading4.Text = "Zip4: Download in attesa";
            this.lang = 0;
        }

        private void PopolaEN()
        {
            lblSw.Text = "Download " + software;
            grpBoxVers.Text = "Release: ";
            btnClose.Text = "Close";
            btnDownload.Text = "Download";
            lblDownloading1.Text = "Zip1: Pending download"; lblDownloading2.Text = "Zip2: Pending download"; lblDownloading3.Text = "Zip3: Pending download"; lblDownloading4.Text = "Zip4: Pending download";
            this.lang = 1;
        }

        /// <summary>
        /// Loads the configuration on every call; besides returning the pair, it sets v and
        /// versione for later steps.
        /// </summary>
        private string[] PopolaArray()
        {
            string[] f = new string[2];
            XmlDocument doc = new XmlDocument();
            doc.Load(fileConfig);

            if (rBtnV1.Checked == true)
            {
                f[0] = this.rBtnV1.Text;
                // v is 1 for rBtnV1 and 2 for rBtnV2, matching the spV1/spV2 and exeV1/exeV2 tags.
                v = 1;
            }
            else
            {
                f[0] = this.rBtnV2.Text;
                v = 2;
            }

            this.versione = f[0];

            f[1] = this.GetSp(this.v, doc);
            return f;
        }

        /// <summary>
        /// Maps the chosen version text to its index in versions, fetches the four zip names for
        /// that index, and starts downloading only if none is empty; otherwise it returns without a
        /// message.
        /// </summary>
        private void Scarica(string[] scelta)
        {
            this.files = new string[4];
            string path = string.Empty;
            int v = 0, sp = 0, i = 0;
            XmlDocument doc = new XmlDocument();

            for (i = 0; i < this.versions.Length; i++)
            {
                // The last match wins; with no match v stays 0.
                if (scelta[0] == this.versions[i])
                {
                    v = i;
                }
            }

            i = 0;
            doc.Load(fileConfig);
            // Here v is the 0-based index, so the first version reads generalV1 and the second
            // reads generalV2, unlike the 1-based field v.
            this.files = GetZips(v, sp, doc);

            byte err = 0;
            for (int c = 0; c < files.Length; c++)
            {
                if (files[c].Equals(string.Empty))
                {
                    err = 1;
                }
            }

            if (err == 0)
            {
                char[] toTrim = { '\n', '\t', '\r' };
                // The first path element gives the base URL that zip names are appended to.
                path = doc.GetElementsByTagName("path")[0].InnerXml.Trim(toTrim);
                AvviaDownload(path, files);
            }
        }

        /// <summary>
        /// Any v other than 2 reads spV1; the last sp attribute across matching nodes wins, and the
        /// result is empty if there is none.
        /// </summary>
        private string GetSp(int v, XmlDocument d)
        {
            string sp = string.Empty;

            string tag = "//spV1";
            if (v == 2) { tag = "//spV2"; }

            foreach (XmlNode node in d.DocumentElement.SelectNodes(tag))
            {
                foreach (XmlAttribute a in node.Attributes)
                {
                    if (a.Name == "sp")
                    {
                        sp = a.Value;
                    }
                }
            }

            return sp;
        }

        /// <summary>
        /// Collects zip attributes in document order into four fixed slots: v = 1 reads generalV2,
        /// for example; fewer names leave null slots and a fifth throws IndexOutOfRangeException.
        /// </summary>
        private string[] GetZips(int v, int l, XmlDocument d)
        {
            int i = 0;
            string[] arr = new string[4];

            string tag = "//generalV1";
            if (v == 1) { tag = "//generalV2"; }
            else if (v == 2) { tag = "//generalV3"; }

            foreach (XmlNode node in d.DocumentElement.SelectNodes(tag))
            {
                foreach (XmlAttribute a in node.Attributes)
                {
                    if (a.Name == "zip")
                    {
                        arr[i] = a.Value;
                        i++;
                    }
                }
            }
            return arr;
        }

        /// <summary>
        /// Finds the setup file for field v under path; if it is missing a message is shown,
        /// otherwise this form is closed and setup is started and waited on.
        /// </summary>
        private void RunSetup(XmlDocument d, string path)
        {
            string exe = string.Empty;
            exe = LookingForExe(d, path, v);

            if (exe.Equals(string.Empty))
            {
                if (lang == 0) { MessageBox.Show("Il file di setup non è stato trovato nella cartella di destinazione", "Errore"); }
                else { MessageBox.Show("The setup file was not found in the destination folder", "Error"); }
            }
            else
            {
                // startInfo is built before the form is disposed, so launching needs nothing from
                // the form.
                ProcessStartInfo startInfo = new ProcessStartInfo { FileName = exe };
                this.Dispose();
                this.Close();
                try
                {
                    using (System.Diagnostics.Process proc = System.Diagnostics.Process.Start(startInfo))
                    {
                        // WaitForExit blocks the calling thread until setup ends.
                        proc.WaitForExit();
                    }
                }
                catch (Exception)
                {
                    if (lang == 0) { MessageBox.Show("Si è verificato un errore durante il setup", "Errore"); }
                    else { MessageBox.Show("An error occured while running setup", "Error"); }
                }
            }
        }

        /// <summary>
        /// For v = 1, 2 or anything else reads exeV1, exeV2 or exeV3, takes the last exe attribute,
        /// then searches path and its subfolders with that name as the file pattern and returns the
        /// first hit or an empty string.
        /// </summary>
        private string LookingForExe(XmlDocument d, string path, int v)
        {
            string exe = string.Empty;
            string[] p = new string[1];

            if (v == 1)
            {
                foreach (XmlNode node in d.DocumentElement.SelectNodes("//exeV1"))
                {
                    foreach (XmlAttribute a in node.Attributes)
                    {
                        if (a.Name == "exe")
                        {
                            exe = a.Value;
                        }
                    }
                }

                // If the search throws, p keeps its initial one-slot array holding null, which the
                // null check below turns into an empty result.
                try { p = Directory.GetFiles(@path + "\\", exe, SearchOption.AllDirectories); }
                catch (Exception) { }

                // Contains keeps only a hit whose full path includes the configured name
                // literally.
                if (p.Length > 0 && p[0] != null && p[0].Contains(exe)) { return p[0]; }
                else { return string.Empty; }
            }
            else if (v == 2)
            {
                foreach (XmlNode node in d.DocumentElement.SelectNodes("//exeV2"))
                {
                    foreach (XmlAttribute a in node.Attributes)
                    {
                        if (a.Name == "exe")
                        {
                            exe = a.Value;
                        }
                    }
                }

                // Same search and checks as the v = 1 branch, using the exeV2 name.
                try{ p = Directory.GetFiles(@path + "\\", exe, SearchOption.AllDirectories); }
                catch (Exception) { }

                if (p.Length > 0 && p[0] != null && p[0].Contains(exe)) { return p[0]; }
                else { return string.Empty; }
            }
            else
            {
                foreach (XmlNode node in d.DocumentElement.SelectNodes("//exeV3"))
                {
                    foreach (XmlAttribute a in node.Attributes)
                    {
                        if (a.Name == "exe")
                        {
                            exe = a.Value;
                        }
                    }
                }

                // Same search and checks, using the exeV3 name.
                try { p = Directory.GetFiles(@path + "\\", exe, SearchOption.AllDirectories); }
                catch (Exception) { }

                if (p.Length > 0 && p[0] != null && p[0].Contains(exe)) { return p[0]; }
                else { return string.Empty; }
            }
        }

        /// <summary>
        /// Every failure, including a file that already exists in destination, is stored in
        /// unzipError rather than thrown, so later zips are still extracted.
        /// </summary>
        private void Unzippa(string file, string path, string destination)
        {
            try { ZipFile.ExtractToDirectory(path + "/" + file, destination); }
            catch (Exception ex) { this.unzipError = file + ": " + ex.Message; }
        }

        /// <summary>
        /// p = true restores the idle state; p = false shows the progress panel and locks the
        /// version, language and download controls during a run.
        /// </summary>
        private void ActivateTabDownload(bool p)
        {
            this.panProgressBar.Enabled = !p;
            this.panProgressBar.Visible = !p;
            this.btnDownload.Enabled = p;
            this.grpBoxVers.Enabled = p;
            this.btnEN.Enabled = p;
            this.btnIT.Enabled = p;
            if (p == true)
            {
                this.tabPanel.SelectedTab = this.tabSpac;
            }
            else
            {
                // Reached only when a run starts; the output tab is added and brought to the
                // front.
                this.tabPanel.TabPages.Add(this.tabOutput);
                this.tabPanel.SelectedTab = this.tabOutput;
            }
        }
    }
}
