/*
 * Collects simulation options in a modal dialog and keeps them between runs in
 * default_simulation.json in the application's startup folder. The control handlers write directly
 * into one SimulationStartCondition object, which OnLoad fills from that file through LoadControl,
 * or resets with InitControl to the recommended defaults. For each of three settings (split
 * offset, pair split offset and split count), a check box selects the recommended value and hides
 * the matching custom editor while checked. The start button validates the selection, saves the
 * file, sets bStart and hands the condition to the CONDITION_INFO before closing; Escape closes
 * with bStart still false.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using renrirel.Structs;
using Newtonsoft.Json.Linq;
using System.IO;

using renrirel.Page;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

namespace renrirel.Dialog
{
    public partial class Dialog_SimulationOption : XtraForm
    {
        Page_Content_Receive _parent { get; set; }
        CONDITION_INFO _CI { get; set; }
        /// <summary>
        /// Read by the caller after the dialog closes; only a successful start click sets it to
        /// true.
        /// </summary>
        public bool bStart = false;
        /// <summary>
        /// State shared by every handler below; its flags mean "use the recommended value", and its
        /// custom_ fields hold the user's values.
        /// </summary>
        SimulationStartCondition _SimulationStartCondition { get; set; } = new SimulationStartCondition();
        public Dialog_SimulationOption(Page_Content_Receive parent, CONDITION_INFO CI)
        {
            InitializeComponent();
            _parent = parent;
            _CI = CI;

            // The grid is bound to this same list, so a row's indexUse is what the start click and
            // SaveControl later filter on.
            _SimulationStartCondition.지표목록 = MODEL_RESULT_INFO.Get지표목록();
            gridControl지표목록.DataSource = _SimulationStartCondition.지표목록;

            // The check box edit is written straight into the row object while it is changing, so
            // indexUse is already current even if the cell edit is never posted before the start
            // button is clicked.
            gridView지표목록.CellValueChanging += (s, e) =>
            {
                if (e.Column.FieldName == "indexUse")
                {
                    var sender = s as DevExpress.XtraGrid.Views.Grid.GridView;
                    var cellValue = (bool)e.Value;

                    var rowData = sender.GetRow(e.RowHandle) as INDEX_INFO;
                    rowData.indexUse = cellValue;
                }
            };
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad so the controls already hold the saved state when the Load
            // event is raised.
            LoadControl();

            base.OnLoad(e);
        }

        #region 저장 및 로드
        /// <summary>
        /// Three cases fall back to InitControl: no file (an empty one is created), an empty file,
        /// or any exception while parsing or applying the JSON. A missing flag key counts as true,
        /// meaning the recommended value is used.
        /// </summary>
        void LoadControl()
        {
            string sFile = Application.StartupPath + "/default_simulation.json";
            if (!File.Exists(sFile))
            {
                // Creates the file empty so the next load takes the empty-body branch until
                // SaveControl writes it.
                File.Create(sFile).Close();

                InitControl();
            }
            else
            {
                string sBody = File.ReadAllText(sFile);

                if (string.IsNullOrEmpty(sBody))
                {
                    InitControl();
                }
                else
                {
                    JObject JsonObj = null;
                    try
                    {
                        JsonObj = JObject.Parse(sBody);

                        _SimulationStartCondition.bUse_Recommend_SplitOffset = ((JsonObj["bUse_Recommend_SplitOffset"] == null) ? true : Convert.ToBoolean(JsonObj["bUse_Recommend_SplitOffset"].ToObject<bool>()));
                        _SimulationStartCondition.bUse_Recommend_PairSplitOffset = ((JsonObj["bUse_Recommend_PairSplitOffset"] == null) ? true : Convert.ToBoolean(JsonObj["bUse_Recommend_PairSplitOffset"].ToObject<bool>()));
                        _SimulationStartCondition.bUse_Recommend_SplitCount = ((JsonObj["bUse_Recommend_SplitCount"] == null) ? true : Convert.ToBoolean(JsonObj["bUse_Recommend_SplitCount"].ToObject<bool>()));

                        if (!_SimulationStartCondition.bUse_Recommend_SplitOffset)
                        {
                            // Setting Checked raises CheckedChanged, which also updates the flag
                            // and visibility; the lines below set the same state explicitly.
                            checkEdit분할가이격률.Checked = false;
                            // The saved value is read as a double and falls back to 1, the spin
                            // editor's minimum.
                            _SimulationStartCondition.custom_SplitOffset = (JsonObj["custom_SplitOffset"] == null) ? 1d : JsonObj["custom_SplitOffset"].ToObject<double>();
                            // Assigning EditValue raises ValueChanged, which writes the editor's
                            // value back into custom_SplitOffset.
                            numericUpDown분할가이격율.EditValue = _SimulationStartCondition.custom_SplitOffset;
                            numericUpDown분할가이격율.Visible = true;
                            labelControl분할가이격률.Visible = true;
                        }
                        else
                        {
                            checkEdit분할가이격률.Checked = true;
                            // While the recommended value is used, the saved custom value is
                            // ignored and reset to the editor minimum of 1.
                            _SimulationStartCondition.custom_SplitOffset = 1;
                            numericUpDown분할가이격율.EditValue = _SimulationStartCondition.custom_SplitOffset;
                            numericUpDown분할가이격율.Visible = false;
                            labelControl분할가이격률.Visible = false;
                        }

                        if (!_SimulationStartCondition.bUse_Recommend_PairSplitOffset)
                        {
                            checkEdit균등분할가이격률.Checked = false;
                            // Same scheme as the split offset: the saved double is used when the
                            // key is present, otherwise 1.
                            _SimulationStartCondition.custom_PairSplitOffset = (JsonObj["custom_PairSplitOffset"] == null) ? 1d : JsonObj["custom_PairSplitOffset"].ToObject<double>();
                            numericUpDown균등분할율.EditValue = _SimulationStartCondition.custom_PairSplitOffset;
                            numericUpDown균등분할율.Visible = true;
                            labelControl균등분할가이격률.Visible = true;
                        }
                        else
                        {
                            checkEdit균등분할가이격률.Checked = true;
                            _SimulationStartCondition.custom_PairSplitOffset = 1d;
                            numericUpDown균등분할율.EditValue = _SimulationStartCondition.custom_PairSplitOffset;
                            numericUpDown균등분할율.Visible = false;
                            labelControl균등분할가이격률.Visible = false;
                        }

                        if (!_SimulationStartCondition.bUse_Recommend_SplitCount)
                        {
                            checkEdit분할가개수.Checked = false;
                            // The slider stores ten times the count, so a saved 7 puts it at 70;
                            // its ValueChanged then runs trackBar_CircularBar_Refresh(7), which
                            // updates the circular bar and custom_SplitCount.
                            _SimulationStartCondition.custom_SplitCount = (JsonObj["custom_SplitCount"] == null) ? 5 : JsonObj["custom_SplitCount"].ToObject<int>();
                            trackBar분할수.EditValue = _SimulationStartCondition.custom_SplitCount * 10;
                            trackBar분할수.Visible = true;
                            circularProgressBar분할수.Visible = true;
                        }
                        else
                        {
                            checkEdit분할가개수.Checked = true;
                            _SimulationStartCondition.custom_SplitCount = 5;
                            // Pushes the default count of 5 into the slider (50) and the circular
                            // bar so that unchecking later starts from a consistent position.
                            trackBar_CircularBar_Refresh(_SimulationStartCondition.custom_SplitCount);
                            trackBar분할수.Visible = false;
                            circularProgressBar분할수.Visible = false;
                        }

                        // Names are stored joined by semicolons and matched exactly. Every row is
                        // overwritten, so a name that is not in the saved list, or a missing key,
                        // leaves that row unchecked.
                        string use_indexes = (JsonObj["use_indexes"] == null) ? "" : JsonObj["use_indexes"].ToObject<string>();
                        string[] use_indexeList = use_indexes.Split(';');
                        foreach (INDEX_INFO INFO in _SimulationStartCondition.지표목록)
                            INFO.indexUse = use_indexeList.Contains(INFO.indexName);
                    }
                    catch (Exception ex)
                    {
                        // InitControl resets only the three flags and the editor visibility;
                        // custom values and index selections already applied before the failure
                        // keep what they held.
                        InitControl();
                    }
                }
            }
        }
        /// <summary>
        /// Writes the same keys that LoadControl reads and replaces the whole file each time; it is
        /// called only after the start button's checks pass.
        /// </summary>
        void SaveControl()
        {
            string sFile = Application.StartupPath + "/default_simulation.json";
            if (!File.Exists(sFile))
                File.Create(sFile).Close();

            JObject jsonObj = new JObject();

            jsonObj["bUse_Recommend_SplitOffset"] = _SimulationStartCondition.bUse_Recommend_SplitOffset;
            jsonObj["bUse_Recommend_PairSplitOffset"] = _SimulationStartCondition.bUse_Recommend_PairSplitOffset;
            jsonObj["bUse_Recommend_SplitCount"] = _SimulationStartCondition.bUse_Recommend_SplitCount;

            jsonObj["custom_SplitOffset"] = _SimulationStartCondition.custom_SplitOffset;
            jsonObj["custom_PairSplitOffset"] = _SimulationStartCondition.custom_PairSplitOffset;
            jsonObj["custom_SplitCount"] = _SimulationStartCondition.custom_SplitCount;

            JArray jAr = new JArray();
            // Only checked indexes are saved, in list order, e.g. two checked rows A and B become
            // "A;B".
            string[] indexNames = _SimulationStartCondition.지표목록.Where(x => x.indexUse).Select(x => x.indexName).ToArray();
            string use_indexes = string.Join(";", indexNames);

            jsonObj["use_indexes"] = use_indexes;

            string sBody = jsonObj.ToString();
            File.WriteAllText(sFile, sBody);
        }
        /// <summary>
        /// Checking the boxes raises their CheckedChanged handlers, which set the same flags; the
        /// flags are also assigned directly below.
        /// </summary>
        void InitControl()
        {

            checkEdit분할가이격률.Checked = true;
            numericUpDown분할가이격율.Visible = false;
            labelControl분할가이격률.Visible = false;

            checkEdit균등분할가이격률.Checked = true;
            numericUpDown균등분할율.Visible = false;
            labelControl균등분할가이격률.Visible = false;

            checkEdit분할가개수.Checked = true;
            trackBar분할수.Visible = false;
            circularProgressBar분할수.Visible = false;


            _SimulationStartCondition.bUse_Recommend_SplitOffset = true;
            _SimulationStartCondition.bUse_Recommend_PairSplitOffset = true;
            _SimulationStartCondition.bUse_Recommend_SplitCount = true;
        }
        #endregion

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure with a message, leaving the
        /// dialog open and nothing saved. A custom value is checked only when its recommended flag
        /// is off.
        /// </summary>
        private void simpleButton시작_Click(object sender, EventArgs e)
        {
            INDEX_INFO[] indexInfos = _SimulationStartCondition.지표목록.Where(x => x.indexUse).ToArray();
            if (indexInfos.Length == 0)
            {
                CommonControlLibrary.Utils.MessageBoxShow("분할가 산출에 필요한 지표를 선택하십시오.");
                return;
            }

            if (!_SimulationStartCondition.bUse_Recommend_SplitOffset)
            {
                if (_SimulationStartCondition.custom_SplitOffset == 0)
                {
                    CommonControlLibrary.Utils.MessageBoxShow("분할가 이격률은 0이 될 수 없습니다.");
                    return;
                }
            }


            if (!_SimulationStartCondition.bUse_Recommend_PairSplitOffset)
            {
                if (_SimulationStartCondition.custom_PairSplitOffset == 0)
                {
                    CommonControlLibrary.Utils.MessageBoxShow("균등분할가 이격률은 0이 될 수 없습니다.");
                    return;
                }
            }

            if (!_SimulationStartCondition.bUse_Recommend_SplitCount)
            {
                // The slider range is 0 to 100, so a slider at 0 gives a count of 0, which is
                // rejected here.
                if (_SimulationStartCondition.custom_SplitCount == 0)
                {
                    CommonControlLibrary.Utils.MessageBoxShow("분할가 수가 0이 될 수 없습니다.");
                    return;
                }
            }

            SaveControl();
            bStart = true;
            // The caller's CONDITION_INFO receives the options only on this path; closing any
            // other way leaves it untouched.
            _CI._SimulationPartCondition = _SimulationStartCondition;
            Close();
        }

        private void trackBar시장강도_ValueChanged(object sender, EventArgs e)
        {
            // Integer division turns the slider position into a count from 0 to 10, e.g. 75
            // becomes 7.
            int value = (Convert.ToInt32((sender as TrackBarControl).EditValue) / 10);

            trackBar_CircularBar_Refresh(value);
        }

        /// <summary>
        /// Central place that keeps custom_SplitCount, the circular bar and the slider in agreement
        /// for a given count.
        /// </summary>
        void trackBar_CircularBar_Refresh(int splitCount)
        {
            _SimulationStartCondition.custom_SplitCount = splitCount;

            // Colour bands by count: 9 to 10, 7 to 8, 5 to 6, 3 to 4, and 0 to 2 each get their
            // own colour.
            if (splitCount > 8)
                circularProgressBar분할수.ForeColor = Color.FromArgb(252, 81, 133);
            else if (splitCount > 6)
                circularProgressBar분할수.ForeColor = Color.LightCoral;
            else if (splitCount > 4)
                circularProgressBar분할수.ForeColor = Color.DimGray;
            else if (splitCount > 2)
                circularProgressBar분할수.ForeColor = Color.DodgerBlue;
            else
                circularProgressBar분할수.ForeColor = Color.SkyBlue;

            circularProgressBar분할수.Text = $"{splitCount}분할\n분석";
            // The bar's value is the count times ten, so a count of 10 fills it at 100.
            circularProgressBar분할수.Value = splitCount * 10;

            // Snaps the slider to a multiple of ten, e.g. a drag to 75 is set to 70; any resulting
            // ValueChanged yields the same count of 7 again.
            trackBar분할수.Value = splitCount * 10;
        }

        private void numericUpDown균등분할율_ValueChanged(object sender, EventArgs e)
        {
            // Stores the spin editor's value as a double; the editor's range is 1 to 100.
            _SimulationStartCondition.custom_PairSplitOffset = Convert.ToDouble((sender as SpinEdit).EditValue);
        }

        private void numericUpDown분할가이격율_ValueChanged(object sender, EventArgs e)
        {
            _SimulationStartCondition.custom_SplitOffset = Convert.ToDouble((sender as SpinEdit).EditValue);
        }

        /// <summary>
        /// Checked means the recommended split offset is used, so the custom editor and its label
        /// are shown only while unchecked.
        /// </summary>
        private void checkEdit분할가이격률_CheckedChanged(object sender, EventArgs e)
        {
            _SimulationStartCondition.bUse_Recommend_SplitOffset = (sender as CheckEdit).Checked;

            if (_SimulationStartCondition.bUse_Recommend_SplitOffset)
            {
                numericUpDown분할가이격율.Visible = false;
                labelControl분할가이격률.Visible = false;
            }
            else
            {
                numericUpDown분할가이격율.Visible = true;
                labelControl분할가이격률.Visible = true;
            }
        }

        private void checkEdit균등분할가이격률_CheckedChanged(object sender, EventArgs e)
        {
            _SimulationStartCondition.bUse_Recommend_PairSplitOffset = (sender as CheckEdit).Checked;

            if (_SimulationStartCondition.bUse_Recommend_PairSplitOffset)
            {
                numericUpDown균등분할율.Visible = false;
                labelControl균등분할가이격률.Visible = false;
            }
            else
            {
                numericUpDown균등분할율.Visible = true;
                labelControl균등분할가이격률.Visible = true;
            }
        }

        /// <summary>
        /// When unchecked, the count is re-read from the slider's current position so that
        /// custom_SplitCount matches what is shown before the user touches it.
        /// </summary>
        private void checkEdit분할가개수_CheckedChanged(object sender, EventArgs e)
        {
            _SimulationStartCondition.bUse_Recommend_SplitCount = (sender as CheckEdit).Checked;

            if (_SimulationStartCondition.bUse_Recommend_SplitCount)
            {
                trackBar분할수.Visible = false;
                circularProgressBar분할수.Visible = false;
            }
            else
            {
                trackBar분할수.Visible = true;
                int value = (Convert.ToInt32(trackBar분할수.EditValue) / 10);
                trackBar_CircularBar_Refresh(value);
                circularProgressBar분할수.Visible = true;
            }

        }

        /// <summary>
        /// Escape without modifier keys closes the dialog without saving, and bStart stays false;
        /// other keys keep their default handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
