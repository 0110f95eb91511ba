/*
 * Holds the notification page's data models. ExpandBlock saves its key, view number and expand
 * flag to a JObject and reads them back. LOG_INFO is a log entry whose setters raise
 * property-change notifications. Each CheckHighlightTime call flips its blink flag while the entry
 * is under 30 seconds old, then clears both highlight flags. MODEL_NOTIFY keeps three NOTI_INFO
 * binding lists and reports whether a code appears in them.
 */
using renrirel.Libs;
using renrirel.Structs;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Noti : UserControl, ICanReceive_YOAData
    {
        #region ExpandBlock 클래스
        private class ExpandBlock
        {
            public string key { get; set; }
            public int viewnum { get; set; }
            public bool isexpand { get; set; }

            public JObject SaveJson()
            {
                JObject result = new JObject();
                result["key"] = this.key;
                result["viewnum"] = this.viewnum;
                result["isexpand"] = this.isexpand;
                return result;
            }

            /// <summary>
            /// Only keys present in jObj are applied, so loading a partial object keeps this
            /// instance's earlier values for the missing fields.
            /// </summary>
            public void LoadJson(JObject jObj)
            {
                if (jObj.ContainsKey("key")) this.key = jObj["key"].ToObject<string>();
                if (jObj.ContainsKey("viewnum")) this.viewnum = jObj["viewnum"].ToObject<int>();
                if (jObj.ContainsKey("isexpand")) this.isexpand = jObj["isexpand"].ToObject<bool>();
            }
        }
        #endregion
    }

    #region Class: L O G _ I N F O
    public class LOG_INFO : NotifyClass
    {
        DateTime _logTime { get; set; }
        public DateTime logTime
        {
            get => _logTime;
            set
            {
                _logTime = value;
                OnPropertyChanged("logTime");
            }
        }
        public bool blinkHighlight
        {
            get => _blinkHighlight;
            set
            {
                _blinkHighlight = value;
                OnPropertyChanged("blinkHighlight");
            }
        }
        /// <summary>
        /// Both highlight flags start false, so a new entry neither blinks nor asks for a highlight
        /// until needHighlight is set.
        /// </summary>
        private bool _blinkHighlight { set; get; } = false;

        public bool needHighlight
        {
            get => _needHighlight;
            set
            {
                _needHighlight = value;
                OnPropertyChanged("needHighlight");
            }
        }
        private bool _needHighlight { set; get; } = false;

        private string _category { set; get; }
        public string category
        {
            get => _category;
            set
            {
                _category = value;
                OnPropertyChanged("category");
            }
        }

        private string _message { set; get; }
        public string message
        {
            get => _message;
            set
            {
                _message = value;
                OnPropertyChanged("message");
            }
        }
        /// <summary>
        /// Does nothing unless needHighlight is true. Example: with logTime 10:00:00, a call at
        /// 10:00:12 is 12 s old and flips blinkHighlight. A call at 10:00:31 is 31 s old, so it
        /// clears both flags, and later calls do nothing until needHighlight is set again. A
        /// logTime in the future gives a negative age, which stays under 30 and keeps blinking.
        /// </summary>
        public void CheckHighlightTime()
        {
            if (needHighlight == true)
            {
                DateTime now = DateTime.Now;
                if ((now - logTime).TotalSeconds < 30)
                {
                    if (blinkHighlight == true)
                        blinkHighlight = false;
                    else
                        blinkHighlight = true;
                }
                else
                {
                    needHighlight = false;
                    blinkHighlight = false;
                }

            }
        }
        /// <summary>
        /// Joins category and message with one space. string.Format writes a null argument as
        /// empty, so a null category leaves a leading space.
        /// </summary>
        public string ToString()
        {
            return string.Format("{0} {1}", category, message);
        }
    }
    #endregion
    #region Class: M O D E L _ N O T I F Y
    public class MODEL_NOTIFY : NotifyClass
    {
        #region property
        private string _CODE { set; get; }
        public string CODE
        {
            get => _CODE;
            set
            {
                _CODE = value;
                OnPropertyChanged("CODE");
            }
        }

        private string _CODENAME { set; get; }
        public string CODENAME
        {
            get => _CODENAME;
            set
            {
                _CODENAME = value;
                OnPropertyChanged("CODENAME");
            }
        }
        /// <summary>
        /// Lookups use the code property of the entries. IsNotiCode reads only _TOTAL_NOTI_INFOs,
        /// while IsWatchingCode also checks the two single lists.
        /// </summary>
        public BindingList<NOTI_INFO> _SINGLE_NOTI_INFOs_기본 { get; set; }
        public BindingList<NOTI_INFO> _SINGLE_NOTI_INFOs_추가 { get; set; }
        public BindingList<NOTI_INFO> _TOTAL_NOTI_INFOs { get; set; }
        #endregion

        /// <summary>
        /// The three lists start empty, so the lookups below do not meet null unless a caller
        /// assigns null through the public setters.
        /// </summary>
        public MODEL_NOTIFY() : base()
        {
            _SINGLE_NOTI_INFOs_기본 = new BindingList<NOTI_INFO>();
            _SINGLE_NOTI_INFOs_추가 = new BindingList<NOTI_INFO>();
            _TOTAL_NOTI_INFOs = new BindingList<NOTI_INFO>();
        }

        /// <summary>
        /// Returns true when at least one entry in the total list has a code equal to the given
        /// string. This is ordinal string equality, so case must match.
        /// </summary>
        public bool IsNotiCode(string code)
        {
            NOTI_INFO[] summaryCode = this._TOTAL_NOTI_INFOs.Where(x => x.code == code).ToArray();
            return summaryCode.Length > 0;
        }

        /// <summary>
        /// Returns true if the code matches an entry in any of the three lists. A code found only
        /// in a single list still counts as watched, though IsNotiCode would return false for it.
        /// </summary>
        public bool IsWatchingCode(string code)
        {
            bool isSummaryCode = this._TOTAL_NOTI_INFOs.Where(x => x.code == code).ToArray().Length > 0;
            bool isSingleHardwarCode = this._SINGLE_NOTI_INFOs_기본.Where(x=>x.code == code).ToArray().Length > 0;
            bool isSingleSoftwareCode = this._SINGLE_NOTI_INFOs_추가.Where(x => x.code == code).ToArray().Length > 0;

            return isSummaryCode || isSingleHardwarCode || isSingleSoftwareCode;
        }
    }
    #endregion
}
