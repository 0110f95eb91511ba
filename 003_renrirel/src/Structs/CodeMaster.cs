/*
 * Keeps the code master in memory together with a persisted list of saved codes. LoadMaster fills
 * ALLs from _Main._YConnect.GetMaster() and splits entries into KOSPIs (market 1) and KOSDAQs (any
 * other market). It then appends the saved codes read from System\savedViewCode.dat. SetSaved and
 * DelSaved edit SAVEDs and rewrite that file. CHECK and GET search ALLs, so LoadMaster must run
 * before them.
 */
using CommonControlLibrary;
using renrirel.GarneriaAPI.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Structs
{
	[Serializable]
	public class CodeMaster
	{
		private Main _Main { get; set; }

		public BindingList<MCODE> ALLs { get; set; }
		public BindingList<MCODE> KOSPIs { get; set; }
		public BindingList<MCODE> KOSDAQs { get; set; }
		public BindingList<MCODE> SAVEDs { get; set; }

		public CodeMaster(Main _Main)
		{
			this._Main = _Main;
			this.ALLs = new BindingList<MCODE>();
			this.KOSPIs = new BindingList<MCODE>();
			this.KOSDAQs = new BindingList<MCODE>();
			this.SAVEDs = new BindingList<MCODE>();
		}
		/// <summary>
		/// Writes SAVEDs as comma-joined codes, creating the System folder and file when absent.
		/// WriteAllText replaces any earlier content.
		/// </summary>
		public void SavedLocal()
		{
			string delimeter = ",";
			string savedCodes = String.Join(delimeter, SAVEDs.Select(x => x.code).ToArray());

			string folder = Application.StartupPath + @"\System";
			if (!System.IO.Directory.Exists(folder))
				System.IO.Directory.CreateDirectory(folder);

			string filename = folder + @"\savedViewCode.dat";
			if (!System.IO.File.Exists(filename))
				System.IO.File.Create(filename).Close();

			System.IO.File.WriteAllText(filename, savedCodes);
		}
		/// <summary>
		/// Returns quietly when the folder or file is missing. Codes absent from ALLs are dropped,
		/// so they vanish from the file on the next save.
		/// </summary>
		private void LoadLocal()
		{
			string folder = Application.StartupPath + @"\System";
			if (!System.IO.Directory.Exists(folder))
				return;

			string filename = folder + @"\savedViewCode.dat";
			if (!System.IO.File.Exists(filename))
				return;

			string savedCodes = System.IO.File.ReadAllText(filename);
			if (savedCodes.Length > 0)
			{
				string[] codes = savedCodes.Split(',');

				if (codes.Length > 0)
				{
					foreach (var code in codes)
					{
						if (CHECK(code))
							SAVEDs.Add(GET(code));
					}
				}
			}
		}

		public void LoadMaster()
		{
			this.KOSPIs.Clear();
			this.KOSDAQs.Clear();
			this.ALLs.Clear();

			foreach (Master master in _Main._YConnect.GetMaster()) 
			{
				string code = master.code;
				string codeName = master.codename;
				int market = master.market;
				double prevClose = master.stand;

				MCODE mc = new MCODE(market, code, codeName, prevClose);

				if (market == 1)
					this.KOSPIs.Add(mc);
				else
					this.KOSDAQs.Add(mc);
				this.ALLs.Add(mc);
			}

			// A failing read of the saved list is shown in a message box and does not undo the
			// master load.
			try
			{
				LoadLocal();
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Exception on 종목마스터 수집 - {ex.ToString()}");
			}
		}
		/// <summary>
		/// Moves code to the front, removing any existing entry first so each code appears once.
		/// The list is then cut to 100 entries and saved.
		/// </summary>
		public void SetSaved(string code)
		{
			List<MCODE> removeCodes = (from x in SAVEDs where x.code == code select x).ToList();
			if(removeCodes.Count > 0)
			{
				SAVEDs.Remove(removeCodes.FirstOrDefault());
			}
			SAVEDs.Insert(0, GET(code));

			while (SAVEDs.Count > 100)
			{
				SAVEDs.RemoveAt(SAVEDs.Count - 1);
			}

			SavedLocal();
		}
		/// <summary>
		/// The file is rewritten only when an entry was actually removed.
		/// </summary>
		public void DelSaved(string code)
		{
			List<MCODE> removeCodes = (from x in SAVEDs where x.code == code select x).ToList();
			if (removeCodes.Count > 0)
			{
				SAVEDs.Remove(removeCodes.FirstOrDefault());
				SavedLocal();
			}
		}

		public bool CHECK(string code)
		{
			return this.ALLs.Where(mc => mc.code == code).ToArray().Count() != 0;
		}
		public MCODE GET(string code)
		{
			return (from l in this.ALLs where l.code == code select l).ToList().FirstOrDefault();
		}
		/// <summary>
		/// Matches substrings with case-sensitive string.Contains, so "59" matches every code
		/// containing 59.
		/// </summary>
		public List<MCODE> GetCodesByCode(string code)
		{
			return (from l in this.ALLs where l.code.Contains(code) select l).ToList();
		}
		public List<MCODE> GetCodesByName(string codename)
		{
			return (from l in this.ALLs where l.codename.Contains(codename) select l).ToList();
		}


	}
}
