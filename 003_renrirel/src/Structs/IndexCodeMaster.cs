/*
 * Keeps the code master in memory. LoadMaster reads entries through _Main._YConnect.GetiMaster,
 * builds one ICODE for each, and adds it to ALLs and to either KOSPIs or KOSDAQs. It then restores
 * SAVEDs from a comma-separated file under the startup folder, and SetSaved and DelSaved change
 * SAVEDs and write that file again. Most lookups search ALLs, but GetMarketType, GetMarketTypeS
 * and GetCodeName search one market list chosen by the code's length. LoadMaster must fill ALLs
 * before the saved list can load, since CHECK and GET look only in ALLs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using renrirel.GarneriaAPI.Data;
using CommonControlLibrary;
using renrirel.Structs;
namespace renrirel.Structs
{
    [Serializable]
    public class IndexCodeMaster
    {
        private Main _Main { get; set; }
        /// <summary>
        /// BindingList raises list-change events, so any UI bound to these four lists updates as
        /// items are added, removed or cleared.
        /// </summary>
        public BindingList<ICODE> ALLs { get; set; }
        public BindingList<ICODE> KOSPIs { get; set; }
        public BindingList<ICODE> KOSDAQs { get; set; }
        public BindingList<ICODE> SAVEDs { get; set; }
        public IndexCodeMaster(Main _Main)
        {
            this._Main = _Main;
            ALLs = new BindingList<ICODE>();
            KOSPIs = new BindingList<ICODE>();
            KOSDAQs = new BindingList<ICODE>();
            SAVEDs = new BindingList<ICODE>();
        }
        public void SavedLocal()
        {
            // Codes are written in SAVEDs order joined by commas, for example "A,B" for two
            // entries, and an empty SAVEDs writes an empty file.
            string saved = string.Join(",", SAVEDs.Select(x => x.code).ToArray());
            var userpath = Application.StartupPath + @"\System";
            if (!Directory.Exists(userpath))
                Directory.CreateDirectory(userpath);
            var savedViewIndex = userpath + @"\savedViewIndex.dat";
            if (!File.Exists(savedViewIndex))
                File.Create(savedViewIndex).Close();
            File.WriteAllText(savedViewIndex, saved);
        }
        void LoadLocal()
        {
            var userpath = Application.StartupPath + @"\System";
            if (!Directory.Exists(userpath))
                return;
            var savedViewIndex = userpath + @"\savedViewIndex.dat";
            if (!File.Exists(savedViewIndex))
                return;
            string txt = File.ReadAllText(savedViewIndex);
            if (txt.Length > 0)
            {
                var parts = txt.Split(',');
                if (parts.Length > 0)
                {
                    // A code not found in ALLs is skipped. SAVEDs is added to here and is not
                    // cleared first.
                    foreach (var code in parts)
                        if (CHECK(code))
                            SAVEDs.Add(GET(code));
                }
            }
        }
        public void LoadMaster()
        {
            KOSPIs.Clear();
            KOSDAQs.Clear();
            ALLs.Clear();
            var codes = _Main._YConnect.GetiMaster();
            foreach (Master item in codes)
            {
                string code = item.code;
                string name = item.codename;
                int market = item.market;
                double stand = item.stand;
                var icode = new ICODE(market, code, name);
                // Every market number other than 1 goes to KOSDAQs, while ALLs gets every entry.
                if (market == 1)
                    KOSPIs.Add(icode);
                else
                    KOSDAQs.Add(icode);
                ALLs.Add(icode);
            }
            // Only loading the saved list is guarded, and a failure from GetiMaster above passes
            // up to the caller.
            try
            {
                LoadLocal();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception on 종목마스터 수집 - " + ex.ToString());
            }
        }
        /// <summary>
        /// Moves an existing entry to the front, or adds a new one there, and then saves the file,
        /// so a saved list of [B, C] becomes [C, B] after SetSaved(C).
        /// </summary>
        public void SetSaved(string code)
        {
            var saveds = SAVEDs.Where(x => x.code == code).ToList();
            if (saveds.Count > 0)
            {
                SAVEDs.Remove(saveds.FirstOrDefault());
            }
            SAVEDs.Insert(0, GET(code));
            SavedLocal();
        }
        /// <summary>
        /// The file is written only when an entry was removed.
        /// </summary>
        public void DelSaved(string code)
        {
            var saveds = SAVEDs.Where(x => x.code == code).ToList();
            if (saveds.Count > 0)
            {
                SAVEDs.Remove(saveds.FirstOrDefault());
                SavedLocal();
            }
        }
        /// <summary>
        /// CHECK and GET both scan ALLs in a line for an exact code match.
        /// </summary>
        public bool CHECK(string code)
        {
            var found = ALLs.Where(mc => mc.code == code).ToArray();
            return found.Length > 0;
        }
        /// <summary>
        /// Returns null when no entry in ALLs has this code.
        /// </summary>
        public ICODE GET(string code)
        {
            return ALLs.Where(x => x.code == code).ToList().FirstOrDefault();
        }
        /// <summary>
        /// These are substring matches under string.Contains, which is case-sensitive, and they
        /// return every hit in ALLs order. An empty search string matches every entry.
        /// </summary>
        public List<ICODE> GetCodesByCode(string code)
        {
            return ALLs.Where(x => x.code.Contains(code)).ToList();
        }
        public List<ICODE> GetCodesByName(string codename)
        {
            return ALLs.Where(x => x.codename.Contains(codename)).ToList();
        }
        /// <summary>
        /// A two-character code is looked up only in KOSPIs and a three-character code only in
        /// KOSDAQs. Any other length, or no match, returns 0. GetMarketTypeS and GetCodeName follow
        /// the same rule but return an empty string.
        /// </summary>
        public int GetMarketType(string code)
        {
            if (code.Length == 2)
            {
                var arr = KOSPIs.Where(x => x.code == code).ToArray();
                if (arr.Length > 0)
                    return arr.First().market;
            }
            else if (code.Length == 3)
            {
                var arr = KOSDAQs.Where(x => x.code == code).ToArray();
                if (arr.Length > 0)
                    return arr.First().market;
            }
            return 0;
        }
        public string GetMarketTypeS(string code)
        {
            if (code.Length == 2)
            {
                var arr = KOSPIs.Where(x => x.code == code).ToArray();
                if (arr.Length > 0)
                    return arr.First().marketname;
            }
            else if (code.Length == 3)
            {
                var arr = KOSDAQs.Where(x => x.code == code).ToArray();
                if (arr.Length > 0)
                    return arr.First().marketname;
            }
            return "";
        }
        public string GetCodeName(string code)
        {
            if (code.Length == 2)
            {
                var arr = KOSPIs.Where(x => x.code == code).ToArray();
                if (arr.Length > 0)
                    return arr.First().codename;
            }
            else if (code.Length == 3)
            {
                var arr = KOSDAQs.Where(x => x.code == code).ToArray();
                if (arr.Length > 0)
                    return arr.First().codename;
            }
            return "";
        }
    }
}
