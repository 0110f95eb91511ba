/*
 * Updates the program's files from an HTTP server on a background task. RunUpdate first kills any
 * running processes named by Defs.Starter_Name, then RUN_UPDATE fetches versionSub.dat with a
 * retried POST and parses it into a shared VERSION_MODEL (a zip name plus a list of FInfo
 * entries). START_UPDATE reads that model to delete the listed local files, download the zip into
 * the startup folder, extract it there and delete the archive. The version file must be loaded
 * before the update step, which returns false while ZIPNAME is still empty.
 */
using CommonControlLibrary;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using renrirel.Libs;

namespace renrirel
{
    public class StarterVersion
    {
        const int NumberOfRetries = 3;
        const int DelayOnRetry = 1000;
        /// <summary>
        /// Set on the first RunUpdate call and never cleared, so each instance runs the update at
        /// most once.
        /// </summary>
        bool IsRunUpdate = false;

        string STARTER_PROGRAM { set; get; } = Defs.Starter_Name;
        VERSION_MODEL _MODEL { set; get; } = new VERSION_MODEL();

        public StarterVersion()
        {

        }

        public void RunUpdate()
        {
            // Later calls return at once, even after the first run has finished or failed.
            if (IsRunUpdate) return;
            IsRunUpdate = true;
            Task.Run(() =>
            {
                _MODEL.SRC_ROOT = Application.StartupPath;
                _MODEL.SRC_VERSION_PATH = _MODEL.SRC_ROOT + "/versionSub.dat";

                // Running copies of the starter are ended before its files are deleted and
                // overwritten.
                var processes = Process.GetProcessesByName(STARTER_PROGRAM);
                if (processes.ToArray().Length > 0)
                {
                    try
                    {
                        // Kill errors are swallowed; because the try wraps the whole loop, one
                        // failure skips the remaining processes.
                        foreach (Process p in processes)
                        {
                            p.Kill();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                RUN_UPDATE();
            });
        }

        /// <summary>
        /// Any exception from either step is swallowed, and the result of START_UPDATE is not used.
        /// </summary>
        private async void RUN_UPDATE()
        {
            try
            {

                bool isSuccessVersion = await GetVersionFile();
                if (isSuccessVersion)
                {
                    var isSuccessUpdate = await START_UPDATE();
                }
            }
            catch (Exception)
            {
            }
        }

        private async Task<bool> START_UPDATE()
        {
            // An empty zip name means the version file named no archive, so nothing is downloaded.
            if (_MODEL.ZIPNAME == "") return false;

            var ftpZipPath = $"http://{Defs.Update_Url_Addr}/{_MODEL.FTP_ROOT}/{_MODEL.ZIPNAME}";
            var ftpZipFullPath = ftpZipPath + ".zip";


            var srcZipPath = $"{_MODEL.SRC_ROOT}/{_MODEL.ZIPNAME}";
            var srcZipFullPath = srcZipPath + ".zip";
            // Names from the server are used only inside the program's folder.
            if (!Utils.IsUnderDirectory(_MODEL.SRC_ROOT, srcZipFullPath)) return false;

            try
            {
                if (Directory.Exists(_MODEL.SRC_ROOT))
                {
                    var allDirs = Utils.GetFilePath(_MODEL.SRC_ROOT);
                    // Maps each server path to a local path by swapping the server root for the
                    // startup folder, e.g. with FTP_ROOT "w" and SRC_ROOT "C:/app", "w/bin/a.dll"
                    // becomes "C:/app/bin/a.dll".
                    var dstNameList = new List<string>(_MODEL.FTP_VERSION_INFO.Select(fi => fi.ftpPath.Replace(_MODEL.FTP_ROOT, _MODEL.SRC_ROOT)));
                    foreach (var dir in dstNameList)
                    {
                        // Deleting the listed files first matters because
                        // ZipFile.ExtractToDirectory throws if a target file already exists.
                        if (File.Exists(dir) && Utils.IsUnderDirectory(_MODEL.SRC_ROOT, dir))
                        {
                            File.Delete(dir);
                        }
                    }
                }
                else
                {
                    // Only reached when the startup folder is missing; the new directory is named
                    // after the zip without its extension.
                    Directory.CreateDirectory(srcZipPath);
                }
            }
            catch (Exception)
            {
                return false;
            }

            if (await DownloadFile(ftpZipFullPath, srcZipFullPath))
            {
                try
                {
                    // Extracts into the startup folder; if extraction throws, the archive is left
                    // on disk and false is returned.
                    ZipFile.ExtractToDirectory(srcZipFullPath, _MODEL.SRC_ROOT);
                    File.Delete(srcZipFullPath);
                }
                catch (Exception)
                {
                    return false;
                }

            }
            else return false;

            return true;
        }

        private async Task<bool> GetVersionFile()
        {
            var url = $"http://{Defs.Update_Url_Addr}/{Defs.Update_Url_Work_Path}/versionSub.dat";
            string jVersion = await GetHttpPOST(url);
            // GetHttpPOST returns an empty string after all retries fail, which lands here as
            // false.
            if (jVersion != null && jVersion != "")
            {
                try
                {
                    JObject jObj = JObject.Parse(jVersion);
                    // A missing "ZIP" key makes the indexer return null, so ToString throws and
                    // the catch returns false.
                    _MODEL.ZIPNAME = jObj["ZIP"].ToString();
                    string files = jObj["FILE"].ToString();
                    // The "FILE" value is turned back into JSON text and parsed again as an array;
                    // a non-object element fails the cast and returns false, but entries added
                    // before it stay in the list.
                    JArray jList = JArray.Parse(files);
                    foreach (JObject jobj in jList)
                    {
                        FInfo fileInfo = new FInfo();
                        fileInfo.Load(jobj);
                        _MODEL.FTP_VERSION_INFO.Add(fileInfo);
                    }
                }
                catch (Exception)
                {
                    return false;
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Sends the URL itself as the form body and returns the response text, or an empty string
        /// if every attempt throws.
        /// </summary>
        public async Task<string> GetHttpPOST(string url)
        {
            string retValue = string.Empty;
            // Up to three attempts; each failure is logged with its attempt number and followed by
            // a one-second delay, including the last, so total failure takes about three seconds
            // of waiting.
            for (var i = 1; i <= NumberOfRetries; ++i)
            {
                try
                {
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                    httpWebRequest.Method = "POST";
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                    Stream stream = null;
                    if (url != null)
                    {
                        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(url);
                        httpWebRequest.ContentLength = (long)bytes.Length;
                        stream = httpWebRequest.GetRequestStream();
                        await stream.WriteAsync(bytes, 0, bytes.Length);
                    }
                    else
                    {
                        httpWebRequest.ContentLength = 0L;
                        stream = httpWebRequest.GetRequestStream();
                    }
                    stream.Flush();
                    stream.Close();
                    HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                    retValue = streamReader.ReadToEnd();
                    streamReader.Close();
                    httpWebResponse.Close();
                    return retValue;
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal($"Version Sub GetHttpPOST - Exception({i}) - {ex.ToString()}");

                    await Task.Delay(DelayOnRetry);

                    // The for condition would end the loop anyway; this exits right after the
                    // final delay.
                    if (i >= NumberOfRetries)
                    {
                        break;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Returns true once the file is saved; only WebException is turned into false, and other
        /// exceptions reach the caller.
        /// </summary>
        public static async Task<bool> DownloadFile(string url, string local)
        {
            try
            {
                WebClient wc = new WebClient();
                wc.DownloadFileCompleted += (s, e) =>
                {
                };
                wc.DownloadProgressChanged += (s, e) =>
                {
                };
                await wc.DownloadFileTaskAsync(new Uri(url), local);
                return true;
            }
            catch (WebException) { }
            return false;
        }
    }

    /// <summary>
    /// Shared state between GetVersionFile, which fills ZIPNAME and FTP_VERSION_INFO, and
    /// START_UPDATE, which reads them along with the two roots.
    /// </summary>
    public class VERSION_MODEL : NotifyClass
    {
        string _SRC_ROOT { set; get; }
        public string SRC_ROOT
        {
            set
            {
                _SRC_ROOT = value;
                OnPropertyChanged("SRC_ROOT");
            }
            get => _SRC_ROOT;
        }
        public string SRC_VERSION_PATH { set; get; } = "";
        /// <summary>
        /// Defaults to the same server path segment that GetVersionFile uses in its URL, so server
        /// file paths can be mapped under SRC_ROOT.
        /// </summary>
        string _FTP_ROOT { set; get; } = Defs.Update_Url_Work_Path;
        public string FTP_ROOT
        {
            set
            {
                _FTP_ROOT = value;
                OnPropertyChanged("FTP_ROOT");
            }
            get => _FTP_ROOT;
        }
        /// <summary>
        /// Only appended to, never cleared, so it keeps every entry parsed during this object's
        /// life.
        /// </summary>
        public List<FInfo> FTP_VERSION_INFO { set; get; } = new List<FInfo>();
        public string ZIPNAME { set; get; } = "";
    }

    /// <summary>
    /// One file entry from the version list; only ftpPath is used by the update.
    /// </summary>
    public class FInfo : NotifyClass
    {
        string _name { set; get; }
        public string name
        {
            set
            {
                _name = value;
                OnPropertyChanged("name");
            }
            get => _name;
        }

        long _size { set; get; }
        public long size
        {
            set
            {
                _size = value;
                OnPropertyChanged("size");
            }
            get => _size;
        }

        string _srcPath { set; get; }
        public string srcPath
        {
            set
            {
                _srcPath = value;
                OnPropertyChanged("srcPath");
            }
            get => _srcPath;
        }

        string _ftpPath { set; get; }
        public string ftpPath
        {
            set
            {
                _ftpPath = value;
                OnPropertyChanged("ftpPath");
            }
            get => _ftpPath;
        }

        DateTime _modifyDate { set; get; }
        public DateTime modifyDate
        {
            set
            {
                _modifyDate = value;
                OnPropertyChanged("modifyDate");
            }
            get => _modifyDate;
        }

        /// <summary>
        /// Each missing key gets a default: empty string, zero size or DateTime.MinValue; a present
        /// value of the wrong type makes ToObject throw.
        /// </summary>
        public void Load(JObject jObj)
        {
            name = jObj["name"] != null ? jObj["name"].ToObject<string>() : "";
            size = jObj["size"] != null ? jObj["size"].ToObject<long>() : 0;
            ftpPath = jObj["ftpPath"] != null ? jObj["ftpPath"].ToObject<string>() : "";
            modifyDate = jObj["modifyDate"] != null ? jObj["modifyDate"].ToObject<DateTime>() : new DateTime();
        }
    }
}
