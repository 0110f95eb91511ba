/*
 * Brings the files under the program's startup folder up to the release described by a JSON
 * manifest on an FTP server. Init keeps the form used for progress and calls GetVersionFile, which
 * reads the manifest and fills the shared _filelist and _version. Start must run only after Init
 * returned true, because every download path is built from those two fields. For each entry, Start
 * keeps a local file whose write time matches the manifest. Otherwise it moves the old copy to a
 * backup folder, downloads the new one into a temp folder and moves it into place.
 */
using CommonControlLibrary;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace finder_starter
{
    public static class VersionDownloader
    {
        /// <summary>
        /// Host name put in front of every FTP path built here.
        /// </summary>
        static string _addr {  get; set; } = "ftp.vendor-updates.example";
        static string _workPath { get; set; } = Defs.Update_Url_Work_Path;
        /// <summary>
        /// Release folder name from the manifest's version key, set only after every file entry
        /// parsed; Start places it between the work path and each file path.
        /// </summary>
        static string _version;

        static string MAIN_PROGRAM1 { get; set; } = Defs.Main_Name;
        static string MAIN_PROGRAM2 { get; set; } = Defs.Pusher_Name;

        static string MAIN_PROGRAM_PATH { get; set; }


        /// <summary>
        /// Cleared and refilled on every GetVersionFile call; a parse error part way leaves the
        /// entries read before it.
        /// </summary>
        static List<FInfos> _filelist = new List<FInfos>();

        static Main _Main;
        /// <summary>
        /// Must be awaited before Start; the result tells whether the manifest was read and parsed.
        /// </summary>
        public static async Task<bool> Init(Main _Main)
        {
            VersionDownloader._Main = _Main;

            return await GetVersionFile();
        }



        /// <summary>
        /// Returns false when the download yields empty text, when the JSON lacks the version or
        /// files key, or when parsing throws, in which case the raw text is logged with the
        /// exception. Each files element is cast to JObject, so it must be a JSON object.
        /// </summary>
        private static async Task<bool> GetVersionFile()
        {
            _filelist.Clear();

            string vfile = "quatebex_version.dat";         
            // The manifest sits directly in the work path, not in a version folder, so it can name
            // the version before any file is fetched.
            string src = string.Format("ftp://{0}/{1}/{2}", _addr, _workPath, vfile);

            string jVersion = await FTP_ReadFile(src);

            if (jVersion != null && jVersion != "")
            {
                try
                {
                    JObject jObj = JObject.Parse(jVersion);
                    if (!jObj.ContainsKey("version") || !jObj.ContainsKey("files"))
                        return false;

                    string version = jObj["version"].ToObject<string>();
                    var jList = JArray.FromObject(jObj["files"]);

                    foreach (JToken jToken in jList)
                    {
                        JObject jobj = (JObject)jToken;
                        FInfos fileInfo = new FInfos();
                        fileInfo.Load(jobj);

                        _filelist.Add(fileInfo);
                    }

                    _version = version;
                }
                catch (Exception e)
                {
                    Utils.WriteLogToLocal("GetVersionFile Exception - " + e.ToString() + "\n Json Result - \n" + jVersion);
                    return false;
                }
                return true;
            }

            return false;
        }


        /// <summary>
        /// Progress is set to the manifest count and stepped once per entry, skipped entries
        /// included. Both work folders carry a timestamp to the second, and both are removed at the
        /// end, so backups last only for this run.
        /// </summary>
        internal static async Task Start()
        {
            _Main.ProgressInit(_filelist.Count);

            string dstTempDir = string.Format("{0}/{1}_{2}", Application.StartupPath, "temp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            string dstBkupDir = string.Format("{0}/{1}_{2}", Application.StartupPath, "bkup", DateTime.Now.ToString("yyyyMMddHHmmss"));

            CreateDirectoryTree(dstTempDir);
            CreateDirectoryTree(dstBkupDir);

            foreach (FInfos finfo in _filelist)
            { 
                _Main.ProgressStep(finfo.filepath);

                // Example: version v and an entry with fileroot bin and filename a.dll give the
                // FTP path <work path>/v/bin/a.dll and local paths ending in bin/a.dll under the
                // startup, temp and backup folders.
                string srcPath = string.Format("ftp://{0}/{1}/{2}/{3}", _addr, _workPath, _version, finfo.filepath);
                string tmpPath = string.Format("{0}/{1}", dstTempDir, finfo.filepath);
                string bakPath = string.Format("{0}/{1}", dstBkupDir, finfo.filepath);
                string dstPath = string.Format("{0}/{1}", Application.StartupPath, finfo.filepath);

                // An entry whose path resolves outside any of the three roots, for example through
                // .. segments, is logged and skipped before anything is deleted or created.
                if (!Utils.IsUnderDirectory(Application.StartupPath, dstPath) ||
                    !Utils.IsUnderDirectory(dstTempDir, tmpPath) ||
                    !Utils.IsUnderDirectory(dstBkupDir, bakPath))
                {
                    Utils.WriteSystemLogToLocal("Skipped file outside of program directory - " + finfo.filepath);
                    continue;
                }

                // RemoveDirectoryTree acts only on a directory, so these calls clear a folder
                // sitting where the file belongs, and CreateDirectory makes each parent exist
                // before any move or write.
                RemoveDirectoryTree(bakPath);
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(bakPath));
                RemoveDirectoryTree(tmpPath);
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(tmpPath));
                RemoveDirectoryTree(dstPath);
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(dstPath));

                bool needUpdate = true; 
                if (System.IO.File.Exists(dstPath)) // 파일이 존재하는데
                {
                    // A matching write time leaves the file alone; any difference, earlier or
                    // later, moves it to the backup folder and triggers a download.
                    needUpdate = false;                    
                    System.IO.FileInfo info = new System.IO.FileInfo(dstPath);
                    if (info.LastWriteTime != finfo.modified) // 그런데 날짜가 틀림
                    {
                        needUpdate = true; // 갱신해야 함
                        System.IO.File.Move(dstPath, bakPath);
                    }
                }

                // A failed download turns needUpdate back to false, which leads to the restore
                // branch below.
                if (needUpdate) needUpdate = await FTP_DownloadFile(srcPath, tmpPath);

                if (needUpdate)
                {
                    // Stamping the manifest's time on the new file makes the next run see it as
                    // current and skip it.
                    System.IO.File.Move(tmpPath, dstPath);
                    System.IO.FileInfo info = new System.IO.FileInfo(dstPath);
                    info.LastWriteTime = finfo.modified; // 파일의 수정시간을 같게 만든다
                }
                else if (System.IO.File.Exists(bakPath) && !System.IO.File.Exists(dstPath))
                {
                    // Puts the previous copy back after a failed download, so the old file stays
                    // rather than none.
                    System.IO.File.Move(bakPath, dstPath);
                }
            }

            RemoveDirectoryTree(dstTempDir);
            RemoveDirectoryTree(dstBkupDir);
        }

        /// <summary>
        /// 디렉토리 단위의 모든 파일과 하위 디렉토리를 지운다
        /// </summary>
        private static void RemoveDirectoryTree(string dir)
        {
            // Files go first, then each subfolder recursively, since a non-recursive
            // Directory.Delete needs an empty folder; every error is swallowed, so a locked file
            // can leave the tree partly in place with no report.
            if (!System.IO.Directory.Exists(dir))
                return;

            try
            {
                string[] files = System.IO.Directory.GetFiles(dir);
                foreach (string file in files)
                    System.IO.File.Delete(file);

                string[] directories = System.IO.Directory.GetDirectories(dir);
                foreach (string directory in directories)
                    RemoveDirectoryTree(directory);

                System.IO.Directory.Delete(dir);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears any tree at path, then creates it one segment at a time from the non-empty pieces
        /// split on '/'. If the path holds a '.' anywhere, the text after the last '/' is dropped
        /// as a file name.
        /// </summary>
        private static void CreateDirectoryTree(string path)
        {
            RemoveDirectoryTree(path);            

            string subpath = path;
            if (path.LastIndexOf('.') != -1)
            {
                int lastPos = path.LastIndexOf('/');
                subpath = path.Substring(0, lastPos + 1);
            }

            string[] dirs = subpath.Split('/');
            string createPath = "";
            foreach (string dir in dirs) {
                if (string.IsNullOrEmpty(dir)) { continue; } // 공백 무시

                if(dir != dirs.First()) // 처음이 아닌경우
                    createPath += '/';

                createPath += dir;
                if (!System.IO.Directory.Exists(createPath))
                    System.IO.Directory.CreateDirectory(createPath);
            }
        }

        /// <summary>
        /// Collects each non-empty run of characters that ends at '/' or '\'; text after the last
        /// separator is not added, so a/b/c yields a and b.
        /// </summary>
        private static string[] SplitDir(string dir)
        {
            List<string> list = new List<string>();
            string split = "";
            for(int i = 0; i < dir.Length; i++)
            {
                char c = dir[i];
                if(c == '/' || c == '\\' )
                {
                    if(!string.IsNullOrEmpty(split)) {
                        list.Add(split);
                        split = "";
                        continue;
                    }
                }

                split += c.ToString();
            }

            return list.ToArray();
        }

        /// <summary>
        /// Applied on the download path only; FTP_ReadFile passes its address to FtpWebRequest
        /// without it.
        /// </summary>
        static string EscapeUri(string directory)
        {
            // '#' 이 포함된 주소는 그대로 쓰면 잘리므로, '#' 을 '%23'으로 바꿔줌
            string fixdir = directory.Replace("#", "%23");  
            return fixdir;
        }

        /// <summary>
        /// Deletes any file at dst, loads the whole remote file into memory with the FTP
        /// credentials and writes it out; true only when the write finished, false with a log entry
        /// on any exception.
        /// </summary>
        private static async Task<bool> FTP_DownloadFile(string src, string dst)
        {
            if (System.IO.File.Exists(dst)) // 파일 덮어쓰기.. 
                System.IO.File.Delete(dst);

            try
            {
                using (WebClient request = new WebClient())
                {
                    request.Credentials = new NetworkCredential(Defs.FTP_ID, Defs.FTP_PW);
                    byte[] fileData = await request.DownloadDataTaskAsync(new Uri(EscapeUri(src)));
                    using (System.IO.FileStream file = System.IO.File.Create(dst))
                    {
                        file.Write(fileData, 0, fileData.Length);
                        file.Close();
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Utils.WriteSystemLogToLocal(e.ToString());
            }

            return false;
        }

        /// <summary>
        /// Reads the whole remote file as text; any failure is logged and returned as an empty
        /// string, which GetVersionFile treats like an empty manifest.
        /// </summary>
        private static async Task<string> FTP_ReadFile(string src)
        {
            string ftpPath = src;
            string user = Defs.FTP_ID;
            string pwd = Defs.FTP_PW;

            try
            {
                var req = (FtpWebRequest)FtpWebRequest.Create(ftpPath);
                req.Method = System.Net.WebRequestMethods.Ftp.DownloadFile;
                req.Credentials = new NetworkCredential(user, pwd);
                using (FtpWebResponse resp = await req.GetResponseAsync() as FtpWebResponse)
                {
                    System.IO.Stream stream = resp.GetResponseStream();
                    string data;
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
                    {
                        data = reader.ReadToEnd();
                    }

                    return data;
                }
            }
            catch (Exception e)
            {
                Utils.WriteSystemLogToLocal(e.ToString());
            }

            return "";
        }

        /// <summary>
        /// Posts the UTF-8 bytes of url itself as the form body and reads the reply synchronously;
        /// any exception is logged and yields an empty string, the same as an empty reply.
        /// </summary>
        public static async Task<string> GetHttpPOST(string url)
        {
            string retValue = string.Empty;

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=UTF-8"; //x-www-form-urlencoded

                Stream requestStream;
                if (url != null)
                {
                    byte[] sendData = System.Text.Encoding.UTF8.GetBytes(url);
                    httpWebRequest.ContentLength = sendData.Length; //보내는 데이터의 길이
                    requestStream = httpWebRequest.GetRequestStream();
                    await requestStream.WriteAsync(sendData, 0, sendData.Length);
                }
                else
                {
                    httpWebRequest.ContentLength = 0;
                    requestStream = httpWebRequest.GetRequestStream();
                }

                requestStream.Flush();
                requestStream.Close();

                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                System.IO.StreamReader streamReader = new System.IO.StreamReader(httpWebResponse.GetResponseStream());
                retValue = streamReader.ReadToEnd();

                streamReader.Close();
                httpWebResponse.Close();
            }
            catch(Exception ex)
            {
                Utils.WriteLogToLocal(string.Format("VersionUpdator GetHttpPOST Exception - {0}", ex.ToString()));
                return retValue;
            }

            return retValue;
        }
    }

    /// <summary>
    /// One manifest entry: folder relative to the program root, name, size and the write time the
    /// local copy must match.
    /// </summary>
    public class FInfos
    {
        public string fileroot { get; set; }
        public string filename { get; set; }

        /// <summary>
        /// fileroot bin and filename a.dll give bin/a.dll; with no fileroot the name alone is the
        /// path.
        /// </summary>
        public string filepath
        {
            get
            {
                if (string.IsNullOrEmpty(fileroot))
                    return filename;
                else
                    return string.Format("{0}/{1}", fileroot, filename);
            }
        }

        public long filesize { get; set; }
        public DateTime modified { get; set; }

        public FInfos() { }

        public FInfos(string dir, string filename)
        {
            this.fileroot = dir;
            this.filename = filename;
        }

        /// <summary>
        /// Splits at the last '/': lib/x.dll gives fileroot lib and filename x.dll. With no '/' or
        /// a '/' only at index 0, both stay null.
        /// </summary>
        public FInfos(string path)
        {
            int lastPos = path.LastIndexOf('/');
            if (lastPos > 0)
            {
                fileroot = path.Substring(0, lastPos);
                filename = path.Substring(lastPos + 1);
            }
        }

        /// <summary>
        /// Sets only fields whose keys are present, so a missing modified keeps DateTime's default
        /// and a missing filesize keeps 0.
        /// </summary>
        internal void Load(JObject jObj)
        {
            if(jObj.ContainsKey("filename"))
                filename = jObj["filename"].ToObject<string>();

            if (jObj.ContainsKey("fileroot"))
                fileroot = jObj["fileroot"].ToObject<string>();

            if (jObj.ContainsKey("filesize"))
                filesize = jObj["filesize"].ToObject<long>();

            if (jObj.ContainsKey("modified"))
                modified = jObj["modified"].ToObject<DateTime>();
        }
    }
}
