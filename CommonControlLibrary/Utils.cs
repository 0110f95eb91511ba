/*
 * Static helpers for a WinForms program: UI-thread invocation, an administrator check, silent COM
 * registration through regsvr32, a path containment check, and recursive file listing. It also has
 * a message-pumping delay, dated log files, AES string encryption, text measurement, an HTTP form
 * POST, lenient number parsing and basic statistics. No method keeps state between calls. The log
 * writers and RemoveOldLogFile share one naming rule: files in the log folder under GetRoot end in
 * _yyyyMMdd.log, and the cleanup reads the date back from between the last '_' and the last '.'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;

using System.Security.Principal;
using System.Diagnostics;

using System.Reflection;
using System.Text;
using System.IO;
using System.Data;
using System.Security.Cryptography;
using System.Drawing;
using System.Net;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace CommonControlLibrary
{
    public static partial class Utils
    {
        // 비동기로 폼 속성값을 변경시킬때 사용
        public static void BeginInvokeAction(Control control, Action action)
        {
            // From another thread the action is queued and this returns at once; on the control's
            // own thread it runs immediately and synchronously.
            if (control.InvokeRequired)
                control.BeginInvoke(new MethodInvoker(action));
            else
                action();
        }

        /// <summary>
        /// Unlike BeginInvokeAction, blocks the caller until the action has run on the control's
        /// thread.
        /// </summary>
        public static void InvokeAction(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(new MethodInvoker(action));
            else
                action();
        }

        /// <summary>
        /// True only when the current Windows identity is in the built-in Administrators role.
        /// </summary>
        public static bool IsRunningAsAdministrator()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        public static bool registerDLL(string dllPath)
        {
            // Quotes are stripped and the whole path wrapped in one pair, so spaces survive; a
            // null path becomes an empty quoted argument, and /s keeps regsvr32 silent.
            string args = "/s \"" + (dllPath ?? "").Replace("\"", "") + "\"";
            try
            {
                var process = new Process
                {
                    StartInfo =
                    {
                        FileName = "regsvr32.exe",
                        Arguments = args,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true
                    }
                };
                process.Start();
                process.WaitForExit();
                int exitCode = process.ExitCode;
                process.Close();
                // Success means exit code 0; a process that fails to start lands in the catch and
                // returns false.
                return exitCode == 0;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>True when path lies inside baseDir; false for a path that cannot be resolved.</summary>
        public static bool IsUnderDirectory(string baseDir, string path)
        {
            try
            {
                // The trailing separator keeps C:\app2 from passing as inside C:\app and makes
                // baseDir itself count as outside. GetFullPath resolves .. segments, so base
                // C:\app with path C:\app\..\x.dll becomes C:\x.dll and returns false. Case is
                // ignored.
                string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static List<string> GetFilePath(string directory)
        {
            // Lists files of directory and every folder below it, the top folder first; the
            // Contains check keeps each path once.
            List<string> dirList = GetDirList(directory);
            dirList.Insert(0, directory);
            List<string> resultList = new List<string>();

            foreach(string dir in dirList)
            {
                string[] files = Directory.GetFiles(dir);

                foreach(string file in files)
                {
                    if(!resultList.Contains(file))
                    {
                        resultList.Add(file);
                    }
                }
            }

            return resultList;
        }

        public static List<string> GetDirList(string directory)
        {
            List<string> dirs = new List<string>();

            GetDirListSub(directory, ref dirs);
            return dirs;
        }

        /// <summary>
        /// Depth-first walk adding each child as parent/child with '/', then recursing, so a parent
        /// always precedes its children.
        /// </summary>
        public static void GetDirListSub(string dir, ref List<string> dirs)
        {
            DirectoryInfo di = new DirectoryInfo(dir);

            foreach (DirectoryInfo subDir in di.GetDirectories())
            {
                // 경로+서브디렉토리 명을 취합한다
                string returnDir = string.Format("{0}/{1}", dir, subDir.Name);

                if (returnDir.Length > 0)
                {
                    if (!dirs.Contains(returnDir))
                    { // 중복된 경로가 저장되지 않게 한다
                        dirs.Add(returnDir);
                    }
                }

                GetDirListSub(returnDir, ref dirs);
            }


        }

        /// <summary>
        /// Spins until ms milliseconds of wall-clock time pass, calling Application.DoEvents each
        /// turn so the form keeps handling messages while the thread stays busy. Zero still runs
        /// the loop at least once; a negative value returns at once.
        /// </summary>
        public static void Delay(int ms)
        {
            DateTime thisMoment = DateTime.Now;
            TimeSpan duration = new TimeSpan(0, 0, 0, 0, ms);
            DateTime afterWards = thisMoment.Add(duration);

            while (afterWards >= thisMoment)
            {
                Application.DoEvents();
                thisMoment = DateTime.Now;
            }
        }

        public static string GetRoot()
        {
            // Folder of the assembly holding Utils; all log paths are built under it.
            string path = Assembly.GetExecutingAssembly().Location;
            path = Path.GetDirectoryName(path);

            return path;
        }

        public static DialogResult MessageBoxShow(string message, params DialogResult[] dialogResult)
        {
            XtraMessageBoxArgs mArgs = new XtraMessageBoxArgs();
            mArgs.Caption = Defs.Brand_Name;
            mArgs.Text = message;

            // With no buttons given, a single OK button is shown.
            if (dialogResult == null || dialogResult.Length == 0)
                dialogResult = new DialogResult[] { DialogResult.OK };

            mArgs.Buttons = dialogResult;
            var result = XtraMessageBox.Show(mArgs);

            return result;
        }

        /// <summary>
        /// Appends one timestamped line to log\log_yyyyMMdd.log, one file per day. Only the write
        /// is in the try; an error creating the folder or file reaches the caller.
        /// </summary>
        public static void WriteLogToLocal(string log)
        {
            string dir = GetRoot() + @"\log";
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            string logFile = GetRoot() + @"\log\log_" + DateTime.Now.ToString("yyyyMMdd") + ".log";

            if (!File.Exists(logFile))
                File.Create(logFile).Close();

            try
            {
                using (StreamWriter writer = new StreamWriter(logFile, true))
                {
                    writer.WriteLine(string.Format("[{0}] {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), log));
                }
            }
            catch (Exception)
            {
                Console.WriteLine("LOG EXCEPTION");
            }
        }

        

        public static void WriteSystemLogToLocal(string log)
        {
            // Same as WriteLogToLocal, but also echoes to the console and writes to
            // system_log_yyyyMMdd.log.
            Console.WriteLine(log);
            string dir = GetRoot() + @"\log";
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            string logFile = GetRoot() + @"\log\system_log_" + DateTime.Now.ToString("yyyyMMdd") + ".log";

            if (!File.Exists(logFile))
                File.Create(logFile).Close();

            try
            {
                using (StreamWriter writer = new StreamWriter(logFile, true))
                {
                    writer.WriteLine(string.Format("[{0}] {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), log));
                }
            }
            catch (Exception)
            {
                Console.WriteLine("LOG EXCEPTION");
            }
        }

        public static void RemoveOldLogFile()
        {
            // The cutoff keeps the time of day: at 10:00 it is 14 days earlier at 10:00, so a file
            // dated 14 days ago, parsed as midnight, is already older and gets deleted.
            DateTime standardDate = DateTime.Now.AddDays(-14);

            string dir = GetRoot() + @"\log";
            if (Directory.Exists(dir))
            {
                string[] fileList = Directory.GetFiles(dir);

                foreach (string file in fileList)
                {
                    // For system_log_<date>.log the text between the last '_' and the last '.' is
                    // the eight-digit date; a name not parsing as yyyyMMdd is skipped.
                    int startPos = file.LastIndexOf('_') + 1;
                    int lastPos = file.LastIndexOf('.');
                    string dateText = file.Substring(startPos, lastPos - startPos);

                    DateTime tryDate = new DateTime();
                    try
                    {
                        tryDate = DateTime.ParseExact(dateText, "yyyyMMdd", null);
                    }
                    catch (Exception) { continue; }

                    if (tryDate != new DateTime() && standardDate > tryDate)
                    {
                        File.Delete(file);
                    }
                }
            }


        }

        /// <summary>
        /// Moves root files whose full path contains log_ into the log subfolder. The name cut at
        /// the last backslash keeps that backslash, so dir + \log + \name gives dir\log\name. The
        /// first error, such as an existing target or a missing log folder, silently ends the loop.
        /// </summary>
        public static void MoveLogFileInRoot()
        {
            try
            {
                var fileList = new List<string>();
                string[] rootFiles = Directory.GetFiles(Utils.GetRoot());
                foreach (string rootFile in rootFiles)
                {
                    if (rootFile.Contains("log_"))
                        fileList.Add(rootFile);
                }

                foreach (string originFile in fileList)
                {
                    int startPos = originFile.LastIndexOf('\\');
                    string dir = originFile.Substring(0, startPos);
                    string fileName = originFile.Substring(startPos, originFile.Length - startPos);

                    string srcFile = originFile;
                    string dstFile = dir + @"\log" + fileName;
                    File.Copy(srcFile, dstFile);

                    // 옮긴 파일은 원본 파일은 지운다
                    File.Delete(originFile);
                }
            }
            catch(Exception)
            { }
        }

        /// <summary>
        /// AES with 128-bit key and block, CBC mode and PKCS7 padding; key and iv are taken as
        /// ASCII bytes, so each must be 16 characters for the setters to accept them.
        /// </summary>
        public static string Decrypt(string textToEncrypt, string key, string iv)
        {
            var rijndaelManaged = new RijndaelManaged();
            rijndaelManaged.KeySize = 128;
            rijndaelManaged.BlockSize = 128;
            rijndaelManaged.Key = Encoding.ASCII.GetBytes(key);
            rijndaelManaged.IV = Encoding.ASCII.GetBytes(iv);

            using (RijndaelManaged aes = rijndaelManaged)
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                MemoryStream ms = new MemoryStream(Convert.FromBase64String(textToEncrypt));
                CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read);

                // The buffer is as long as the Base64 text, always longer than the decrypted
                // bytes; the zero tail is cut at the first NUL below, unless that NUL is at index
                // 0.
                var decryptedBytes = new byte[textToEncrypt.Length];
                cs.Read(decryptedBytes, 0, decryptedBytes.Length);
                string decyptedText = Encoding.UTF8.GetString(decryptedBytes);
                int nullPosition = decyptedText.IndexOf("\0"); // null 처리
                if (nullPosition > 0)
                    decyptedText = decyptedText.Substring(0, nullPosition);
                return decyptedText;
            }
        }

        /// <summary>
        /// Same key and IV rules as Decrypt; RijndaelManaged defaults to CBC with PKCS7, matching
        /// Decrypt, and the output is Base64.
        /// </summary>
        public static string Encrypt(string textOfDecrypt, string key, string iv)
        {
            var rijndaelManaged = new RijndaelManaged();
            rijndaelManaged.KeySize = 128;
            rijndaelManaged.BlockSize = 128;
            rijndaelManaged.Key = Encoding.ASCII.GetBytes(key);
            rijndaelManaged.IV = Encoding.ASCII.GetBytes(iv);

            using (RijndaelManaged aes = rijndaelManaged)
            {
                byte[] array = Encoding.UTF8.GetBytes(textOfDecrypt);
                byte[] encrypted = aes.CreateEncryptor().TransformFinalBlock(array, 0, array.Length);
                return Convert.ToBase64String(encrypted);
            }
        }

        /// <summary>
        /// Measures in a 1x1 bitmap's graphics with a layout width of 100, so longer text wraps and
        /// the width stays within that.
        /// </summary>
        public static float GetStringGraphicLength(string str, Font font)
        {
            Bitmap objBitmap = new Bitmap(1, 1);
            StringFormat objFormat = new StringFormat();
            objFormat.Alignment = StringAlignment.Near;
            objFormat.LineAlignment = StringAlignment.Near;

            Graphics objGraphics = Graphics.FromImage(objBitmap);

            SizeF stringSize = new SizeF();
            stringSize = objGraphics.MeasureString(str, font, 100, objFormat);

            float fStringWidth = stringSize.Width;
            return fStringWidth;
        }

        /// <summary>
        /// Same request as VersionDownloader.GetHttpPOST, url being the body; a WebException
        /// returns its message in place of a reply, and other exceptions reach the caller.
        /// </summary>
        public static async Task<string> GetHttpPOST(string url)
        {
            string retValue = string.Empty;
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=UTF-8"; //x-www-form-urlencoded

                byte[] sendData = null;
                Stream requestStream;
                if (url != null)
                {
                    sendData = System.Text.Encoding.UTF8.GetBytes(url);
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
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                retValue = streamReader.ReadToEnd();

                streamReader.Close();
                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                if (ex.Response is HttpWebResponse)
                {
                    int errcode = (int)(ex.Response as HttpWebResponse).StatusCode;
                    retValue = ex.Message;
                }
                else
                {
                    retValue = ex.Message;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Commas are dropped first, so 1,234 gives 1234. Text with '.' goes through double and
        /// FTOL, rounding ties to even: 2.5 gives 2, 3.5 gives 4. Unparseable text, or a whole
        /// number past Int32 range, gives 0.
        /// </summary>
        public static int ATOL(string strnum)
        {
            if (strnum == null)
                return 0;

            strnum = strnum.Replace(",", "");

            if (strnum.Contains("."))
            { // 소숫점 처리
                double tryNum = 0;
                if (double.TryParse(strnum, out tryNum))
                    return FTOL(tryNum);
            }
            else
            {
                int retNum;
                if (Int32.TryParse(strnum, out retNum))
                    return retNum;
            }

            return 0;
        }

        /// <summary>
        /// Truncates at the first '.' without rounding: 1,234.9 fails the first parse, then 1234
        /// gives 1234; unparseable text gives 0.
        /// </summary>
        public static long ATOLL(string strnum)
        {
            if (strnum == null)
                return 0;

            strnum = strnum.Replace(",", "");

            long llNum = 0;
            Int64.TryParse(strnum, out llNum);

            if (strnum.Contains('.'))
            {
                int position = strnum.IndexOf('.');
                strnum = strnum.Substring(0, position);
                Int64.TryParse(strnum, out llNum);
            }
            return llNum;
        }

        /// <summary>
        /// Rounds to point decimals, ties to even: 1,234.567 gives 1234.57.
        /// </summary>
        public static double ATOF(string strnum, int point = 2)
        {
            if (strnum == null)
                return 0.0;

            strnum = strnum.Replace(",", "");

            double retNum;
            if(double.TryParse(strnum, out retNum)){
                return Math.Round(retNum, point);
            }

            return 0.0;
        }

        /// <summary>
        /// Reads the text as a whole number scaled by 10^point: with point 2, 12345 gives n = 123
        /// and d = 45, so 123.45. Zero, negative or unparseable input returns the parsed value
        /// unscaled (0 if parsing fails). After an exception, the fallback inserts the point before
        /// the last point characters of the raw text.
        /// </summary>
        public static double ATO_PF(string strnum, int point = 2)
        {
            double num = 0.0;
            double cut = 1;
            for (int i = 0; i < point; i++) cut *= 10;

            try
            {

                if (strnum.Length > 0)
                {
                    Double.TryParse(strnum, out num);

                    if (num > 0)
                    {
                        int n = (int)(num / cut);
                        int d = (int)(num % cut);
                        string str = String.Format("{0}.{1}", n, d.ToString().PadLeft(point, '0'));
                        double p = Utils.ATOF(str);
                        return p;
                    }
                }
            }
            catch (Exception)
            {
                int valuePosition = strnum.Length - point;
                string values = strnum.Substring(0, valuePosition);
                string decimals = strnum.Substring(valuePosition, point);
                string str = String.Format("{0}.{1}", values, decimals);
                double p = Utils.ATOF(str);
                return p;
            }
            return num;
        }

        /// <summary>
        /// Rounds to nearest, ties to even; throws OverflowException outside Int64 range.
        /// </summary>
        public static long FTOLL(double dNum)
        {
            return Convert.ToInt64(dNum);
        }

        /// <summary>
        /// Same as FTOLL within Int32 range.
        /// </summary>
        public static int FTOL(double dNum)
        {
            return Convert.ToInt32(dNum);
        }

        /// <summary>
        /// Population covariance in decimal, dividing by n: for [1,2,3] and [2,4,6] the means are 2
        /// and 4, the products 2, 0 and 2, giving 4/3. Single elements return x*y itself; unequal
        /// lengths throw ArgumentException, empty arrays make Average throw, and NaN or infinity
        /// cannot convert to decimal.
        /// </summary>
        public static double Covariance(double[] arr1, double[] arr2)
        {
            decimal[] array1 = Array.ConvertAll(arr1, x => (decimal)x);
            decimal[] array2 = Array.ConvertAll(arr2, y => (decimal)y);
            if (array1.Length != array2.Length) throw new ArgumentException("two parameters must be same length.");
            decimal avg_x = array1.Average();
            decimal avg_y = array2.Average();
            decimal cov = 0;

            if ((array1.Length == 1) && (array2.Length == 1))
                cov = array1.Zip(array2, (x1, y1) => (x1 * y1)).Average();
            else
                cov = array1.Zip(array2, (x1, y1) => (x1 - avg_x) * (y1 - avg_y)).Average();
            return (double)cov;
        }

        /// <summary>
        /// Sample variance, dividing by n - 1: [2,4,6] has mean 4 and squared deviations summing to
        /// 8, so 4. A single value returns its own square; an empty array makes Average throw.
        /// </summary>
        public static double Variance(double[] sequence)
        {
            double average = sequence.Average();

            if (sequence.Length == 1) return sequence.Sum(d => Math.Pow(d, 2));
            
            double sum = sequence.Sum(d => Math.Pow(d - average, 2));
            if (sum == 0) return 0;

            double ret = sum / (sequence.Count() - 1);
            return ret;
        }

        /// <summary>
        /// Same rules as the double overload, computed in double.
        /// </summary>
        public static double Variance(int[] sequence)
        {
            double average = sequence.Average();

            if (sequence.Length == 1) return sequence.Sum(d => Math.Pow(d, 2));

            double sum = sequence.Sum(d => Math.Pow(d - average, 2));
            if (sum == 0) return 0;

            double ret = sum / (sequence.Count() - 1);
            return ret;
        }


    }
}
