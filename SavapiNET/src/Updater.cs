using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace SavapiNET
{
    /// <summary>
    /// Updates the engine's definitions from the definitions servers (Setup.DefinitionsServers),
    /// tried in turn until one answers. A server holds a version index, index.txt, in the
    /// definitions file's line format: "version a.b.c.d", then one "file &lt;name&gt;" line per
    /// definitions file beside it. When that version is newer than the definitions in the engine
    /// folder, the files are downloaded into the engine folder; the caller then has the engine
    /// reload them. A server that refuses the request (403 Forbidden) refuses this installation's
    /// licence: ErrorExpired is raised. Every operation ends with UpdateFinished, whatever its
    /// outcome (Failed when no server answers).
    /// </summary>
    public class Updater
    {
        private const string IndexFile = "index.txt";
        private const string DefinitionsFile = "definitions.vdf";
        private const int Timeout = 30000;

        public event EventHandler ErrorExpired;

        public event UpdateProgressDelegate OnUpdateProgress;

        public event EventHandler<UpdateFinishedEventArgs> UpdateFinished;

        /// <summary>Downloads and installs newer definitions, if there are any; returns when finished.</summary>
        public void UpdateEngine()
        {
            UpdateFinished.SafeInvoke(this, new UpdateFinishedEventArgs(Update(true)));
        }

        /// <summary>Runs UpdateEngine in the background.</summary>
        public void CheckUpdateAvailable()
        {
            ThreadPool.QueueUserWorkItem(state => UpdateEngine());
        }

        /// <summary>
        /// Asks the servers in the background whether this installation may update, and downloads
        /// nothing: finishes with Undefined when it may, LicenseExpired when it is refused.
        /// </summary>
        public void CheckLicense()
        {
            ThreadPool.QueueUserWorkItem(state => UpdateFinished.SafeInvoke(this, new UpdateFinishedEventArgs(Update(false))));
        }

        private UpdateResult Update(bool install)
        {
            foreach (string server in Setup.DefinitionsServers.Servers)
            {
                try
                {
                    string[] index = Encoding.UTF8.GetString(Download(server, IndexFile, 0, 0)).Split('\n');
                    if (!install)
                    {
                        return UpdateResult.Undefined;
                    }
                    if (VersionOf(index) <= VersionOf(Path.Combine(Savapi.SavapiSdkBinPath, DefinitionsFile)))
                    {
                        return UpdateResult.UpToDate;
                    }
                    List<string> files = new List<string>();
                    foreach (string line in index)
                    {
                        if (line.StartsWith("file "))
                            files.Add(Path.GetFileName(line.Substring(5).Trim()));
                    }
                    List<byte[]> downloaded = new List<byte[]>();
                    for (int i = 0; i < files.Count; i++)
                    {
                        downloaded.Add(Download(server, files[i], i, files.Count));
                    }
                    Progress(new SavapiUpdateProgress { PercentDone = 100, FilenumberCurrent = files.Count, FilenumberOutOf = files.Count, PercentCurrentFile = 100 });
                    for (int i = 0; i < files.Count; i++)
                    {
                        File.WriteAllBytes(Path.Combine(Savapi.SavapiSdkBinPath, files[i]), downloaded[i]);
                    }
                    return UpdateResult.Success;
                }
                catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.Forbidden)
                {
                    ErrorExpired?.Invoke(this, EventArgs.Empty);
                    return UpdateResult.LicenseExpired;
                }
                catch (Exception ex)
                {
                    LoggingHelper.TraceMessage("Update from " + server + ": " + ex.Message);
                }
            }
            return UpdateResult.Failed;
        }

        /// <summary>
        /// Downloads a file of the server, reporting progress as file number of count (none for the
        /// index, count 0).
        /// </summary>
        private byte[] Download(string server, string name, int number, int count)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(server), name));
            request.Timeout = Timeout;
            request.ReadWriteTimeout = Timeout;
            using (WebResponse response = request.GetResponse())
            using (Stream input = response.GetResponseStream())
            using (MemoryStream output = new MemoryStream())
            {
                byte[] buffer = new byte[65536];
                long done = 0;
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    done += read;
                    if (count > 0)
                    {
                        int percent = response.ContentLength > 0 ? (int)(done * 100 / response.ContentLength) : 0;
                        Progress(new SavapiUpdateProgress { PercentDone = (number * 100 + percent) / count, FilenumberCurrent = number, FilenumberOutOf = count, Filename = name, PercentCurrentFile = percent });
                    }
                }
                return output.ToArray();
            }
        }

        private void Progress(SavapiUpdateProgress progress)
        {
            OnUpdateProgress?.Invoke(progress);
        }

        /// <summary>The version a definitions file (or the index) names; 0.0 for none.</summary>
        private static Version VersionOf(string[] lines)
        {
            foreach (string line in lines)
            {
                if (line.StartsWith("version "))
                    return new Version(line.Substring(8).Trim());
            }
            return new Version(0, 0);
        }

        private static Version VersionOf(string definitionsPath)
        {
            return File.Exists(definitionsPath) ? VersionOf(File.ReadAllLines(definitionsPath)) : new Version(0, 0);
        }
    }
}
