
/*
 * Computes zigzag pivots and layered trend lines over one bar series (dates, opens, highs, lows,
 * closes), and turns the resulting arrays into DevExpress chart series. StartCalculate marks a
 * zigzag of high and low pivots in ifPoints in one forward pass and joins them into ifLine.
 * StartCalculateIfTrendLines must run after it, because it copies ifPoints and then runs the
 * level-1, level-2, angle, level-3, level-4, band and view-line steps in a fixed order, each
 * reading arrays that earlier steps filled. Each per-bar array has one slot per bar, NaN in a slot
 * means no line or point at that bar, and lines are written by linear interpolation between two
 * bar indexes. meanCopyAbove and meanCopyBelow are pivot copies that several steps both read and
 * edit, so each step's result depends on what the earlier steps left in them.
 * MakeIfTrendLineSeries and MakeAddedIfPointsSeries pick a style from substrings of the series
 * name and add one point per date.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using renrirel.Structs;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CommonControlLibrary;
using DevExpress.XtraCharts;

namespace renrirel.Structs
{
    /// <summary>
    /// Holds one copied bar series plus every computed per-bar line as public arrays, so callers
    /// read any layer directly after the calculation methods have run. Nothing is computed lazily:
    /// reading an array before its step has run gives zeros, NaN or null, depending on how far the
    /// calculation got.
    /// </summary>
    public class InflectionPoint
    {
        /// <summary>
        /// Set by SetAnglePosition. It starts from the second most recent bar whose low is recorded
        /// in meanCopyBelow, then steps back over earlier recorded lows for as long as each one is
        /// lower than the last, so it ends on the bottom of that falling run. For example, recorded
        /// lows 95 at bar 60, 92 at bar 50, 90 at bar 41 and 93 at bar 30 give bar 41, since bar 60
        /// is the most recent and is skipped.
        /// </summary>
        public int originalAngleIndex;
        /// <summary>
        /// The low at originalAngleIndex, taken from the lower pivot copy at the same moment.
        /// </summary>
        public double originalAngleVal;
        /// <summary>
        /// Starts equal to originalAngleIndex. SetAnglePosition moves it forward to the first bar
        /// from which the projected angle line stays within a tick of every later low, or puts it
        /// on one of the last two bars through the last-candle test. When isValidAnglePoint is true
        /// it becomes limitIndex for level 4, the bands and the view lines.
        /// </summary>
        public int completedAngleIndex;
        public double completedAngleVal;
        /// <summary>
        /// Date of completedAngleIndex, refreshed each time SetAnglePosition moves that index.
        /// </summary>
        public DateTime angleDateTime;
        /// <summary>
        /// Holds one of three fixed text values set by SetAnglePosition: one written before the
        /// search, one when the projected line fits, and one when only the last-candle test passes.
        /// </summary>
        public string angleState;
        /// <summary>
        /// True after SetAnglePosition when either the projected angle line fit or the last-candle
        /// test passed. It decides whether later steps cut the pivots at completedAngleIndex or use
        /// the last pivot, and which pair of view lines is drawn.
        /// </summary>
        public bool isValidAnglePoint;
        /// <summary>
        /// Date of the bar where SetViewLine1 started its chained upper line; keeps its old value
        /// when no band touch was found.
        /// </summary>
        public DateTime viewLine1Time;
        /// <summary>
        /// Date of the anchor bar of the line that SetViewLine2 accepted.
        /// </summary>
        public DateTime viewLine2Time;

        /// <summary>
        /// Copies the five input arrays element by element, so later writes never reach the
        /// caller's arrays, and sizes every per-bar result array to closes.Length. The calculation
        /// indexes highs, lows, opens and datetimes with the same bar numbers as closes, so each
        /// must be at least as long as closes. meanCopyAbove4, meanCopyBelow4, meanCopyAbove41,
        /// meanCopyBelow41 and SpecialAnglelines are not created here; CalculatateTrendLine4,
        /// CalculatateTrendLine41Ex and SetAnglePosition create them.
        /// </summary>
        public InflectionPoint(DateTime[] datetimes, double[] closes, double[] highs, double[] lows, double[] opens)
        {
            this.datetimes = new DateTime[datetimes.Length];
            Array.Copy(datetimes, this.datetimes, datetimes.Length);
            this.closes = new double[closes.Length];
            Array.Copy(closes, this.closes, closes.Length);
            this.highs = new double[highs.Length];
            Array.Copy(highs, this.highs, highs.Length);
            this.lows = new double[lows.Length];
            Array.Copy(lows, this.lows, lows.Length);
            this.opens = new double[opens.Length];
            Array.Copy(opens, this.opens, opens.Length);

            // Result arrays start as zeros. StartCalculate fills them with NaN, which the drawing
            // and search code treats as no value, so it has to run before any step that tests for
            // NaN.
            this.ifPoints = new double[closes.Length];
            this.ifLine = new double[closes.Length];
            this.upPoints = new double[closes.Length];
            this.dnPoints = new double[closes.Length];

            this.meanPoints = new double[closes.Length];
            this.meanCopyAbove = new double[closes.Length];
            this.meanCopyBelow = new double[closes.Length];

            this.level01IfTrendLine = new double[closes.Length];
            this.level02IfTrendLine = new double[closes.Length];
            this.level03IfTrendLine = new double[closes.Length];
            this.level04IfTrendLine  = new double[closes.Length];

            this.levelStandAngleIfTrendLine1 = new double[closes.Length];
            this.levelStandAngleIfTrendLine2 = new double[closes.Length];
            this.levelStandAngleIfTrendLine3 = new double[closes.Length];
            this.levelStandAngleIfTrendLine4 = new double[closes.Length];
            this.levelInsteadStandAngleIfTrendLine = new double[closes.Length];

            this.level1BelowUpDashIfTrendLine = new double[closes.Length];
            this.level1BelowUpDotIfTrendLine = new double[closes.Length];
            this.level1BelowDnDashIfTrendLine = new double[closes.Length];
            this.level1BelowDnDotIfTrendLine = new double[closes.Length];

            this.level1AboveUpDashIfTrendLine = new double[closes.Length];
            this.level1AboveUpDotIfTrendLine = new double[closes.Length];
            this.level1AboveDnDashIfTrendLine = new double[closes.Length];
            this.level1AboveDnDotIfTrendLine = new double[closes.Length];

            this.level1UnionBelowUp = new double[closes.Length];
            this.level1UnionBelowDn = new double[closes.Length];
            this.level1UnionAboveUp = new double[closes.Length];
            this.level1UnionAboveDn = new double[closes.Length];
            this.level1UnionBelow = new double[closes.Length];
            this.level1UnionAbove = new double[closes.Length];

            this.level2IfTrendLine = new double[closes.Length];
            this.level2TopWardIfTrendLine = new double[closes.Length];
            this.level2BotWardIfTrendLine = new double[closes.Length];
            this.level3AboveIfTrendLine = new double[closes.Length];
            this.level3BelowIfTrendLine = new double[closes.Length];

            this.level40AboveIfTrendLine = new double[closes.Length];
            this.level40BelowIfTrendLine = new double[closes.Length];

            this.IfTrendLineAboveP_BIG = new double[closes.Length];
            this.IfTrendLineBelowP_BIG = new double[closes.Length];
            this.IfTrendLineAboveP_MID = new double[closes.Length];
            this.IfTrendLineBelowP_MID = new double[closes.Length];
            this.IfTrendLineAboveP_SMA = new double[closes.Length];
            this.IfTrendLineBelowP_SMA = new double[closes.Length];
        }

        public double lowLine { get; set; }
        public DateTime[] datetimes { get; set; }
        public double[] closes { get; set; }
        public double[] highs { get; set; }
        public double[] lows { get; set; }
        public double[] opens { get; set; }

        /// <summary>
        /// Pivot prices from CalculatePointEx at the bars where the zigzag turns, NaN elsewhere. At
        /// the end of StartCalculateIfTrendLines the property is pointed at meanPoints, so from
        /// then on it holds the pivot copy cut at the angle point.
        /// </summary>
        public double[] ifPoints { get; set; }
        /// <summary>
        /// Straight segments between consecutive pivots, filled by DrawLineByPoints.
        /// </summary>
        public double[] ifLine { get; set; }

        /// <summary>
        /// Only SetPointUP and SetPointDN write these. StartCalculate marks the first bar and the
        /// second-to-last bar in them, and those marks survive even though ifPoints is rewritten
        /// afterwards.
        /// </summary>
        public double[] upPoints { get; set; }
        public double[] dnPoints { get; set; }

        /// <summary>
        /// Working copy of ifPoints used by the trend steps. CheckLastPoint recreates it and, when
        /// the angle point is valid, blanks it from completedAngleIndex on.
        /// </summary>
        public double[] meanPoints { get; set; }
        /// <summary>
        /// Pivot copies for the upper side (checked against highs) and the lower side (checked
        /// against lows). Level1DrawTrendLine adds break points to them, CheckLastPoint blanks them
        /// after the angle point, and the level-2, angle and view-line steps read them, so their
        /// contents depend on how far the sequence has run.
        /// </summary>
        public double[] meanCopyAbove { get; set; }
        public double[] meanCopyBelow { get; set; }
        /// <summary>
        /// Copies of meanPoints made in CalculatateTrendLine4 and corrected by
        /// CalcutateTrendLine4Sub. CalculatateTrendLine41Ex reads them to choose each window's
        /// start bar.
        /// </summary>
        public double[] meanCopyAbove4 { get; set; }
        public double[] meanCopyBelow4 { get; set; }
        /// <summary>
        /// Per-call copies of the level-4 pivot copies, handed to CalculateTrendLine4SubExtraEx,
        /// which blanks each middle point it bridges over.
        /// </summary>
        public double[] meanCopyAbove41 { get; set; }
        public double[] meanCopyBelow41 { get; set; }

        /// <summary>
        /// level01 is written by SetViewLine1, level02 by SetViewLine2 and level03 by SetViewLine3.
        /// </summary>
        public double[] level01IfTrendLine { get; set; }
        public double[] level02IfTrendLine { get; set; }
        public double[] level03IfTrendLine { get; set; }
        public double[] level04IfTrendLine { get; set; }

        /// <summary>
        /// Lines from the completed angle point, one per SpecialAnglelines entry in list order,
        /// each changing by that entry's value per bar.
        /// </summary>
        public double[] levelStandAngleIfTrendLine1 { get; set; }
        public double[] levelStandAngleIfTrendLine2 { get; set; }
        public double[] levelStandAngleIfTrendLine3 { get; set; }
        public double[] levelStandAngleIfTrendLine4 { get; set; }
        /// <summary>
        /// Written by SetViewLine3 from the low at originalAngleIndex.
        /// </summary>
        public double[] levelInsteadStandAngleIfTrendLine { get; set; }

        /// <summary>
        /// Level-1 outputs of Level1DrawTrendLine. Above lines run through highs and Below lines
        /// through lows. Up or Dn follows whether the segment's start price is below its end price,
        /// and Dash or Dot follows the IF_CIRCLE4 check or the chained-line pass.
        /// </summary>
        public double[] level1BelowUpDashIfTrendLine { get; set; }
        public double[] level1BelowUpDotIfTrendLine { get; set; }
        public double[] level1BelowDnDashIfTrendLine { get; set; }
        public double[] level1BelowDnDotIfTrendLine { get; set; }
        public double[] level1AboveUpDashIfTrendLine { get; set; }
        public double[] level1AboveUpDotIfTrendLine { get; set; }
        public double[] level1AboveDnDashIfTrendLine { get; set; }
        public double[] level1AboveDnDotIfTrendLine { get; set; }

        /// <summary>
        /// Combinations built with CommonControlLibrary.Utils.UnionDoubleArray, first per side and
        /// direction and then per side. The per-direction ones feed CalculatateTrendLine2, and
        /// level1UnionAbove feeds SetViewLine1.
        /// </summary>
        public double[] level1UnionBelowUp { get; set; }
        public double[] level1UnionBelowDn { get; set; }
        public double[] level1UnionAboveUp { get; set; }
        public double[] level1UnionAboveDn { get; set; }
        public double[] level1UnionBelow { get; set; }
        public double[] level1UnionAbove { get; set; }

        /// <summary>
        /// Level-2 line from CalculatateTrendLine2. Legs drawn with trend 1 are also copied to
        /// TopWard and those with trend 2 to BotWard, and GetAngleLine measures slopes on those
        /// two.
        /// </summary>
        public double[] level2IfTrendLine { get; set; }
        public double[] level2TopWardIfTrendLine { get; set; }
        public double[] level2BotWardIfTrendLine { get; set; }
        /// <summary>
        /// Level-3 lines from CalculatateTrendLine3: Above joins consecutive level-2 peaks and
        /// Below joins consecutive level-2 troughs.
        /// </summary>
        public double[] level3AboveIfTrendLine { get; set; }
        public double[] level3BelowIfTrendLine { get; set; }
        
        /// <summary>
        /// Level-4 lines. They start as copies of the level-3 lines, and CalcutateTrendLine4Sub
        /// bends them through highs or lows that poke past them.
        /// </summary>
        public double[] level40AboveIfTrendLine { get; set; }
        public double[] level40BelowIfTrendLine { get; set; }

        /// <summary>
        /// Band lines from CalculatateTrendLine41Ex. Their windows start 20 or 60 (SMA), 120 (MID)
        /// and 240 (BIG) bars before limitIndex, and SamplingPeriodIfTrendLineEx then trims them.
        /// </summary>
        public double[] IfTrendLineAboveP_BIG { get; set; }
        public double[] IfTrendLineBelowP_BIG { get; set; }
        public double[] IfTrendLineAboveP_MID { get; set; }
        public double[] IfTrendLineBelowP_MID { get; set; }
        public double[] IfTrendLineAboveP_SMA { get; set; }
        public double[] IfTrendLineBelowP_SMA { get; set; }

        /// <summary>
        /// Pairs of bar span and per-bar price step from GetSpecialAngleLine, sorted by step from
        /// high to low; null until SetAnglePosition runs.
        /// </summary>
        public List<(int colors, double val)> SpecialAnglelines { get; private set; }

        /// <summary>
        /// Source of the random line colours given to series whose names contain D5, D10, D20, D60,
        /// D120 or D240.
        /// </summary>
        private Random _rnd = new Random();

        /// <summary>
        /// Number of rounds the most recent CalculatateTrendLine41Ex call stored before no line
        /// changed; reset to zero at the start of each call.
        /// </summary>
        public int cycleCount41 = 0;
        /// <summary>
        /// Finds the zigzag pivots for the whole series and draws ifLine through them. It needs at
        /// least two bars, because it reads index closes.Length - 2. Every result array is reset to
        /// NaN first, so a second call starts again from a clean state.
        /// </summary>
        public void StartCalculate()
        {
            // With offset 1 the distance test in CalculatePointEx passes for every bar, because
            // the previous pivot is at least one bar back. So any bar that does not extend the
            // current extreme turns the zigzag.
            double offset = 1;

            //점 관리용 배열 초기화                                   
            for (int ixx = 0; ixx < closes.Length; ixx++)
            {
                ifPoints[ixx] = double.NaN;
                ifLine[ixx] = double.NaN;
                upPoints[ixx] = double.NaN;
                dnPoints[ixx] = double.NaN;

                meanPoints[ixx] = double.NaN;
                meanCopyAbove[ixx] = double.NaN;
                meanCopyBelow[ixx] = double.NaN;

                level01IfTrendLine[ixx] = double.NaN;
                level02IfTrendLine[ixx] = double.NaN;
                level03IfTrendLine[ixx] = double.NaN;
                level04IfTrendLine[ixx] = double.NaN;

                levelStandAngleIfTrendLine1[ixx] = double.NaN;
                levelStandAngleIfTrendLine2[ixx] = double.NaN;
                levelStandAngleIfTrendLine3[ixx] = double.NaN;
                levelStandAngleIfTrendLine4[ixx] = double.NaN;
                levelInsteadStandAngleIfTrendLine[ixx] = double.NaN;

                level1BelowUpDashIfTrendLine[ixx] = double.NaN;
                level1BelowUpDotIfTrendLine[ixx] = double.NaN;
                level1BelowDnDashIfTrendLine[ixx] = double.NaN;
                level1BelowDnDotIfTrendLine[ixx] = double.NaN;
                level1AboveUpDashIfTrendLine[ixx] = double.NaN;
                level1AboveUpDotIfTrendLine[ixx] = double.NaN;
                level1AboveDnDashIfTrendLine[ixx] = double.NaN;
                level1AboveDnDotIfTrendLine[ixx] = double.NaN;

                level1UnionBelowUp[ixx] = double.NaN;
                level1UnionBelowDn[ixx] = double.NaN;
                level1UnionAboveUp[ixx] = double.NaN;
                level1UnionAboveDn[ixx] = double.NaN;
                level1UnionBelow[ixx] = double.NaN;
                level1UnionAbove[ixx] = double.NaN;

                level2IfTrendLine[ixx] = double.NaN;
                level2TopWardIfTrendLine[ixx] = double.NaN;
                level2BotWardIfTrendLine[ixx] = double.NaN;
                level3AboveIfTrendLine[ixx] = double.NaN;
                level3BelowIfTrendLine[ixx] = double.NaN;
                level40AboveIfTrendLine[ixx] = double.NaN;
                level40BelowIfTrendLine[ixx] = double.NaN;

                IfTrendLineAboveP_BIG[ixx] = double.NaN;
                IfTrendLineBelowP_BIG[ixx] = double.NaN;
                IfTrendLineAboveP_MID[ixx] = double.NaN;
                IfTrendLineBelowP_MID[ixx] = double.NaN;
                IfTrendLineAboveP_SMA[ixx] = double.NaN;
                IfTrendLineBelowP_SMA[ixx] = double.NaN;
            }

            int endIndex;
            int startIndex;
            double endValue;
            double startValue;

            // Compares the first close with the close of the second-to-last bar; the last bar is
            // left out. A rise makes bar 0 a low pivot and that bar a high pivot, and a fall gives
            // the reverse. CalculatePointEx then rewrites every ifPoints slot, so these two marks
            // remain only in upPoints and dnPoints.
            if (closes[0] < closes[closes.Length - 2])
            {
                startIndex = 0;
                startValue = lows[0];
                SetPointDN(startIndex, startValue);
                endIndex = closes.Length - 2;
                endValue = highs[closes.Length - 2];
                SetPointUP(endIndex, endValue);
            }
            else
            {
                startIndex = 0;
                startValue = highs[0];
                SetPointUP(startIndex, startValue);
                endIndex = closes.Length - 2;
                endValue = lows[closes.Length - 2];
                SetPointDN(endIndex, endValue);
            }

            // Fills ifPoints; DrawLineByPoints then joins them into ifLine.
            CalculatePointEx(offset);
            DrawLineByPoints(ifPoints, ifLine);         
        }

        /// <summary>
        /// Runs every trend layer over the pivots from StartCalculate, which must be called first.
        /// The order matters. Level 1 adds break points to meanCopyAbove and meanCopyBelow, and
        /// level 2 is built from level 1. SetAnglePosition reads level 2. CheckLastPoint rebuilds
        /// levels 1 and 2 cut at the angle point, and level 3 follows that level 2. Level 4 and the
        /// bands use the limit bar chosen from the angle result, and the view lines read the bands.
        /// </summary>
        internal void StartCalculateIfTrendLines()
        {
            //위에 값을 기준으로 밑에 값을 찾아 추세선을 그림
            meanPoints = new double[closes.Length];
            // meanPoints gets a fresh copy of the pivots, so the trend steps can blank slots
            // without touching ifPoints.
            Array.Copy(ifPoints, meanPoints, ifPoints.Length);

            // The first level-1 pass runs up to the last bar; later steps switch to the angle bar
            // or the last pivot.
            int limitIndex = closes.Length - 1;
            // Most recent bar holding a pivot, or -1 when there is none. It becomes the limit when
            // no valid angle point is found.
            int lastPointIndex = -1;
            //Level 1_기본 추세선
            for (int ix = closes.Length - 1; ix >= 0; ix--)
            {
                double v = meanPoints[ix];

                if (!double.IsNaN(v)) { lastPointIndex = ix; break; }
            }

            // Both side copies start identical to the pivots; the level-1 pass then adds different
            // break points to each.
            Array.Copy(meanPoints, meanCopyAbove, closes.Length);
            Array.Copy(meanPoints, meanCopyBelow, closes.Length);
            
            // Levels 1 and 2 over the full range give SetAnglePosition the level-2 legs it
            // measures. CheckLastPoint then redraws both up to the chosen angle bar, and level 3
            // is built from that redrawn level 2.
            CalculatateTrendLine1(limitIndex);
            CalculatateTrendLine2();
            SetAnglePosition();
            CheckLastPoint();
            CalculatateTrendLine3();

            // The limit for level 4, the bands and the view lines: the completed angle bar when it
            // is valid, otherwise the last pivot.
            if (isValidAnglePoint) limitIndex = completedAngleIndex; else { limitIndex = lastPointIndex; }

            CalculatateTrendLine4(limitIndex);
            //Level 4  sub
            int period1 = closes.Length - limitIndex + 20; if (period1 > closes.Length) period1 = closes.Length;
            // Together with period1, each window length counts the bars from limitIndex to the end
            // plus a lead of 20, 60, 120 or 240 bars, capped at the series length so the window
            // cannot start before bar 0. For 500 bars and limitIndex 450, period1 is 500 - 450 +
            // 20 = 70, so that window starts at bar 430.
            int period2 = closes.Length - limitIndex + 60; if (period2 > closes.Length) period2 = closes.Length;
            int period3 = closes.Length - limitIndex + 120; if (period3 > closes.Length) period3 = closes.Length;
            int period4 = closes.Length - limitIndex + 240; if (period4 > closes.Length) period4 = closes.Length;

            // Separate scratch targets for the two SMA attempts; a successful result is swapped in
            // by reference, so the band property then refers to that scratch array.
            double[] tempAbove = new double[closes.Length];
            double[] tempBelow = new double[closes.Length];
            double[] tempAbove2 = new double[closes.Length];
            double[] tempBelow2 = new double[closes.Length];

            for (int ix = 0; ix < closes.Length; ix++)
            {
                tempAbove[ix] = double.NaN;
                tempBelow[ix] = double.NaN;
                tempAbove2[ix] = double.NaN;
                tempBelow2[ix] = double.NaN;
            }

            // The SMA band uses the 20-bar lead when at least one round changes a line there,
            // otherwise the 60-bar lead. If neither changes anything, the SMA arrays keep the NaN
            // values StartCalculate gave them.
            if (CalculatateTrendLine41Ex(period1, tempAbove, tempBelow, limitIndex))
            {
               IfTrendLineAboveP_SMA = tempAbove;
               IfTrendLineBelowP_SMA = tempBelow;
            }
            else
            {
                if (CalculatateTrendLine41Ex(period2, tempAbove2, tempBelow2, limitIndex))
                {
                    IfTrendLineAboveP_SMA = tempAbove2;
                    IfTrendLineBelowP_SMA = tempBelow2;
                }
            }
            // MID and BIG have no fallback. They are written in place and stay NaN when no round
            // changes a line.
            CalculatateTrendLine41Ex(period3, IfTrendLineAboveP_MID, IfTrendLineBelowP_MID, limitIndex);
            CalculatateTrendLine41Ex(period4, IfTrendLineAboveP_BIG, IfTrendLineBelowP_BIG, limitIndex);

            // Trims each band to its widest span between touches, then lengthens the shorter side
            // of each pair.
            SamplingPeriodIfTrendLineEx(limitIndex);

            // Without a valid angle point, both view lines start at the latest bar whose upper
            // pivot copy equals that bar's high, or at the last pivot when none does. The second
            // line may then reach the second-to-last bar.
            if (!isValidAnglePoint)
            {
                int cc = lastPointIndex;
                for (int ii = closes.Length - 1; ii >= 0 ; ii--)
                {
                    double val = meanCopyAbove[ii];

                    if (double.IsNaN(val))
                        continue;

                    if (val == highs[ii])
                    {
                        cc = ii; break;
                    }
                }
                SetViewLine1(cc);
                SetViewLine2(cc, closes.Length - 2);
            }
            else
            {
                // With a valid angle point, CheckLastPoint blanked the upper copy from
                // completedAngleIndex on and level 1 wrote only up to the bar before it, so the
                // latest value found here lies before the angle bar. SetViewLine2 anchors there
                // and must stay under the highs up to the angle bar.
                int cc = -1;
                for (int ii = closes.Length - 1; ii >= 0; ii--)
                {
                    double val = meanCopyAbove[ii];

                    if (!double.IsNaN(val))
                    {
                        cc = ii; break;
                    }
                }
                SetViewLine1(limitIndex);//좌간선
                SetViewLine2(cc, limitIndex);// 조정선
            }

            // Reads the MID lower band, so it has to run after the bands are built.
            SetViewLine3(limitIndex);

            // ifPoints now refers to the same array as meanPoints, so the pivots reported
            // afterwards are the copy cut at the angle point, and a later write through either
            // property shows in both.
            ifPoints = meanPoints;
        }       

        /// <summary>
        /// Draws two lines anchored on the low at originalAngleIndex.
        /// levelInsteadStandAngleIfTrendLine passes through a later low and runs to the end of the
        /// series. level03IfTrendLine, drawn only with a valid angle point, passes through a low
        /// found by walking back from angleIndex and also runs to the end.
        /// </summary>
        private void SetViewLine3(int angleIndex)
        {
            //최하점 고점에 따른 하락선 그리기
            int pntAngleIndex = -1;
            int pntFromIndex = -1;
            double pntFromValue = double.NaN;
            double pntToValue = double.NaN;

            //Level_InsteadStandAngleIfTrendLine  : [임기준각] ++++++++++
            if (isValidAnglePoint && originalAngleIndex != completedAngleIndex)
            {
                pntAngleIndex = originalAngleIndex;
                pntFromValue = lows[pntAngleIndex];
                pntFromIndex = completedAngleIndex;
                pntToValue = lows[pntFromIndex];
                DrawLineIFPointContinuously(levelInsteadStandAngleIfTrendLine, pntAngleIndex, pntFromValue, pntFromIndex, pntToValue);
            }
            else
            {
                pntAngleIndex = originalAngleIndex;
                pntFromValue = lows[pntAngleIndex];
                // Otherwise each later bar's low is tried in turn as the second point, and the
                // first one whose extended line stays at or below every low after it, up to the
                // second-to-last bar, is kept. With the anchor low 100 at bar 10 and lows 101 at
                // bar 11 and 101.5 at bar 12, bar 11 gives a step of 1 and a line value of 102 at
                // bar 12. That is above 101.5, so bar 11 is rejected and bar 12 is tried next.
                for (int pnt = pntAngleIndex + 1; pnt < closes.Length - 1; pnt++)
                {
                    pntToValue = lows[pnt];

                    // A new zeroed array per try keeps a rejected line out of the result.
                    double[] temp = new double[closes.Length];
                    bool isOver = false;

                    DrawLineIFPointContinuously(temp, pntAngleIndex, pntFromValue, pnt, pntToValue);

                    for (int ii = pnt + 1; ii < closes.Length - 1; ii++)
                    {
                        double tempVal = temp[ii];
                        double pntVal = lows[ii];

                        if (tempVal > pntVal)
                        {
                            isOver = true;
                            break;
                        }
                    }

                    if (!isOver)
                    {
                        DrawLineIFPointContinuously(levelInsteadStandAngleIfTrendLine, pntAngleIndex, pntFromValue, pnt, pntToValue);
                        break;
                    }
                }
            }

            if(isValidAnglePoint)
            {
                //Level_InsteadStandAngleIfTrendLine : level03IfTrendLine.[임안스 최상] ++++++++++ 
                int MidBelowPeriod = -1;
                // MidBelowPeriod is the first bar where the MID lower band equals the lower pivot
                // copy. It bounds how far back the search below may look, and bar 0 is used when
                // no such bar exists.
                for (int ii = 0; ii < closes.Length; ii++)
                {
                    double tempVal = IfTrendLineBelowP_MID[ii];
                    double tempVal2 = meanCopyBelow[ii];

                    if (double.IsNaN(tempVal))
                        continue;

                    if (!double.IsNaN(tempVal2) && tempVal2 == tempVal)
                    {
                        MidBelowPeriod = ii;
                        break;
                    }
                }

                if (MidBelowPeriod == -1)
                    MidBelowPeriod = 0;

                pntAngleIndex = originalAngleIndex;
                pntFromValue = lows[pntAngleIndex];

                // Walks back from angleIndex. Each candidate low is joined to the anchor low by a
                // line extended back to bar 0, and the first candidate whose line stays at or
                // below every low from the bar before it down to MidBelowPeriod is used.
                for (int ii = angleIndex; ii >= MidBelowPeriod; ii--)
                {
                    double pntVal = lows[ii];

                    double[] temp = new double[closes.Length];
                    bool isOver = false;

                    // With the anchor low 10 at bar 20 and a candidate low 8 at bar 15, the step
                    // is (8 - 10) / (15 - 20) = 0.4. The line reads 9.6 at bar 19 and 8 at bar 15,
                    // and keeps falling by 0.4 per bar toward bar 0.
                    DrawLineIFPointReverseContinuously(temp, pntAngleIndex, pntFromValue, ii, pntVal);

                    for (int ij = ii - 1; ij >= MidBelowPeriod; ij--)
                    {
                        double tempVal = temp[ij];
                        double pntVal2 = lows[ij];

                        if (tempVal > pntVal2)
                        {
                            isOver = true;
                            break;
                        }
                    }

                    if (!isOver)
                    {
                        // Writes the segment from the candidate bar to the anchor bar, and nothing
                        // when the candidate lies after the anchor. The next call overwrites from
                        // the anchor to the end with the same step, so level03 ends up as one
                        // straight line through both points.
                        DrawLineIFPoint(level03IfTrendLine, ii, pntVal, pntAngleIndex, pntFromValue); //이전 Level03고점 : 이전 트렌드의 각도 기준점
                        DrawLineIFPointContinuously(level03IfTrendLine, pntAngleIndex, pntFromValue, ii, pntVal);// level03저점 : 현재 트렌드와 같은의 각도 기준점
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the latest bar before angleIdx whose high equals the SMA, MID or BIG upper band
        /// value at that bar. From there it chains an upper line with CalculatateTrendLineLoop over
        /// level1UnionAbove into level01IfTrendLine, then extends that line's final slope to the
        /// end of the series. Nothing is drawn when no bar before angleIdx touches a band.
        /// </summary>
        private void SetViewLine1(int angleIdx)
        {
            int startIndex = -1;
            for (int ix = closes.Length - 1; ix >= 0; ix--)
            {
                double p60 = IfTrendLineAboveP_SMA[ix];
                double p120 = IfTrendLineAboveP_MID[ix];
                double p240 = IfTrendLineAboveP_BIG[ix];

                if (startIndex == -1)
                {
                    // A touch is exact equality, which holds where a band was drawn through that
                    // bar's high; NaN band slots never match.
                    if (highs[ix] == p60)
                        if (ix < angleIdx) { startIndex = ix; break; }
                    if (highs[ix] == p120)
                        if (ix < angleIdx) { startIndex = ix; break; }
                    if (highs[ix] == p240)
                        if (ix < angleIdx) { startIndex = ix; break; }
                }
            }

            if (startIndex != -1)
            {
                // period is the bar count from startIndex to the end, so closes.Length - period
                // below gives startIndex back for the date.
                int period = closes.Length - startIndex;

                // CalculatateTrendLineLoop works on its own copy of meanCopyAbove, so the points
                // it bridges over stay in the shared copy.
                CalculatateTrendLineLoop(1, period, level1UnionAbove, meanCopyAbove, level01IfTrendLine, angleIdx);

                viewLine1Time = datetimes[closes.Length - period];

                // Takes the last drawn bar and the bar before it and continues their slope to the
                // end of the array. For 104 at bar 79 and 105 at bar 80, bar 81 gets 106 and each
                // later bar one more.
                for (int ii = level01IfTrendLine.Length - 1; ii >= 0; ii--)
                {
                    double line01Val = level01IfTrendLine[ii];

                    if (double.IsNaN(line01Val))
                        continue;

                    double line01PrevVal = level01IfTrendLine[ii - 1];
                    double diff = line01Val - line01PrevVal;

                    DrawLineIFPointContinuously(level01IfTrendLine, ii, line01Val, ii + 1, line01Val + diff);
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds meanPoints from ifPoints and redraws levels 1 and 2 so they stop at the angle
        /// bar. With a valid angle point, the pivot copy and both side copies are blanked from
        /// completedAngleIndex on, and level 1 runs to the bar before it. Otherwise level 1 runs to
        /// the last pivot. meanCopyAbove and meanCopyBelow are not recopied here, so break points
        /// from the first level-1 pass remain in them.
        /// </summary>
        private void CheckLastPoint()
        {
            meanPoints = new double[closes.Length];
            Array.Copy(ifPoints, meanPoints, ifPoints.Length);

            if (isValidAnglePoint)
            {
                for (int ii = completedAngleIndex; ii < meanPoints.Length; ii++)
                {
                    meanPoints[ii] = double.NaN;
                    meanCopyAbove[ii] = double.NaN;
                    meanCopyBelow[ii] = double.NaN;
                }
                CalculatateTrendLine1(completedAngleIndex - 1);
            }
            else
            {
                int lastIndex = -1;
                for (int ix = closes.Length - 1; ix >= 0; ix--)
                {
                    double val = meanPoints[ix];

                    if (!double.IsNaN(val)) { lastIndex = ix; break; }
                }
                // With no pivot at all, level 1 keeps the arrays from the first pass, and level 2
                // is rebuilt from those.
                if (lastIndex >= 0)
                    CalculatateTrendLine1(lastIndex);
            }
            CalculatateTrendLine2();
        }

        /// <summary>
        /// Lengthens the side of a band pair that has fewer drawn bars. It takes that side's first
        /// drawn bar, uses the step to the next bar, and writes diffCount values leftward starting
        /// at that bar; the first write is the bar's own value. With 5 drawn bars on one side and 8
        /// on the other, and the shorter side starting at bar 10 with 100 then 101, diffCount is 3
        /// and bars 10, 9 and 8 get 100, 99 and 98. Equal counts leave both sides unchanged.
        /// </summary>
        private void PairSamplingLine(double[] src1, double[] src2)
        {
            double[] tempSrc1 = src1.Where(x => !double.IsNaN(x)).ToArray();
            double[] tempSrc2 = src2.Where(x => !double.IsNaN(x)).ToArray();
            if(tempSrc1.Length != tempSrc2.Length)
            {
                double[] targetSrc = tempSrc1.Length < tempSrc2.Length ? src1 : src2;
                int diffCount = Math.Abs(tempSrc1.Length - tempSrc2.Length);
                for (int ii = 0; ii < targetSrc.Length; ii ++)
                {
                    double val = targetSrc[ii];
                    if (double.IsNaN(val))
                        continue;
                    // When the first drawn bar is the last slot there is no next value to take a
                    // step from, so nothing is written. The break ends the scan after the first
                    // drawn bar either way.
                    if(ii < targetSrc.Length - 1)
                    {
                        double nextVal = targetSrc[ii + 1];
                        double diffVal = nextVal - val;
                        for(int jj = ii, jk = 0; jk < diffCount && jj >= 0; jk++)
                        {
                            double newVal = val - (jk * diffVal);
                            // The write index moves left from the first drawn bar, and stops at
                            // index 0 when the line starts closer to it than diffCount.
                            targetSrc[jj--] = newVal;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Trims the upper band of each pair against highs and the lower band against lows, up to
        /// limitPoint. Only after that are the pairs evened out, so the lengthening works on the
        /// trimmed lines.
        /// </summary>
        private void SamplingPeriodIfTrendLineEx(int limitPoint)
        {
            SamplingPeriodIfTrendLineSubEx(IfTrendLineAboveP_SMA, 1, limitPoint);
            SamplingPeriodIfTrendLineSubEx(IfTrendLineBelowP_SMA, 2, limitPoint);

            SamplingPeriodIfTrendLineSubEx(IfTrendLineAboveP_MID, 1, limitPoint);
            SamplingPeriodIfTrendLineSubEx(IfTrendLineBelowP_MID, 2, limitPoint);

            SamplingPeriodIfTrendLineSubEx(IfTrendLineAboveP_BIG, 1, limitPoint);
            SamplingPeriodIfTrendLineSubEx(IfTrendLineBelowP_BIG, 2, limitPoint);

            PairSamplingLine(IfTrendLineAboveP_SMA, IfTrendLineBelowP_SMA);
            PairSamplingLine(IfTrendLineAboveP_MID, IfTrendLineBelowP_MID);
            PairSamplingLine(IfTrendLineAboveP_BIG, IfTrendLineBelowP_BIG);
        }
        /// <summary>
        /// Replaces a band with one straight line through its widest gap between touches. Touches
        /// are bars up to limitPoint where the band equals the bar's high (pos 1) or low (pos 2),
        /// and each two consecutive touches form a span. From the widest span's first touch, end
        /// bars are tried from the span's second touch up to limitPoint. The first line that no
        /// high rises above (or no low falls below), from the bar after the start to limitPoint,
        /// replaces the whole band. If no span or no line qualifies, the band stays as it was.
        /// </summary>
        private void SamplingPeriodIfTrendLineSubEx(double[] source, int pos, int limitPoint)
        {
            (int maxPeri, int sPrd, double sHigh, int lPrd, double sLow) standard = (-1, -1, double.NaN, -1, double.NaN);
            List<(int maxPeri, int sPrd, double sHigh, int lPrd, double sLow)> standards = new List<(int maxPeri, int sPrd, double sHigh, int lPrd, double sLow)>();
            int sIndex = -1;
            int lIndex = -1;
            double sValue = double.NaN;
            double lValue = double.NaN;
            
            for (int ij = 0; ij <= limitPoint; ij++)
            {
                double val = source[ij];
                if (double.IsNaN(val))
                    continue;

                if (pos == 1 && highs[ij] != val)
                    continue;
                if (pos == 2 && lows[ij] != val)
                    continue;

                if (sIndex == -1)
                {
                    sIndex = ij;
                    sValue = val;
                    continue;
                }

                // For touches at bars 5, 9, 20 and 22, the spans are 5 to 9 (5 bars), 9 to 20 (12
                // bars) and 20 to 22 (3 bars), so the span from 9 to 20 is chosen below.
                if (lIndex == -1)
                {
                    lIndex = ij;
                    lValue = val;
                    int colors = lIndex - sIndex + 1;

                    // colors is at least 2 here, because the second touch is always later than the
                    // first.
                    if (colors > 0)
                    {
                        standard = (colors, sIndex, sValue, lIndex, lValue);
                        standards.Add(standard);
                    }

                    // The second touch becomes the first of the next span, so neighbouring spans
                    // share an end.
                    sIndex = lIndex;
                    sValue = lValue;
                    lIndex = -1;
                    lValue = double.NaN;
                    continue;
                }
            }

            if (standards.Count > 0)
            {
                // OrderByDescending is a stable sort, so among spans of equal width the earliest
                // one is taken.
                standard = standards.OrderByDescending(x => x.maxPeri).FirstOrDefault();

                // Despite their names, the tuple fields sHigh and sLow hold the start and end
                // prices for either side.
                int startIndex = standard.sPrd;
                double startValue = standard.sHigh;
                int endIndex = standard.lPrd;
                double endValue = standard.sLow;

                // The end price is read afresh from the bar's high or low on every try, so the
                // stored span end price is not used for the line.
                for (int toIndex = endIndex; toIndex <= limitPoint; toIndex++)
                {
                    endValue = pos == 1 ? highs[toIndex] : lows[toIndex];

                    double[] temp = new double[closes.Length];
                    DrawLineIFPointContinuously(temp, startIndex, startValue, toIndex, endValue);
                    bool isCrossed = false;
                    int crossIndex = -1;
                    double crossValue = double.NaN;

                    for (int checkIndex = startIndex + 1; checkIndex <= limitPoint; checkIndex++)
                    {
                        double lineVal = temp[checkIndex];
                        double priceVal = pos == 1 ? highs[checkIndex] : lows[checkIndex];

                        if (pos == 1 && lineVal < priceVal || pos == 2 && lineVal > priceVal)
                        {
                            isCrossed = true;
                            crossIndex = checkIndex;
                            crossValue = priceVal;
                            break;
                        }
                    }

                    if (!isCrossed)
                    {
                        // The band is cleared before the accepted line is drawn, so nothing of the
                        // old band remains, and the new line runs from the start bar to the end of
                        // the array.
                        for (int iin = 0; iin < source.Length; iin++)
                            source[iin] = double.NaN;

                        DrawLineIFPointContinuously(source, startIndex, startValue, toIndex, endValue);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one upper and one lower band for a window of period bars ending at the last bar.
        /// Each side's window start moves to the nearest bar where the level-4 pivot copy, the
        /// bar's high or low and the level-4 line agree, and the level-4 line from there on is then
        /// bridged repeatedly by CalculateTrendLine4SubExtraEx. The last changed result goes into
        /// destAbove and destBelow. When the first round changes neither side, the method returns
        /// false and leaves both destinations untouched. CalculatateTrendLine4 must have run first,
        /// since it creates meanCopyAbove4 and meanCopyBelow4.
        /// </summary>
        private bool CalculatateTrendLine41Ex(int period, double[] destAbove, double[] destBelow, int limitPoint)
        {
            double[] level40AboveIfTrendLineSub = new double[closes.Length];
            double[] level40BelowIfTrendLineSub = new double[closes.Length];
            for (int ij = 0; ij < closes.Length; ij++)
            {
                level40AboveIfTrendLineSub[ij] = double.NaN;
                level40BelowIfTrendLineSub[ij] = double.NaN;
            }

            // Both sides start from the same window start and length and are adjusted separately
            // below.
            int startIndex = closes.Length - period;
            int startIndexSub = closes.Length - period;
            int periodLength = closes.Length - startIndex;
            int periodLengthSub = closes.Length - startIndexSub;

            double ifStandValUp = meanCopyAbove4[startIndex];
            double ifStandValDn = meanCopyBelow4[startIndexSub];

            // A window start that already is an agreed upper point is kept; otherwise the searches
            // below look for the nearest one.
            if ((!double.IsNaN(ifStandValUp) && highs[startIndex] == ifStandValUp &&
                level40AboveIfTrendLine[startIndex] == ifStandValUp))
            {
            }
            else
            {
                // leftDiffCount counts the steps of the forward search and rightDiffCount those of
                // the backward search. The shorter search wins, and a tie goes to the backward
                // match. For a window start of 100 with a forward match at 103 (3 steps) and a
                // backward match at 98 (2 steps), bar 98 is used. With no match on either side,
                // the window start stays where it was.
                int leftDiffCount = 0;
                int rightDiffCount = 0;
                int leftIndex = -1;
                int rightIndex = -1;
                for (int i = closes.Length - period + 1; i < closes.Length; i++)
                {
                    if (leftIndex == -1)
                        leftDiffCount++;
                    double val = meanCopyAbove4[i];

                    if (!double.IsNaN(val) && highs[i] == val && level40AboveIfTrendLine[i] == val)
                    {
                        if (leftIndex == -1) leftIndex = i;
                        break;
                    }
                }

                for (int i = closes.Length - period - 1; i >= 0; i--)
                {
                    if (rightIndex == -1)
                        rightDiffCount++;

                    double val = meanCopyAbove4[i];

                    if (!double.IsNaN(val) && highs[i] == val && level40AboveIfTrendLine[i] == val)
                    {
                        if (rightIndex == -1) rightIndex = i;
                        break;
                    }
                }

                if (leftIndex != -1 && rightIndex != -1)
                    startIndex = (leftDiffCount < rightDiffCount ? leftIndex : rightIndex);
                else if (leftIndex != -1)
                    startIndex = leftIndex;
                else if (rightIndex != -1)
                    startIndex = rightIndex;
                periodLength = closes.Length - startIndex;
            }

            if ((!double.IsNaN(ifStandValDn) && lows[startIndexSub] == ifStandValDn &&
                level40BelowIfTrendLine[startIndexSub] == ifStandValDn))
            {
            }
            else
            {
                // Same nearest-bar search for the lower side, matching lows, the lower level-4
                // pivot copy and the lower level-4 line.
                int leftDiffCount = 0;
                int rightDiffCount = 0;
                int leftIndex = -1;
                int rightIndex = -1;
                for (int i = closes.Length - period + 1; i < closes.Length; i++)
                {
                    if (leftIndex == -1)
                        leftDiffCount++;
                    double val = meanCopyBelow4[i];

                    if (!double.IsNaN(val) && lows[i] == val && level40BelowIfTrendLine[i] == val)
                    {
                        if (leftIndex == -1) leftIndex = i;
                        break;
                    }
                }

                for (int i = closes.Length - period - 1; i >= 0; i--)
                {
                    if (rightIndex == -1)
                        rightDiffCount++;

                    double val = meanCopyBelow4[i];

                    if (!double.IsNaN(val) && lows[i] == val && level40BelowIfTrendLine[i] == val)
                    {
                        if (rightIndex == -1) rightIndex = i;
                        break;
                    }
                }

                if (leftIndex != -1 && rightIndex != -1)
                    startIndexSub = (leftDiffCount < rightDiffCount ? leftIndex : rightIndex);
                else if (leftIndex != -1)
                    startIndexSub = leftIndex;
                else if (rightIndex != -1)
                    startIndexSub = rightIndex;
                periodLengthSub = closes.Length - startIndexSub;
            }

            // Only the level-4 line from the chosen start onward is carried into the working copy;
            // earlier bars stay NaN. The bridging also starts scanning at that bar, because
            // periodLength is measured from it.
            if (startIndex != -1)
                Array.Copy(level40AboveIfTrendLine, startIndex, level40AboveIfTrendLineSub, startIndex, periodLength);
            if (startIndexSub != -1)
                Array.Copy(level40BelowIfTrendLine, startIndexSub, level40BelowIfTrendLineSub, startIndexSub, periodLengthSub);

            // Fresh copies of the level-4 pivot copies for each call, so points blanked during
            // these rounds do not carry over into the next window.
            meanCopyAbove41 = new double[closes.Length];
            meanCopyBelow41 = new double[closes.Length];
            Array.Copy(meanCopyAbove4, meanCopyAbove41, closes.Length);
            Array.Copy(meanCopyBelow4, meanCopyBelow41, closes.Length);

            List<double[]> tempsAbove = new List<double[]>();
            List<double[]> tempsBelow = new List<double[]>();

            cycleCount41 = 0;
            // Each round restarts from the previous round's result. The loop ends after the first
            // round in which neither side bridged anything, or after 100 rounds. Only rounds that
            // changed at least one side are stored, so the result is the last changed pair of
            // lines.
            for (; cycleCount41 < 100; cycleCount41++)
            {
                double[] tempAbove = new double[closes.Length];
                double[] tempBelow = new double[closes.Length];
                for (int i = 0; i < closes.Length; i++)
                {
                    tempAbove[i] = double.NaN;
                    tempBelow[i] = double.NaN;
                }

                Array.Copy(level40AboveIfTrendLineSub, tempAbove, closes.Length);
                Array.Copy(level40BelowIfTrendLineSub, tempBelow, closes.Length);

                bool isB = CalculateTrendLine4SubExtraEx(periodLength, tempAbove, 1, meanCopyAbove41, limitPoint);
                bool isC = CalculateTrendLine4SubExtraEx(periodLengthSub, tempBelow, 2, meanCopyBelow41, limitPoint);

                if (!isB && !isC)
                {
                    break;
                }

                tempsAbove.Add(tempAbove);
                tempsBelow.Add(tempBelow);

                level40AboveIfTrendLineSub = tempAbove;
                level40BelowIfTrendLineSub = tempBelow;
            }

            if (tempsAbove.Count > 0)
            {
                double[] temp = tempsAbove.Last();
                Array.Copy(temp, destAbove, temp.Length);
            }
            if (tempsBelow.Count > 0)
            {
                double[] temp = tempsBelow.Last();
                Array.Copy(temp, destBelow, temp.Length);
            }

            // cycleCount41 equals the number of stored rounds, or 100 when the cap is reached, so
            // zero means no side changed.
            if (cycleCount41 == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Chains an upper line from the last period bars of srcAbove by running
        /// CalculatateTrendLineLoopSub up to 100 times, each round starting from the previous
        /// round's array. Only pos 1 is handled; any other value draws nothing and returns false.
        /// Unlike CalculatateTrendLine41Ex, it also stores the round that reports no success, so
        /// dstAbove1 receives that final array. Returns false when the first round reports no
        /// success.
        /// </summary>
        private bool CalculatateTrendLineLoop(int pos, int period, double[] srcAbove, double[] meanAbove, double[] dstAbove1, int limitPoint)
        {
            int cycleCount = 0;

            if (pos == 1)
            {
                double[] level01AboveIfTrendLineSub = new double[closes.Length];
                for (int ix = 0; ix < closes.Length; ix++) level01AboveIfTrendLineSub[ix] = double.NaN;

                // period1val1 is the window start and period1val2 its length, which equals period.
                // Only that part of srcAbove is copied; the rest stays NaN.
                int period1val1 = closes.Length - period;
                int period1val2 = closes.Length - period1val1;
                Array.Copy(srcAbove, period1val1, level01AboveIfTrendLineSub, period1val1, period1val2);

                double[] meanCopy4_1 = new double[closes.Length];
                // Working copy of the pivot copy. The sub-method blanks bridged points in it, and
                // those removals carry over from round to round.
                Array.Copy(meanAbove, meanCopy4_1, closes.Length);

                List<double[]> tempsAbove = new List<double[]>();

                for (; cycleCount < 100; cycleCount++)
                {
                    double[] tempAbove = new double[closes.Length];
                    for (int ix = 0; ix < closes.Length; ix++) tempAbove[ix] = double.NaN;

                    Array.Copy(level01AboveIfTrendLineSub, tempAbove, closes.Length);

                    bool isB = CalculatateTrendLineLoopSub(tempAbove, 1, meanCopy4_1, limitPoint);
                    tempsAbove.Add(tempAbove);

                    if (!isB)
                    {
                        break;
                    }

                    level01AboveIfTrendLineSub = tempAbove;
                }

                if (dstAbove1 != null)
                {
                    if (tempsAbove.Count > 0)
                    {
                        double[] tempA = tempsAbove[tempsAbove.Count - 1];
                        Array.Copy(tempA, dstAbove1, tempA.Length);
                    }
                }
            }

            if (cycleCount == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Extends a line past its last drawn bar by continuing the slope of its last two bars to
        /// the end of the array. It does nothing when the last drawn bar is bar 0 or when the bar
        /// before it is NaN.
        /// </summary>
        public void KeepGoingTrendContinously(double[] src)
        {
            int idx1 = -1;
            double val1 = double.NaN;

            for (int ix = src.Length - 1; ix >= 0; ix--)
            {
                if (!double.IsNaN(src[ix]))
                {
                    idx1 = ix; val1 = src[ix]; break;
                }
            }

            if (idx1 == 0) return;
            if (double.IsNaN(src[idx1 - 1])) return;

            int idx0 = idx1 - 1;
            double val0 = src[idx0];

            DrawLineIFPointContinuously(src, idx0, val0, idx1, val1);
        }
        /// <summary>
        /// Runs one bridging round over source up to limitPoint. Touch bars are bars where source
        /// equals the high or the low and the pivot copy has a value; bars at limitPoint - 1 and
        /// limitPoint need no pivot value. Two touches s and l are tested for a bend at l. When the
        /// bend qualifies, the next touch t is joined straight to s, l is removed from the pivot
        /// copy, and t becomes the new s. Returns true when anything was bridged, which keeps the
        /// loop in CalculatateTrendLineLoop going.
        /// </summary>
        public bool CalculatateTrendLineLoopSub(double[] source, int pos, double[] meanCopy, int limitPoint)
        {
            bool isSussess = false;
            int sIndex = -1;
            int lIndex = -1;
            int tIndex = -1;
            double sValue = double.NaN;
            double lValue = double.NaN;
            double tValue = double.NaN;

            // standPos is the latest bar before limitPoint that holds a pivot. A bend whose next
            // pivot high falls on this bar is bridged at once.
            int standPos = -1;
            double standVal = double.NaN;
            for (int lo = limitPoint - 1; lo >= 0; lo--)
            {
                double vm = meanCopy[lo];
                if (double.IsNaN(vm))
                    continue;
                standPos = lo;
                standVal = vm;
                break;
            }

            for (int ii = 0; ii <= limitPoint; ii++)
            {
                double val = source[ii];
                double valCopy = meanCopy[ii];
                if (double.IsNaN(val))
                    continue;
                if (double.IsNaN(valCopy) && ii < limitPoint - 1) continue;

                if (val != highs[ii] && val != lows[ii])
                    continue;

                if (sIndex == -1)
                {
                    sIndex = ii;
                    sValue = val;
                    continue;
                }

                if (lIndex == -1)
                {
                    lIndex = ii;
                    lValue = val;

                    bool isCW = false;

                    // diffB is the line's step leaving s. diffA is its step leaving l, or the step
                    // arriving at l when l sits at limitPoint.
                    double before = source[sIndex + 1];
                    double diffB = before - sValue;
                    double after = double.NaN;
                    double diffA = double.NaN;
                    if (lIndex < limitPoint)
                    {
                        after = source[lIndex + 1];
                        diffA = after - lValue;
                    }
                    else
                    {
                        double before2 = source[lIndex - 1];
                        diffA = lValue - before2;
                    }

                    int k = -1;
                    double kk = double.NaN;

                    // k is the first bar after the current one whose pivot copy equals the bar's
                    // high, or -1 when there is none.
                    for (int m = ii + 1; m <= limitPoint; m++)
                    {
                        double m1 = meanCopy[m];
                        if (double.IsNaN(m1))
                            continue;

                        if (m1 == highs[m])
                        {
                            k = m;
                            kk = m1;
                            break;
                        }
                    }

                    // Checked case by case, for finite steps the tests for pos 1 accept exactly
                    // when diffA > diffB, and those for pos 2 exactly when diffA < diffB. For pos
                    // 1, a line falling 0.5 per bar after s and 0.2 per bar after l gives -0.2 >
                    // -0.5, so l qualifies.
                    if (pos == 1)
                    {
                        if (diffB < 0)
                        {
                            if (diffA < 0 && diffB < diffA) isCW = true;
                            else if (diffA >= 0) isCW = true;
                        }
                        else if (diffB > 0)
                        {
                            if (diffA > diffB) isCW = true;
                        }
                        else
                        {
                            if (diffA > 0) isCW = true;
                        }
                    }
                    else
                    {
                        if (diffB > 0)
                        {
                            if (diffA > 0 && diffA < diffB) isCW = true;
                            else if (diffA <= 0) isCW = true;
                        }
                        else if (diffB < 0)
                        {
                            if (diffA < diffB) isCW = true;
                        }
                        else
                        {
                            if (diffA < 0) isCW = true;
                        }
                    }

                    // When l does not qualify and sits just before limitPoint, the segment from s
                    // to l is drawn and everything after l is cleared, which ends the line there.
                    // In every non-qualifying case the scan restarts with the current bar as s.
                    if (!isCW)
                    {
                        if (lIndex == limitPoint - 1)
                        {
                            DrawLineIFPoint(source, sIndex, sValue, lIndex, lValue);
                            for (int nn = lIndex + 1; nn < source.Length; nn++)
                            {
                                source[nn] = double.NaN;
                            }

                        }

                        sIndex = ii;
                        sValue = val;
                        lIndex = -1;
                        lValue = double.NaN;

                        continue;
                    }

                    // A qualifying bend is bridged at once when the next pivot high is standPos or
                    // l is the limit bar. In both cases l stays as the middle point while the scan
                    // waits for a third touch.
                    if (k == standPos || lIndex == limitPoint)
                    {
                        isSussess = true;

                        meanCopy[lIndex] = double.NaN;
                        DrawLineIFPoint(source, sIndex, sValue, lIndex, lValue);
                    }
                    continue;
                }

                // The third touch closes the bridge: s is joined straight to t over l, l leaves
                // the pivot copy, and t starts the next group.
                if (tIndex == -1)
                {
                    tIndex = ii;
                    tValue = val;

                    isSussess = true;

                    meanCopy[lIndex] = double.NaN;
                    DrawLineIFPoint(source, sIndex, sValue, tIndex, tValue);

                    sIndex = tIndex;
                    sValue = tValue;
                    lIndex = -1;
                    lValue = double.NaN;
                    tIndex = -1;
                    tValue = double.NaN;
                    continue;
                }
            }

            return isSussess;
        }

        /// <summary>
        /// Runs one bridging round like CalculatateTrendLineLoopSub, but over bars from
        /// source.Length - period to limitPoint. Touches are tested only against the bar's high
        /// (pos 1) or low (pos 2), with no pivot-copy filter. A qualifying bend at l is bridged
        /// only when a third touch arrives, and l is then blanked in meanCopy. Returns true when at
        /// least one bridge was drawn.
        /// </summary>
        public bool CalculateTrendLine4SubExtraEx(int period, double[] source, int pos, double[] meanCopy, int limitPoint)
        {
            bool isSussess = false;
            int sIndex = -1;
            int lIndex = -1;
            int tIndex = -1;
            double sValue = double.NaN;
            double lValue = double.NaN;
            double tValue = double.NaN;

            //다음 지점을 이동시켜 탐색
            for (int ii = source.Length - period; ii <= limitPoint; ii++)
            {
                double val = source[ii];

                if (!(pos == 1 && highs[ii] == val || pos == 2 && lows[ii] == val))
                    continue;

                if (sIndex == -1)
                {
                    sIndex = ii;
                    sValue = val;
                    continue;
                }

                if (lIndex == -1)
                {
                    lIndex = ii;
                    lValue = val;

                    bool isCW = false;

                    double before = source[sIndex + 1];
                    double diffB = before - sValue;
                    double after = source[lIndex + 1];
                    double diffA = after - lValue;

                    // Same rule as in CalculatateTrendLineLoopSub: for finite steps, pos 1
                    // qualifies when the step after l is larger than the step after s, and pos 2
                    // when it is smaller.
                    if (pos == 1)
                    {
                        if (diffB < 0)
                        {
                            if (diffA < 0 && diffB < diffA) isCW = true;
                            else if (diffA >= 0) isCW = true;
                        }
                        else if (diffB > 0)
                        {
                            if (diffA > diffB) isCW = true;
                        }
                        else
                        {
                            if (diffA > 0) isCW = true;
                        }
                    }
                    else
                    {
                        if (diffB > 0)
                        {
                            if (diffA > 0 && diffA < diffB) isCW = true;
                            else if (diffA <= 0) isCW = true;
                        }
                        else if (diffB < 0)
                        {
                            if (diffA < diffB) isCW = true;
                        }
                        else
                        {
                            if (diffA < 0) isCW = true;
                        }
                    }

                    // A bend that does not qualify makes l the new s, so the search continues from
                    // the current bar.
                    if (!isCW)
                    {
                        sIndex = ii;
                        sValue = val;
                        lIndex = -1;
                        lValue = double.NaN;
                        continue;
                    }
                    continue;
                }

                if (tIndex == -1)
                {
                    tIndex = ii;
                    tValue = val;
                    isSussess = true;

                    meanCopy[lIndex] = double.NaN;

                    DrawLineIFPoint(source, sIndex, sValue, tIndex, tValue);

                    sIndex = tIndex;
                    sValue = tValue;
                    lIndex = -1;
                    lValue = double.NaN;
                    tIndex = -1;
                    tValue = double.NaN;
                    continue;
                }
            }

            return isSussess;
        }

        private void SetAngleLine()
        {

        }

        /// <summary>
        /// Draws level02IfTrendLine from the high at angleIdx through the first later high for
        /// which no high between angleIdx + 1 and limitPoint rises above the extended line, and
        /// records the anchor's date. Returns at once unless angleIdx lies before limitPoint.
        /// </summary>
        private void SetViewLine2(int angleIdx, int limitPoint)
        {
            if (angleIdx > limitPoint - 1)
                return;

            // From a high of 50 at bar 10, a candidate high of 49 at bar 12 gives a step of -0.5.
            // If bar 11's high is 49.8, it sits above the line value of 49.5 there, so bar 12 is
            // rejected and bar 13 is tried next.
            for (int ix = angleIdx + 1; ix <= limitPoint; ix++)
            {
                double pntVal = highs[ix];

                double[] temp = new double[closes.Length];
                DrawLineIFPointContinuously(temp, angleIdx, highs[angleIdx], ix, pntVal);

                bool isOver = false;

                for (int ij = angleIdx + 1; ij <= limitPoint; ij++)
                {
                    double tempVal = temp[ij];
                    double pntVal2 = highs[ij];

                    // The candidate bar lies on the line and never counts as above it. Bars
                    // between the anchor and the candidate are checked as well as those after it.
                    if (tempVal < pntVal2)
                    {
                        isOver = true;
                        break;
                    }
                }

                if (!isOver)
                {
                    DrawLineIFPointContinuously(level02IfTrendLine, angleIdx, highs[angleIdx], ix, pntVal);
                    viewLine2Time = datetimes[angleIdx];
                    break;
                }
            }
        }

        // 마지막 지점들만 추려내는 함수
        public void CalculatePointEx(double offset)
        {
            // Marks a zigzag of pivots in one forward pass. tick 2 means the latest pivot is a low
            // and tick 1 that it is a high. A bar whose low reaches the low pivot (tick 2), or
            // whose high reaches the high pivot (tick 1), takes that pivot's place. Otherwise,
            // once offset bars have passed, the bar's opposite extreme becomes the next pivot.
            int tick = -1;

            for (int i = 1; i < closes.Length; i++)
            {
                double curPnt = double.NaN;
                // The first bar's type comes from the first two closes, then the first two lows,
                // then the first two highs. When all of these tie, bar 0 starts as a high pivot.
                if (i == 1)
                {
                    if (closes[i - 1] < closes[i])
                    {
                        ifPoints[i - 1] = lows[i - 1];
                        tick = 2;
                    }
                    else if (closes[i - 1] > closes[i])
                    {
                        ifPoints[i - 1] = highs[i - 1];
                        tick = 1;
                    }
                    else
                    {
                        if (lows[i - 1] < lows[i])
                        {
                            ifPoints[i - 1] = lows[i - 1];
                            tick = 2;
                        }
                        else if (highs[i - 1] > highs[i])
                        {
                            ifPoints[i - 1] = highs[i - 1];
                            tick = 1;
                        }
                        else
                        {
                            ifPoints[i - 1] = highs[i - 1];
                            tick = 1;
                        }
                    }
                }

                //기준(tick)지점 찾기
                int backBit = -1;//수학고법.기준지점찾기:: 되도록 가격이 높았던 값으로
                double backVal = double.NaN;
                // backBit is the latest bar before this one that still holds a pivot.
                for (int j = i - 1; j >= 0; j--)
                {
                    if (!double.IsNaN(ifPoints[j]))
                    {
                        backBit = j;
                        backVal = ifPoints[j];
                        break;
                    }
                }

                if (backBit >= 0)
                {
                    // Example with offset 1, highs 12, 11, 13, 14, lows 10, 9, 11, 12 and closes
                    // 11, 10, 12, 13. The closes fall, so bar 0 starts as a high pivot of 12. Bar
                    // 1's high 11 stays below it, so bar 1's low 9 becomes a low pivot. Bar 2's
                    // low 11 is above 9, so bar 2's high 13 becomes a high pivot. Bar 3's high 14
                    // tops 13, so bar 2 is erased, and bar 3, as the last bar, is left NaN.
                    if (tick == 2)      //CW, 아래간선부터 시작
                    {
                        if (lows[backBit] >= lows[i])
                        {
                            ifPoints[backBit] = double.NaN;     //기준점보다 현재지점이 낮다면 기준점을 초기화
                            curPnt = lows[i];
                            tick = 2;                           //CW
                        }
                        else if ((i - backBit >= offset)) //offset
                        {
                            curPnt = highs[i];
                            tick = 1;//CCW
                        }
                    }
                    else if (tick == 1) // 위간선 부터 시작
                    {
                        if (highs[backBit] <= highs[i])
                        {
                            ifPoints[backBit] = double.NaN;     //기준점보다 현재지점이 높다면 기준점을 초기화
                            curPnt = highs[i];
                            tick = 1;//CCW
                        }
                        else if ((i - backBit >= offset)) //offset
                        {
                            curPnt = lows[i];
                            tick = 2;//CW
                        }
                    }
                }

                // 마지막 고가점, 저가점을 넣어줌
                if (i == closes.Length - 1)
                    ifPoints[i] = double.NaN;
                else
                    ifPoints[i] = curPnt;            //수학고법.공간탐색법   일단 분할없이 end점끼리만 레인지 비교
            }
        }

        // 마지막 지점들만 추려내는 함수
        private void CalculatePoint(int fromIdx, int toIdx)
        {
            // Recursive split search between two bars. It draws a reference line from one end's
            // extreme to the other's, finds the bar whose high rises furthest above it and the bar
            // whose low falls furthest below it, with both end bars excluded, marks those bars as
            // pivots, and repeats on each sub-range. Ranges shorter than two bars end the
            // recursion.
            if (toIdx - fromIdx < 1) return;

            double fromPntVal = 0;
            double toPntVal = 0;

            if (closes[fromIdx] > closes[toIdx])
            {
                fromPntVal = highs[fromIdx];
                toPntVal = lows[toIdx];
            }
            else
            {
                fromPntVal = lows[fromIdx];
                toPntVal = highs[toIdx];
            }

            if (fromIdx == toIdx)
            {
                return;
            }
            int len = toIdx - fromIdx + 1;
            if (!(len > 0)) return;

            double[] fromHighs = highs.Skip(fromIdx).Take(len).ToArray();
            double[] fromLows = lows.Skip(fromIdx).Take(len).ToArray();
            double[] line = GetLine(fromPntVal, toPntVal, len); // 점위치에 대한 index정보.
            // The top and bottom guide lines only decide whether a bar counts; the distance that
            // ranks bars is measured against the plain reference line.
            double[] topPnt = GetPivoLine(line, 1);
            double[] botPnt = GetPivoLine(line, -1);

            double upPntMax = double.MinValue;
            int findUpIdx = -1;

            double downPntMax = double.MaxValue;
            int findDownIdx = -1;

            double findUpMax = double.MinValue;
            double findDownMax = double.MinValue;
            for (int i = 0; i < line.Length; i++)
            {
                double lin = line[i];
                double topPntVal = topPnt[i];
                double botPntVal = botPnt[i];
                double maxi = fromHighs[i];
                double mini = fromLows[i];

                double findUpMaxChk = maxi - lin;
                double findDownMaxChk = lin - mini;

                if (i < 1) continue;                                                              //첫번째 토글인덱스는 제외
                if (i > line.Length - 2) break;//끝원소의 바로 앞까지 탐색하는데 맨 뒤에거는 의미가 없으니까.
                if (topPntVal < maxi)
                {
                    if (findUpMaxChk > findUpMax)
                    {
                        findUpMax = findUpMaxChk;
                        upPntMax = maxi;
                        findUpIdx = i;
                    }
                }
                if (botPntVal > mini)
                {
                    if (findDownMaxChk > findDownMax)
                    {
                        findDownMax = findDownMaxChk;
                        downPntMax = mini;
                        findDownIdx = i;
                    }
                }
            }

            // When one bar is best on both sides, only the side with the larger distance keeps it.
            if(findDownIdx != -1 && findUpIdx != -1 && findDownIdx == findUpIdx)
            {
                if(findUpMax > findDownMax)
                {
                    findDownIdx = -1;
                }
                else
                {
                    findUpIdx = -1;
                }
            }

            int upPntIdx = (findUpIdx != -1) ? findUpIdx + fromIdx : -1;
            int downPntIdx = (findDownIdx != -1) ? findDownIdx + fromIdx : -1;
            double upPntVal = upPntMax;
            double downPntVal = downPntMax;

            if (upPntIdx == -1 && downPntIdx == -1)
                return;

            if (upPntIdx != -1 && downPntIdx != -1)
            {
                if (CheckPoint(upPntIdx, downPntIdx))
                {
                    if (CheckPoint(fromIdx, upPntIdx) && CheckPoint(toIdx, upPntIdx))
                        SetPointUP(upPntIdx, upPntVal);
                    if (CheckPoint(fromIdx, downPntIdx) && CheckPoint(toIdx, downPntIdx))
                        SetPointDN(downPntIdx, downPntVal);

                    if (downPntIdx < upPntIdx)
                    {
                        CalculatePoint(fromIdx, downPntIdx);
                        CalculatePoint(downPntIdx, upPntIdx);
                        CalculatePoint(upPntIdx, toIdx);
                    }
                    else
                    {
                        CalculatePoint(fromIdx, upPntIdx);
                        CalculatePoint(upPntIdx, downPntIdx);
                        CalculatePoint(downPntIdx, toIdx);
                    }
                }
            }
            else if (upPntIdx != -1)
            {
                if (CheckPoint(fromIdx, upPntIdx) && CheckPoint(toIdx, upPntIdx))
                    SetPointUP(upPntIdx, upPntVal);

                CalculatePoint(fromIdx, upPntIdx);
                CalculatePoint(upPntIdx, toIdx);
            }
            else if (downPntIdx != -1)
            {
                if (CheckPoint(fromIdx, downPntIdx) && CheckPoint(toIdx, downPntIdx))
                    SetPointDN(downPntIdx, downPntVal);

                CalculatePoint(fromIdx, downPntIdx);
                CalculatePoint(downPntIdx, toIdx);
            }
        }

        /// <summary>
        /// True when the two bars differ, so a pivot is only marked when it is not one of the
        /// range's ends.
        /// </summary>
        private bool CheckPoint(int standIdx, int destIdx)
        {
            double diff = Math.Abs(standIdx - destIdx);

            if (diff < 1)
                return false;

            return true;
        }

        /// <summary>
        /// Records a high pivot in both the combined pivot array and the high-only array.
        /// </summary>
        private void SetPointUP(int idx, double val)
        {
            ifPoints[idx] = val;
            upPoints[idx] = val;
        }

        /// <summary>
        /// Records a low pivot in both the combined pivot array and the low-only array.
        /// </summary>
        private void SetPointDN(int idx, double val)
        {
            ifPoints[idx] = val;
            dnPoints[idx] = val;
        }

        /// <summary>
        /// Joins consecutive positive values of points with straight segments in line. Only values
        /// above zero count as points, so NaN slots and zero or negative prices are passed over.
        /// Each segment starts from the value already stored at the earlier point's slot and adds
        /// diff per bar, and bars after the last point stay NaN.
        /// </summary>
        private void DrawLineByPoints(double[] points, double[] line)
        {
            double prevPoint = 0;
            int prevPointIndex = -1;
            for (int i = 0; i < points.Length; i++)
            {
                double cur = double.NaN;
                double curPnt = points[i];
                if (curPnt > 0)
                {
                    if (prevPointIndex > -1)
                    {
                        // Points 10 at bar 2 and 16 at bar 5 give diff 2, so bars 2 to 5 get the
                        // start value plus 0, 2, 4 and 6.
                        double diff = (curPnt - prevPoint) / (i - prevPointIndex);
                        int count = 0;
                        for (int ii = prevPointIndex; ii <= i; ii++)
                        {
                            line[ii] = line[prevPointIndex] + diff * count;
                            count++;
                        }
                        cur = curPnt;
                    }
                    prevPoint = curPnt;
                    prevPointIndex = i;
                }
                line[i] = cur;
            }
        }

        private void Change(ref int a, ref int b)
        {
            int tmp = a;
            a = b;
            b = tmp;
        }

        private void Change(ref double a, ref double b)
        {
            double tmp = a;
            a = b;
            b = tmp;
        }

        /// <summary>
        /// Evenly spaced values from start. The step is taken over length rather than length - 1,
        /// so the last value stops one step short of end: GetLine(10, 20, 5) gives 10, 12, 14, 16
        /// and 18.
        /// </summary>
        private static double[] GetLine(double start, double end, int length)
        {
            double diff = (end - start) / length;

            double[] line = new double[length];

            for (int i = 0; i < length; i++)
            {
                line[i] = start + diff * i;
            }
            return line;
        }

        /// <summary>
        /// Works like GetLine from the first value of src, but the end is the last value of src
        /// raised by 1 % for orient 1 or lowered by 1 % for orient -1; any other orient ends at 0.
        /// For src running from 100 to 110 over 5 slots, orient 1 gives an end of 111.1 and values
        /// 100, 102.22, 104.44, 106.66 and 108.88.
        /// </summary>
        private static double[] GetPivoLine(double[] src, int orient)
        {
            double[] line = new double[src.Length];

            double first = src.First();
            double last = src.Last();

            double start = first;
            double end = 0;

            //상단과 하단 기울기를 다르게(상단은 직선에 가깝게 해야 찾기 쉬움)
            if (orient == 1) { end = last * 1.01; }
            else if (orient == -1) { end = last * 0.99; }

            double diff = (end - start) / src.Length;

            for (int i = 0; i < src.Length; i++)
            {
                line[i] = start + diff * i;
            }

            return line;
        }
        
        /// <summary>
        /// Redraws all level-1 lines up to angleIndex. It clears the fourteen level-1 arrays, draws
        /// the upper side from meanCopyAbove against highs and the lower side from meanCopyBelow
        /// against lows, then rebuilds the union arrays. The union properties are replaced by the
        /// arrays UnionDoubleArray returns rather than filled in place.
        /// </summary>
        public void CalculatateTrendLine1(int angleIndex)
        {
            for (int ixx = 0; ixx < closes.Length; ixx++)
            {
                level1BelowUpDashIfTrendLine[ixx] = double.NaN;
                level1BelowUpDotIfTrendLine[ixx] = double.NaN;
                level1BelowDnDashIfTrendLine[ixx] = double.NaN;
                level1BelowDnDotIfTrendLine[ixx] = double.NaN;
                level1AboveUpDashIfTrendLine[ixx] = double.NaN;
                level1AboveUpDotIfTrendLine[ixx] = double.NaN;
                level1AboveDnDashIfTrendLine[ixx] = double.NaN;
                level1AboveDnDotIfTrendLine[ixx] = double.NaN;

                level1UnionBelowUp[ixx] = double.NaN;
                level1UnionBelowDn[ixx] = double.NaN;
                level1UnionAboveUp[ixx] = double.NaN;
                level1UnionAboveDn[ixx] = double.NaN;
                level1UnionBelow[ixx] = double.NaN;
                level1UnionAbove[ixx] = double.NaN;
            }

            // For the upper side, the array passed as the meanPoints argument is meanCopyAbove
            // itself, which Level1DrawTrendLine also writes directly. Break points added early in
            // the pass are therefore seen by later bars of the same pass. The lower side works the
            // same way with meanCopyBelow.
            Level1DrawTrendLine(1, level1AboveUpDashIfTrendLine, level1AboveUpDotIfTrendLine, level1AboveDnDashIfTrendLine, level1AboveDnDotIfTrendLine, meanCopyAbove, angleIndex);
            Level1DrawTrendLine(2, level1BelowUpDashIfTrendLine, level1BelowUpDotIfTrendLine, level1BelowDnDashIfTrendLine, level1BelowDnDotIfTrendLine, meanCopyBelow, angleIndex);

            level1UnionBelowUp = CommonControlLibrary.Utils.UnionDoubleArray(level1BelowUpDashIfTrendLine, level1BelowUpDotIfTrendLine);
            level1UnionBelowDn = CommonControlLibrary.Utils.UnionDoubleArray(level1BelowDnDashIfTrendLine, level1BelowDnDotIfTrendLine);
            level1UnionAboveUp = CommonControlLibrary.Utils.UnionDoubleArray(level1AboveUpDotIfTrendLine, level1AboveUpDashIfTrendLine);
            level1UnionAboveDn = CommonControlLibrary.Utils.UnionDoubleArray(level1AboveDnDotIfTrendLine, level1AboveDnDashIfTrendLine);

            level1UnionBelow = CommonControlLibrary.Utils.UnionDoubleArray(level1UnionBelowUp, level1UnionBelowDn);
            level1UnionAbove = CommonControlLibrary.Utils.UnionDoubleArray(level1UnionAboveUp, level1UnionAboveDn);
        }

        /// <summary>
        /// Draws level-1 lines for one side (pos 1 highs, pos 2 lows) up to angleIndex in two
        /// passes. The first pass takes each pivot bar and the four pivots found scanning back from
        /// it. Depending on which of them sit on their bar's high or low, it draws a line from the
        /// first to the third pivot or from the first to the second. The second pass chains dotted
        /// lines from the latest drawn bar toward angleIndex. Both passes write the bars they pass
        /// through into the side's pivot copy.
        /// </summary>
        private void Level1DrawTrendLine(int pos, double[] upDashTrendLine, double[] upDotTrendLine, double[] dnDashTrendLine, double[] dnDotTrendLine, double[] meanPoints, int angleIndex)
        {
            double[] valsRef = pos == 2 ? lows : highs;
            //Level_1_Normal_Valid_1비교 분할 기본선 CW
            for (int ix2 = 0; ix2 <= angleIndex; ix2++)
            {
                double mpVal = meanPoints[ix2];

                // Bars without a pivot are skipped, except angleIndex itself, which is always
                // evaluated.
                if (double.IsNaN(mpVal) && ix2 < angleIndex)
                    continue;

                IF_CIRCLE4 ic = new IF_CIRCLE4();

                for (int ix0 = ix2; ix0 >= 0; ix0--)
                {
                    double pntVal = meanPoints[ix0];

                    if (!double.IsNaN(pntVal))
                        ic.Insert(0, pntVal, ix0);

                    if (ic.Count == 4)
                    {
                        break;
                    }
                }

                if (ic.Count == 4)
                {
                    double pnt1 = ic.list[0].pointPrice;
                    int pnt1idx = ic.list[0].pointIndex;

                    double pnt2 = ic.list[1].pointPrice;
                    int pnt2idx = ic.list[1].pointIndex;

                    double pnt3 = ic.list[2].pointPrice;
                    int pnt3idx = ic.list[2].pointIndex;

                    double pnt4 = ic.list[3].pointPrice;
                    int pnt4idx = ic.list[3].pointIndex;

                    double ph1 = valsRef[pnt1idx];
                    double ph2 = valsRef[pnt2idx];
                    double ph3 = valsRef[pnt3idx];
                    double ph4 = valsRef[pnt4idx];

                    // First case: pivots 1 and 3 lie on their bars' high or low and pivot 2 does
                    // not.
                    if (ph1 == pnt1 && ph3 == pnt3 && ph2 != pnt2)
                    {
                        double[] destTrendLine = null;
                        if (pos == 2)
                        {
                            // The lower side chooses Dash or Dot with IF_CIRCLE4.CheckUP_Dash and
                            // the upper side with CheckDN_Dash. Up is used when pivot 1's price is
                            // below pivot 3's.
                            if (ic.CheckUP_Dash())
                            {
                                if (pnt1 < pnt3)
                                    destTrendLine = upDashTrendLine;
                                else
                                    destTrendLine = dnDashTrendLine;
                            }
                            else
                            {
                                if (pnt1 < pnt3)
                                    destTrendLine = upDotTrendLine;
                                else
                                    destTrendLine = dnDotTrendLine;
                            }
                        }
                        else
                        {
                            if (ic.CheckDN_Dash())
                            {
                                if (pnt1 < pnt3)
                                    destTrendLine = upDashTrendLine;
                                else
                                    destTrendLine = dnDashTrendLine;
                            }
                            else
                            {
                                if (pnt1 < pnt3)
                                    destTrendLine = upDotTrendLine;
                                else
                                    destTrendLine = dnDotTrendLine;
                            }
                        }

                        if (destTrendLine != null)
                        {
                            int levelLineIndex = -1;
                            double levelLinePrice = double.NaN;

                            double[] level1SubPricesHI = new double[closes.Length];

                            DrawLineIFPointContinuously(level1SubPricesHI, pnt1idx, pnt1, pnt3idx, pnt3);

                            bool isOvered = false;
                            double prevOffset = double.MinValue;

                            // Looks between pivot 1 and pivot 3 for bars whose high rises above
                            // the straight line (or whose low falls below it), and the one
                            // furthest from the line wins. For a line at 100 and 101 over two bars
                            // with highs 100.5 and 101.8, the second bar (0.8 above) beats the
                            // first (0.5 above).
                            for (int ixi3 = pnt1idx + 1; ixi3 < pnt3idx; ixi3++)
                            {
                                double ref1 = level1SubPricesHI[ixi3];
                                double ref2 = pos == 1 ? highs[ixi3] : lows[ixi3];

                                if (pos == 1 && ref1 < ref2 || pos == 2 && ref1 > ref2)
                                {
                                    double diff = pos == 1 ? ref2 - ref1 : ref1 - ref2;
                                    if (diff > prevOffset)
                                    {
                                        isOvered = true;
                                        levelLineIndex = ixi3;
                                        levelLinePrice = ref2;
                                        prevOffset = diff;
                                    }
                                }
                            }

                            if (!isOvered)
                            {
                                DrawLineIFPoint(destTrendLine, pnt1idx, pnt1, pnt3idx, pnt3);
                            }
                            else
                            {
                                // The line is split at the most extreme bar into two segments, and
                                // that bar is written into the side's pivot copy so later bars and
                                // steps treat it as a point.
                                DrawLineIFPoint(destTrendLine, pnt1idx, pnt1, levelLineIndex, levelLinePrice);
                                //현재 트렌드를 끊는 지점
                                DrawLineIFPoint(destTrendLine, levelLineIndex, levelLinePrice, pnt3idx, pnt3);

                                if (pos == 1)
                                {
                                    meanCopyAbove[levelLineIndex] = levelLinePrice;
                                }
                                else
                                {
                                    meanCopyBelow[levelLineIndex] = levelLinePrice;
                                }
                            }
                        }
                    }
                    else if (ph1 == pnt1 && ph2 == pnt2)
                    {
                        // Second case: pivots 1 and 2 both lie on their bars' high or low. A
                        // dotted segment joins them, and pivot 2 is written again into the side's
                        // pivot copy.
                        double[] destTrendLine = null;
                        if (pos == 2)
                        {
                            if (pnt1 < pnt2)
                                destTrendLine = upDotTrendLine;
                            else
                                destTrendLine = dnDotTrendLine;

                            meanCopyBelow[pnt2idx] = pnt2;
                        }
                        else
                        {
                            if (pnt1 < pnt2)
                                destTrendLine = upDotTrendLine;
                            else
                                destTrendLine = dnDotTrendLine;

                            meanCopyAbove[pnt2idx] = pnt2;
                        }

                        //겹치는 점은 사라지면서 서브선 그리기.
                        DrawLineIFPoint(destTrendLine, pnt1idx, pnt1, pnt2idx, pnt2);
                    }
                }
            }         

            //기본선이 그어지지 않은 곳 점선 그리기, 겹치는 경우엔 자동으로 배제됨
            bool isBreak = false;
            // Second pass. It finds the latest bar holding any level-1 line, starting from bar 0's
            // own price when that bar is bar 0, and chains dotted segments from it to angleIndex.
            // A bar at or after angleIndex cannot start a chain, so the search moves to earlier
            // bars, and the method returns once a chain reaches angleIndex.
            for (int ix0 = meanPoints.Length - 1; ix0 >= 0; ix0--)
            {
                if (double.IsNaN(upDotTrendLine[ix0]) && double.IsNaN(upDashTrendLine[ix0]) && double.IsNaN(dnDotTrendLine[ix0]) && double.IsNaN(dnDashTrendLine[ix0]))
                    continue;

                int pnt1idx = ix0;
                double pnt1 = !double.IsNaN(upDotTrendLine[ix0]) ? upDotTrendLine[ix0] :
                    !double.IsNaN(upDashTrendLine[ix0]) ? upDashTrendLine[ix0] :
                    !double.IsNaN(dnDotTrendLine[ix0]) ? dnDotTrendLine[ix0] :
                    dnDashTrendLine[ix0];

                int levelLineIndex = -1;
                double levelLinePrice = double.NaN;

                //현재까지 만들어진 선의 시작점
                if (ix0 == 0)
                {
                    pnt1idx = 0;
                    pnt1 = valsRef[0];
                }

                // Each candidate bar's high or low is joined to the anchor and extended, and it is
                // accepted when no later bar up to angleIndex goes past the line. The accepted bar
                // becomes the new anchor and the loop resumes after it; an anchor at bar 40 that
                // accepts bar 43 next tries bar 44. Up or Dn follows whether the anchor price is
                // below the accepted price.
                for (int ix2 = ix0 + 1; ix2 <= angleIndex; ix2++)
                {
                    bool isOvered = false;
                    int pnt2idx = ix2;
                    double pnt2 = pos == 2 ? lows[pnt2idx] : highs[pnt2idx];

                    double[] level1SubPricesHI = new double[meanPoints.Length];

                    DrawLineIFPointContinuously(level1SubPricesHI, pnt1idx, pnt1, pnt2idx, pnt2);

                    for (int ixi3 = ix2 + 1; ixi3 <= angleIndex; ixi3++)
                    {
                        double ref1 = level1SubPricesHI[ixi3];
                        if (pos == 2)
                        {
                            double ref2 = lows[ixi3];
                            if (ref1 > ref2)
                            {
                                isOvered = true;
                                break;
                            }
                        }
                        else
                        {
                            double ref2 = highs[ixi3];
                            if (ref1 < ref2)
                            {
                                isOvered = true;
                                break;
                            }
                        }
                    }

                    if (!isOvered)
                    {
                        levelLineIndex = pnt2idx;
                        levelLinePrice = pnt2;

                        if (pnt1idx != -1 && levelLineIndex != -1)
                        {
                            if (pnt1 < levelLinePrice)
                                DrawLineIFPoint(upDotTrendLine, pnt1idx, pnt1, levelLineIndex, levelLinePrice);
                            else
                                DrawLineIFPoint(dnDotTrendLine, pnt1idx, pnt1, levelLineIndex, levelLinePrice);

                            if (pos == 2)
                            {
                                meanCopyBelow[levelLineIndex] = levelLinePrice;
                            }
                            else
                            {
                                meanCopyAbove[levelLineIndex] = levelLinePrice;
                            }
                        }

                        ix2 = levelLineIndex;
                        pnt1idx = levelLineIndex;
                        pnt1 = levelLinePrice;

                        levelLineIndex = -1;
                        levelLinePrice = double.NaN;
                    }

                    if (ix2 >= angleIndex)
                    {
                        isBreak = true;
                        break;
                    }
                }

                if (isBreak)
                    return;
            }
        }

        /// <summary>
        /// Writes a straight line from fromIndex to toIndex inclusive and leaves other slots as
        /// they are; nothing is written when fromIndex is after toIndex. From 3 at bar 10 to 5 at
        /// bar 14 the step is 0.5, giving 3, 3.5, 4, 4.5 and 5.
        /// </summary>
        public void DrawLineIFPoint(double[] source, int fromIndex, double fromPrice, int toIndex, double toPrice)
        {
            int cnt2 = 0;
            double gap2 = (toPrice - fromPrice) / (toIndex - fromIndex);
            for (int ix0 = fromIndex; ix0 <= toIndex; ix0++)
            {
                double dst1 = fromPrice + (cnt2 * gap2);
                cnt2++;
                source[ix0] = dst1;
            }
        }

        /// <summary>
        /// Uses the same step as DrawLineIFPoint, but keeps going past toIndex to the end of the
        /// array, overwriting every slot from fromIndex on. With 3 at bar 10 and 5 at bar 14 in a
        /// 17-slot array, bars 15 and 16 get 5.5 and 6.
        /// </summary>
        public void DrawLineIFPointContinuously(double[] source, int fromIndex, double fromPrice, int toIndex, double toPrice)
        {
            int cnt2 = 0;
            double gap2 = (toPrice - fromPrice) / (toIndex - fromIndex);
            for (int ix0 = fromIndex; ix0 <= source.Length - 1; ix0++)
            {
                double dst1 = fromPrice + (cnt2 * gap2);
                cnt2++;
                source[ix0] = dst1;
            }
        }

        /// <summary>
        /// Works like the overload above, but stops at the first bar where the line is below that
        /// bar's high (pos 1) or above its low (pos 2). That bar and all later slots are left
        /// untouched.
        /// </summary>
        public void DrawLineIFPointContinuously(double[] source, int fromIndex, double fromPrice, int toIndex, double toPrice, int pos)
        {
            int cnt2 = 0;
            double gap2 = (toPrice - fromPrice) / (toIndex - fromIndex);
            for (int ix0 = fromIndex; ix0 <= source.Length - 1; ix0++)
            {
                double dst1 = fromPrice + (cnt2 * gap2);
                cnt2++;

                if (pos == 1 && highs[ix0] <= dst1 || pos == 2 && lows[ix0] >= dst1)
                {
                    source[ix0] = dst1;
                }
                else
                    break;
            }
        }

        /// <summary>
        /// Writes the same straight line from fromIndex back to bar 0, so it reaches toPrice at
        /// toIndex when toIndex lies before fromIndex. Slots after fromIndex are untouched.
        /// </summary>
        public void DrawLineIFPointReverseContinuously(double[] source, int fromIndex, double fromPrice, int toIndex, double toPrice)
        {
            int cnt2 = 0;
            double gap2 = (toPrice - fromPrice) / (toIndex - fromIndex);
            for (int ix0 = fromIndex; ix0 >= 0; ix0--)
            {
                double dst1 = fromPrice - (cnt2 * gap2);
                cnt2++;
                source[ix0] = dst1;
            }
        }

        /// <summary>
        /// Backward version of the stopping overload: it walks from fromIndex toward bar 0 and
        /// stops at the first bar whose high is above the line (pos 1) or whose low is below it
        /// (pos 2).
        /// </summary>
        public void DrawLineIFPointReverseContinuously(double[] source, int fromIndex, double fromPrice, int toIndex, double toPrice, int pos)
        {
            int cnt2 = 0;
            double gap2 = (toPrice - fromPrice) / (toIndex - fromIndex);
            for (int ix0 = fromIndex; ix0 >= 0; ix0--)
            {
                double dst1 = fromPrice - (cnt2 * gap2);
                cnt2++;

                if (pos == 1 && highs[ix0] <= dst1 || pos == 2 && lows[ix0] >= dst1)
                {
                    source[ix0] = dst1;
                }
                else
                    break;
            }
        }
        
        //Level1선을 종합하여 추세 그리기
        public void CalculatateTrendLine2()
        {
            // Builds the level-2 line by walking the level-1 unions and joining one leg at a time,
            // driven by a state pair. trend is the direction given to the leg just found, and
            // pretrend records which branch found it. Legs with trend 1 are also copied to TopWard
            // and legs with trend 2 to BotWard. After each drawn leg the scan jumps to the leg's
            // end bar, so consecutive legs join end to start.
            for (int ixx = 0; ixx < closes.Length; ixx++)
            {
                level2IfTrendLine[ixx] = double.NaN;
                level2TopWardIfTrendLine[ixx] = double.NaN;
                level2BotWardIfTrendLine[ixx] = double.NaN;
            }

            int trend = -1;
            int pretrend = -1;

            for (int ii = 0; ii < closes.Length - 1; ii++)
            {
                var trendDelta = (-1, double.NaN, -1, double.NaN);
                // Each of the four transition tests pairs the current state with a union that has
                // a value at the next bar while a competing union does not. The matching
                // GetValueIndex call then picks the leg's end, and the state changes to the next
                // pair.
                if (trend == 1 && pretrend == 1 && CheckIsValue(ii + 1, level1UnionAboveDn) && !CheckIsValue(ii + 1, level1UnionBelowUp))
                {
                    trendDelta = GetValueIndex(ii, level1UnionAboveDn, level1UnionBelowDn, level1UnionBelowUp, 1, 2);

                    trend = 2;
                    pretrend = 2;
                }
                else if (trend == 2 && pretrend == 1 && CheckIsValue(ii + 1, level1UnionAboveUp) && !CheckIsValue(ii + 1, level1UnionBelowDn))
                {
                    trendDelta = GetValueIndex(ii, level1UnionAboveUp, level1UnionBelowUp, level1UnionBelowDn, 1, 1);

                    trend = 1;
                    pretrend = 2;
                }
                else if (trend == 1 && pretrend == 2 && CheckIsValue(ii + 1, level1UnionBelowDn) && !CheckIsValue(ii + 1, level1UnionAboveUp))
                {
                    trendDelta = GetValueIndex(ii, level1UnionBelowDn, level1UnionAboveDn, level1UnionAboveUp, 2, 2);

                    trend = 2;
                    pretrend = 1;
                }
                else if (trend == 2 && pretrend == 2 && CheckIsValue(ii + 1, level1UnionBelowUp) && !CheckIsValue(ii + 1, level1UnionAboveDn))
                {
                    trendDelta = GetValueIndex(ii, level1UnionBelowUp, level1UnionAboveUp, level1UnionAboveDn, 2, 1);

                    trend = 1;
                    pretrend = 1;
                }
                else if (double.IsNaN(level1UnionAboveDn[ii]) && double.IsNaN(level1UnionAboveUp[ii]) && double.IsNaN(level1UnionBelowDn[ii]) && double.IsNaN(level1UnionBelowUp[ii]))
                {
                    // Bars where no level-1 union has a value are skipped without changing the
                    // state.
                    continue;
                }
                else
                {
                    // Before any leg exists, the first bar with a union value sets the starting
                    // state, checked in the order BelowUp, AboveDn, BelowDn, AboveUp.
                    if (trend == -1)
                    {
                        if (CheckIsValue(ii, level1UnionBelowUp))
                        {
                            trendDelta = GetValueIndex(ii, level1UnionBelowUp, level1UnionAboveUp, level1UnionAboveDn, 2, 1);

                            trend = 1;
                            pretrend = 1;
                        }
                        else if (CheckIsValue(ii, level1UnionAboveDn))
                        {
                            trendDelta = GetValueIndex(ii, level1UnionAboveDn, level1UnionBelowDn, level1UnionBelowUp, 1, 2);

                            trend = 2;
                            pretrend = 2;
                        }
                        else if (CheckIsValue(ii, level1UnionBelowDn))
                        {
                            trendDelta = GetValueIndex(ii, level1UnionBelowDn, level1UnionAboveDn, level1UnionAboveUp, 2, 2);

                            trend = 2;
                            pretrend = 1;
                        }
                        else if (CheckIsValue(ii, level1UnionAboveUp))
                        {
                            trendDelta = GetValueIndex(ii, level1UnionAboveUp, level1UnionBelowUp, level1UnionBelowDn, 1, 1);

                            trend = 1;
                            pretrend = 2;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // Otherwise a leg is looked for directly in the pivot copies. After a
                        // pretrend of 1 it runs from this bar's upper copy to the first later bar
                        // whose lower copy equals its low; after a pretrend of 2, from the lower
                        // copy to the first later bar whose upper copy equals its high. Nothing is
                        // drawn when the start bar has no copy value or no such bar exists.
                        for (int i = ii + 1; i < meanPoints.Length - 1; i++)
                        {
                            if (pretrend == 1)
                            {
                                double prevPrview = meanCopyAbove[ii];
                                double poview = meanCopyBelow[i];

                                if (!double.IsNaN(prevPrview) && !double.IsNaN(poview) &&
                                    lows[i] == poview)
                                {
                                    trendDelta.Item1 = ii;
                                    trendDelta.Item2 = prevPrview;

                                    trendDelta.Item3 = i;
                                    trendDelta.Item4 = poview;

                                    trend = 2;
                                    pretrend = 2;

                                    break;
                                }
                            }
                            else if (pretrend == 2)
                            {
                                double prevPrview = meanCopyBelow[ii];
                                double poview = meanCopyAbove[i];

                                if (!double.IsNaN(prevPrview) && !double.IsNaN(poview) &&
                                    highs[i] == poview)
                                {
                                    trendDelta.Item1 = ii;
                                    trendDelta.Item2 = prevPrview;

                                    trendDelta.Item3 = i;
                                    trendDelta.Item4 = poview;
                                    trend = 1;
                                    pretrend = 1;
                                    break;
                                }
                            }
                        }
                    }
                }

                // ii is set to the end bar minus one, so the loop's increment lands on the end
                // bar, which starts the next search. A leg whose end is -1 is not drawn, although
                // the state has already changed.
                if (trendDelta.Item1 > -1 && trendDelta.Item3 > -1)
                {
                    DrawLineLevel2(trend, trendDelta.Item1, trendDelta.Item2, trendDelta.Item3, trendDelta.Item4);
                    ii = trendDelta.Item3 - 1;
                    continue;
                }
            }
        }

        /// <summary>
        /// Every leg goes into level2IfTrendLine, and also into TopWard when trend is 1 or into
        /// BotWard otherwise.
        /// </summary>
        private void DrawLineLevel2(int trend, int fromIndex, double fromValue, int toIndex, double toValue)
        {
            DrawLineIFPoint(level2IfTrendLine, fromIndex, fromValue, toIndex, toValue);

            if (trend == 1)
                DrawLineIFPoint(level2TopWardIfTrendLine, fromIndex, fromValue, toIndex, toValue);
            else
                DrawLineIFPoint(level2BotWardIfTrendLine, fromIndex, fromValue, toIndex, toValue);
        }

        private void DrawLineLevel3(double[] level3IfTrendLine,int fromIndex, double fromValue, int toIndex, double toValue)
        {
            DrawLineIFPoint(level3IfTrendLine, fromIndex, fromValue, toIndex, toValue);
        }

        /// <summary>
        /// Finds the end of a level-2 leg starting at initIndex. It returns initIndex with the side
        /// copy's value there, and the end bar with its value, or -1 when no end is found. v1 picks
        /// the side copy read: 1 for meanCopyAbove, 2 for meanCopyBelow. When v1 equals v2, the end
        /// is the first later bar whose copy value equals its low (v1 1) or its high (v1 2). The
        /// mixed modes follow watchLine and standLine bar by bar, as described below.
        /// </summary>
        private (int prevIndex, double prevValue, int nextIndex, double nextValue) GetValueIndex(int initIndex, 
            double[] standLine, 
            double[] watchLine, 
            double[] subLine, 
            int v1, int v2)
        {
            double[] union = CommonControlLibrary.Utils.UnionDoubleArray(watchLine, subLine);

            double[] refer = v1 == 1 ? meanCopyAbove : meanCopyBelow;
            double prevValue = refer[initIndex];
            double nextValue = double.NaN;

            int standIndex = initIndex;
            int nextIndex = -1;

            // Mode 1,2: scanning from initIndex, the first bar after which watchLine has a value
            // is the match. From two bars past the scan bar, each copy value becomes a candidate.
            // A candidate on its bar's high is moved back to the latest copy value on a low after
            // the scan bar, and it is accepted when the start value is not above it. The
            // look-ahead also stops when watchLine ends, taking the bar before it with the union
            // of watchLine and subLine. Failing both, the last candidate is used.
            if (v1 == 1 && v2 == 2)
            {
                bool isMatched = false;
                int matchIndex = -1;

                for (int i = standIndex; i < watchLine.Length - 1; i++)
                {
                    if (!isMatched)
                    {
                        if (!double.IsNaN(watchLine[i + 1]))
                        {
                            isMatched = true;
                            matchIndex = i + 1;

                            int tempIndex = -1;
                            double tempValue = double.NaN;

                            for (int k = i + 2; k < watchLine.Length - 1; k++)
                            {
                                double temp = refer[k];

                                if (!double.IsNaN(temp))
                                {
                                    tempIndex = k;
                                    tempValue = temp;

                                    if (temp == highs[k])
                                    {
                                        for (int kk = k; kk>i;kk--)
                                        {
                                            if (!double.IsNaN(refer[kk]) && refer[kk] == lows[kk])
                                            {
                                                tempIndex = kk;
                                                tempValue = refer[kk];
                                                break;
                                            }
                                        }

                                        if (prevValue <= temp)
                                        {
                                            if (tempIndex != -1)
                                            {
                                                nextIndex = tempIndex;
                                                nextValue = tempValue;
                                            }
                                            break;
                                        }
                                    }
                                }

                                double tempV = watchLine[k];
                                if (double.IsNaN(tempV))
                                {
                                    nextIndex = k - 1;
                                    nextValue = union[nextIndex];
                                    break;
                                }
                            }

                            if (isMatched)
                            {
                                if (nextIndex == -1)
                                {
                                    if (tempIndex != -1)
                                    {
                                        nextIndex = tempIndex;
                                        nextValue = tempValue;
                                    }
                                }
                            }
                        }
                    }

                    // Where standLine has no value, the end is the first copy value after
                    // initIndex that lies on its bar's low. If the match bar is already behind the
                    // scan, the end is instead the first later bar where watchLine has no value.
                    if (double.IsNaN(standLine[i]))
                    {
                        if (!isMatched)
                        {
                            for (int k = standIndex + 1; k < refer.Length - 1; k++)
                            {
                                double temp = refer[k];

                                if (!double.IsNaN(temp))
                                {
                                    if (lows[k] == temp)
                                    {
                                        nextIndex = k;
                                        nextValue = temp;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (matchIndex >= i)
                            {
                                for (int k = standIndex + 1; k < refer.Length - 1; k++)
                                {
                                    double v = refer[k];
                                    if (!double.IsNaN(v))
                                    {
                                        if (lows[k] == v)
                                        {
                                            nextIndex = k;
                                            nextValue = v;
                                            break;
                                        }
                                    }
                                }
                            }
                            //(matchIndex < i)
                            else
                            {
                                for (int k = i + 1; k < watchLine.Length - 1; k++)
                                {
                                    if (double.IsNaN(watchLine[k]))
                                    {
                                        nextIndex = k;
                                        nextValue = watchLine[k];
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (nextIndex != -1)
                    {
                        break;
                    }
                }
            }
            else if (v1 == 2 && v2 == 1)
            {
                // Mode 2,1 mirrors mode 1,2 with highs and lows swapped, and requires the start
                // value to be at or above the candidate.
                bool isMatched = false;
                int matchIndex = -1;

                for (int i = standIndex; i < watchLine.Length - 1; i++)
                {
                    if (!isMatched)
                    {
                        if (!double.IsNaN(watchLine[i + 1]))
                        {
                            {
                                isMatched = true;
                                matchIndex = i + 1;

                                int tempIndex = -1;
                                double tempValue = double.NaN;

                                //다음 일치 두번째 지점 찾기
                                for (int k = i + 2; k < watchLine.Length - 1; k++)
                                {
                                    double temp = refer[k];

                                    if (!double.IsNaN(temp))
                                    {
                                        tempIndex = k;
                                        tempValue = temp;

                                        if (temp == lows[k])
                                        {
                                            for (int kk = k; kk > i; kk--)
                                            {
                                                if (!double.IsNaN(refer[kk]) && refer[kk] == highs[kk])
                                                {
                                                    tempIndex = kk;
                                                    tempValue = refer[kk];
                                                    break;
                                                }
                                            }

                                            if (prevValue >= temp)
                                            {
                                                if (tempIndex != -1)
                                                {
                                                    nextIndex = tempIndex;
                                                    nextValue = tempValue;
                                                }
                                                break;
                                            }
                                        }
                                    }

                                    double tempV = watchLine[k];
                                    if (double.IsNaN(tempV))
                                    {
                                        nextIndex = k - 1;
                                        nextValue = union[nextIndex];
                                        break;
                                    }
                                }

                                //다음 구간까지 다음 일치 지점을 못찾았지만 일치했을 경우
                                if (isMatched)
                                {
                                    if (nextIndex == -1)
                                    {
                                        if (tempIndex != -1)
                                        {
                                            nextIndex = tempIndex;
                                            nextValue = tempValue;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (double.IsNaN(standLine[i]))
                    {
                        if (!isMatched)
                        {
                            for (int k = standIndex + 1; k < refer.Length - 1; k++)
                            {
                                double temp = refer[k];

                                if (!double.IsNaN(temp))
                                {
                                    if (highs[k] == temp)
                                    {
                                        nextIndex = k;
                                        nextValue = temp;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (matchIndex >= i)
                            {
                                for (int k = standIndex + 1; k < refer.Length - 1; k++)
                                {
                                    double v = refer[k];
                                    if (!double.IsNaN(v))
                                    {
                                        if (highs[k] == v)
                                        {
                                            nextIndex = k;
                                            nextValue = v;
                                            break;
                                        }
                                    }
                                }
                            }
                            //(matchIndex < i)
                            else
                            {
                                for (int k = i + 1; k < watchLine.Length - 1; k++)
                                {
                                    if (double.IsNaN(watchLine[k]))
                                    {
                                        nextIndex = k;
                                        nextValue = watchLine[k];
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (nextIndex != -1)
                    {
                        break;
                    }
                }
            }
            else if (v1 == 1 && v2 == 1)
            {
                for (int k = standIndex + 1; k < refer.Length - 1; k++)
                {
                    double temp = refer[k];

                    if (!double.IsNaN(temp))
                    {
                        if (temp == lows[k])
                        {
                            nextIndex = k;
                            nextValue = temp;
                            break;
                        }
                    }
                }
            }
            else if (v1 == 2 && v2 == 2)
            {
                for (int k = standIndex + 1; k < refer.Length - 1; k++)
                {
                    double temp = refer[k];

                    if (!double.IsNaN(temp))
                    {
                        if (temp == highs[k])
                        {
                            nextIndex = k;
                            nextValue = temp;
                            break;
                        }
                    }
                }
            }

            return (standIndex, prevValue, nextIndex, nextValue);
        }

        /// <summary>
        /// True when either array has a value at index. An index past an array's end counts as no
        /// value there.
        /// </summary>
        public bool CheckIsValue(int index, double[] src1, double[] src2)
        {
            if (index < src1.Length)
                if (!double.IsNaN(src1[index]))
                    return true;
            if (index < src2.Length)
                if (!double.IsNaN(src2[index]))
                    return true;

            return false;
        }

        /// <summary>
        /// Single-array form of the check above.
        /// </summary>
        public bool CheckIsValue(int index, double[] src)
        {
            if (index < src.Length)
                if (!double.IsNaN(src[index]))
                    return true;
            return false;
        }

        //Level_3_Over_1레벨 2선을 종합한 후 다시 한번만 정리함.
        public void CalculatateTrendLine3()
        {
            // Reduces level 2 to turning points. The direction at each valued bar comes from
            // comparing it with the next bar. Where the direction flips, or the line ends, the bar
            // is a peak (a fall begins) or a trough (a rise begins). Each peak is joined to the
            // previous peak in level3AboveIfTrendLine and each trough to the previous trough in
            // level3BelowIfTrendLine. pre1sTrend holds the last peak and pre2sTrend the last
            // trough; preTrend is 0 before the first valued bar, 1 while rising and 2 while
            // falling.
            int preTrend = 0;

            List<(int index, double val)> pre1sTrend = new List<(int index, double val)>();
            List<(int index, double val)> pre2sTrend = new List<(int index, double val)>();
            // For level-2 values 10, 11, 12, 11, 10, 11 at bars 0 to 5, bar 0 starts a rise and is
            // stored as a trough. Bar 2 is a peak with no earlier peak to join. Bar 4 is a trough
            // and is joined to bar 0 at 10.
            for (int ii = 0; ii < level2IfTrendLine.Length - 1; ii++)
            {
                double val = level2IfTrendLine[ii];

                if (double.IsNaN(val)) continue;

                double subVal = level2IfTrendLine[ii];
                double subVal2 = level2IfTrendLine[ii + 1];

                if (preTrend == 0)
                {
                    if (subVal < subVal2)
                    {
                        preTrend = 1;
                        pre2sTrend.Add((ii, val));
                        continue;
                    }
                    preTrend = 2;
                    pre1sTrend.Add((ii, val));
                    continue;
                }

                bool isMatched = false;
                int trend = -1;

                // A NaN next value counts as a turn against the current direction, so the last bar
                // of a level-2 stretch becomes a peak after a rise or a trough after a fall.
                if (double.IsNaN(subVal2))
                {
                    isMatched = true;
                    if (preTrend == 1) trend = 2;
                    else trend = 1;
                }
                else
                {
                    trend = subVal < subVal2 ? 1 : 2;

                    if (preTrend != trend) { isMatched = true; }
                }

                if (isMatched)
                {
                    if (trend == 2)
                    {
                        if (pre1sTrend.Count > 0)
                        {
                            int pre1Index = pre1sTrend.First().index;
                            double pre1Low2 = pre1sTrend.First().val;

                            DrawLineIFPoint(level3AboveIfTrendLine, pre1Index, pre1Low2, ii, val);
                            pre1sTrend.Clear();
                        }
                        pre1sTrend.Add((ii, val));
                    }
                    else
                    {
                        if (pre2sTrend.Count > 0)
                        {
                            int pre2Index = pre2sTrend.First().index;
                            double pre2Low2 = pre2sTrend.First().val;

                            DrawLineIFPoint(level3BelowIfTrendLine, pre2Index, pre2Low2, ii, val);
                            pre2sTrend.Clear();
                        }
                        pre2sTrend.Add((ii, val));
                    }
                    preTrend = trend;
                }
            }

            // After the walk, the second-to-last bar closes the last leg. After a rise it is
            // joined to the last peak when the level-2 value there equals its high; otherwise it
            // is joined to the last trough when the value equals its low.
            int idx11 = preTrend;
            if (idx11 == 1)
            {
                int tt = level2IfTrendLine.Length - 2;
                double val = level2IfTrendLine[tt];
                if (val == highs[tt])
                {
                    if (pre1sTrend.Count > 0)
                    {
                        int pre1Index = pre1sTrend.First().index;
                        double pre1Low2 = pre1sTrend.First().val;

                        DrawLineIFPoint(level3AboveIfTrendLine, pre1Index, pre1Low2, tt, val);
                        pre1sTrend.Clear();
                    }
                }
            }
            else
            {
                int tt = level2IfTrendLine.Length - 2;
                double val = level2IfTrendLine[tt];
                if (val == lows[tt])
                {
                    if (pre2sTrend.Count > 0)
                    {
                        int pre2Index = pre2sTrend.First().index;
                        double pre2Low2 = pre2sTrend.First().val;

                        DrawLineIFPoint(level3BelowIfTrendLine, pre2Index, pre2Low2, tt, val);
                        pre2sTrend.Clear();
                    }
                }
            }
        }

        
        /// <summary>
        /// Starts level 4 as a copy of level 3, makes fresh side copies of meanPoints for it, and
        /// lets CalcutateTrendLine4Sub bend each side through the bars that break it. At this point
        /// meanPoints is the copy that CheckLastPoint cut at the angle point.
        /// </summary>
        public void CalculatateTrendLine4(int limitPoint)
        {
            Array.Copy(level3AboveIfTrendLine, level40AboveIfTrendLine, closes.Length);
            Array.Copy(level3BelowIfTrendLine, level40BelowIfTrendLine, closes.Length);
            meanCopyAbove4 = new double[closes.Length];
            Array.Copy(meanPoints, meanCopyAbove4, closes.Length);
            meanCopyBelow4 = new double[closes.Length];
            Array.Copy(meanPoints, meanCopyBelow4, closes.Length);
            CalcutateTrendLine4Sub(level40AboveIfTrendLine, 1, meanCopyAbove4, limitPoint);
            CalcutateTrendLine4Sub(level40BelowIfTrendLine, 2, meanCopyBelow4, limitPoint);
        }

        /// <summary>
        /// Bends one level-4 line (pos 1 upper, pos 2 lower) through bars up to limitPoint whose
        /// high is above it or whose low is below it. For each such bar it finds the previous bar
        /// where the line sits on its extreme, and the next bar where the line, the pivot copy and
        /// the extreme agree. It then redraws both segments through the breaking bar and records
        /// that bar in meanCopy. Without a valid angle point, limitPoint is replaced by the latest
        /// pivot in meanPoints that sits on that side's high or low.
        /// </summary>
        public void CalcutateTrendLine4Sub(double[] source, int pos, double[] meanCopy, int limitPoint)
        {
            if (!isValidAnglePoint)
            {
                for (int ii = closes.Length - 1; ii >= 0; ii--)
                {
                    double val = meanPoints[ii];

                    if (double.IsNaN(val))
                        continue;

                    if (pos == 1 && val == highs[ii] || pos == 2 && val == lows[ii])
                    {
                        limitPoint = ii;
                        break;
                    }
                }
            }


            int standIndex = -1;
            int nextIndex = -1;
            int endIndex = -1;
            double standValue = double.NaN;
            double nextValue = double.NaN;
            double endValue = double.NaN;
            for (int i = 0; i <= limitPoint; i++)
            {
                double val = source[i];
                double valCopy = meanCopy[i];
                if (pos == 1)
                {
                    double mRef = highs[i];
                    if (val == mRef)
                    {
                        // Where the line sits on the bar's extreme but the pivot copy holds a
                        // different value, the copy is set to the extreme; NaN slots stay NaN.
                        if (!double.IsNaN(valCopy)) if (mRef != valCopy) meanCopy[i] = mRef;
                    }
                    // Only bars where the line has a value can qualify, since comparisons with NaN
                    // are false. The segments are rewritten in source during the walk, so later
                    // bars are compared with the bent line. For the upper side the next point is
                    // searched to the end of the array, while the lower side stops at limitPoint.
                    if (val < mRef)
                    {
                        nextIndex = -1;
                        nextValue = double.NaN;
                        for (int k = i - 1; k >= 0; k--)
                        {
                            (double prevIndex, double prevHigh, double prevLow) prevInfo = (source[k], highs[k], lows[k]);

                            if (double.IsNaN(prevInfo.prevIndex))
                                continue;

                            // This test reduces to the line value equalling the bar's high; unlike
                            // the lower side, the pivot copy is not consulted here.
                            if (prevInfo.prevIndex == prevInfo.prevHigh && prevInfo.prevHigh == prevInfo.prevIndex)
                            {
                                nextIndex = k;
                                nextValue = prevInfo.prevHigh;
                                break;
                            }
                        }

                        standIndex = i;
                        standValue = mRef;
                        endIndex = -1;
                        endValue = double.NaN;

                        for (int k = i + 1; k < source.Length; k++)
                        {
                            double vcm = meanCopy[k];

                            if (double.IsNaN(vcm))
                                continue;

                            (double curIndex, double curHigh, double curLow) curInfo = (source[k], highs[k], lows[k]);
                            if (curInfo.curHigh == curInfo.curIndex && vcm == curInfo.curIndex)
                            {
                                endIndex = k;
                                endValue = curInfo.curHigh;
                                break;
                            }
                        }

                        if (nextIndex != -1 && standIndex != -1 && endIndex != -1)
                        {
                            DrawLineIFPoint(source, nextIndex, nextValue, standIndex, standValue);
                            DrawLineIFPoint(source, standIndex, standValue, endIndex, endValue);
                            meanCopy[standIndex] = standValue;
                        }
                    }
                }
                else
                {
                    double mRef = lows[i];
                    if (val == mRef)
                    {
                        if (!double.IsNaN(valCopy)) if (mRef != valCopy) meanCopy[i] = mRef;
                    }

                    if (val > mRef)
                    {
                        nextIndex = -1;
                        nextValue = double.NaN;
                        for (int k = i - 1; k >= 0; k--)
                        {
                            double vcm = meanCopy[k];

                            if (double.IsNaN(vcm))
                                continue;

                            (double prevIndex, double prevHigh, double prevLow) prevInfo = (source[k], highs[k], lows[k]);
                            if (prevInfo.prevLow == prevInfo.prevIndex && vcm == prevInfo.prevIndex)
                            {
                                nextIndex = k;
                                nextValue = vcm;
                                break;
                            }
                        }

                        standIndex = i;
                        standValue = mRef;
                        endIndex = -1;
                        endValue = double.NaN;

                        for (int k = i + 1; k <= limitPoint; k++)
                        {
                            double vcm = meanCopy[k];

                            if (double.IsNaN(vcm))
                                continue;

                            (double curIndex, double curHigh, double curLow) curInfo = (source[k], highs[k], lows[k]);
                            if (curInfo.curLow == curInfo.curIndex && vcm == curInfo.curIndex)
                            {
                                endIndex = k;
                                endValue = vcm;
                                break;
                            }
                        }

                        if (nextIndex != -1 && standIndex != -1 && endIndex != -1)
                        {
                            DrawLineIFPoint(source, nextIndex, nextValue, standIndex, standValue);
                            DrawLineIFPoint(source, standIndex, standValue, endIndex, endValue);
                            meanCopy[standIndex] = standValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a line series with one point per date in argument. Each point is labelled with
        /// the date formatted by format and takes its value from src at the same slot, so src must
        /// be at least as long as argument. The style is picked by substring tests on name, and the
        /// first matching branch wins, so a name containing both level3 and MID is styled by the
        /// level3 branch. NaN values are passed to the points unchanged.
        /// </summary>
        public Series MakeIfTrendLineSeries(string name, DateTime[] argument, double[] src, string format, bool visible)
        {
            Series series = new Series();
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            series.Name = name;

            LineSeriesView view = new LineSeriesView();
            ((System.ComponentModel.ISupportInitialize)(view)).BeginInit();

            // Names containing levelStandAngleIfTrendLine are styled by a Line1 to Line4 or Assist
            // part; any other such name gets a solid fuchsia line.
            if (name.Contains("levelStandAngleIfTrendLine"))
            {
                view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
                view.LineStyle.Thickness = 2;
                if (name.Contains("Line1"))
                    view.Color = Color.Indigo;
                else if (name.Contains("Line2"))
                    view.Color = Color.OrangeRed;
                else if (name.Contains("Line3"))
                    view.Color = Color.BlueViolet;
                else if (name.Contains("Line4"))
                    view.Color = Color.DarkViolet;
                else if (name.Contains("Assist"))
                {
                    view.Color = Color.Black;
                    view.LineStyle.Thickness = 1;
                    view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Solid;
                }
                else
                {
                    view.Color = Color.Fuchsia;
                    view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Solid;
                }
            }
            else if (name.Contains("InsteadStandAngleIfTrendLine"))
            {
                view.Color = Color.Aqua;
                view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
                view.LineStyle.Thickness = 4;
            }
            else if (name.Contains("level01"))
            {
                view.Color = Color.Fuchsia;
                view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.DashDot;
                if (name.Contains("Assist"))
                {
                    view.Color = Color.Black;
                }
                view.LineStyle.Thickness = 3;
            }
            else if (name.Contains("level02"))
            {
                view.Color = Color.Lime;
                view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.DashDotDot;
                if (name.Contains("Assist"))
                {
                    view.Color = Color.Black;
                }
                view.LineStyle.Thickness = 3;
            }
            else if (name.Contains("level03"))
            {
                view.Color = Color.Aquamarine;
                view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.DashDot;
                view.LineStyle.Thickness = 4;
            }
            else if (name.Contains("level1"))
            {
                if (name.Contains("Up"))
                    view.Color = Color.Red;
                else if (name.Contains("Dn"))
                    view.Color = Color.Blue;
                else
                    view.Color = Color.Black;

                if (name.Contains("Dash"))
                    view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Solid;
                else if (name.Contains("Dot"))
                    view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
                else
                    view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.DashDot;
                view.LineStyle.Thickness = 1;
            }

            else if (name.Contains("level2"))
            {
                view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.DashDot;
                view.Color = Color.Green;
                view.LineStyle.Thickness = 2;
            }
            else if (name.Contains("level3"))
            {
                if (name.Contains("Above"))
                    view.Color = Color.DarkRed;
                else if (name.Contains("Below"))
                    view.Color = Color.DarkBlue;
                else
                    view.Color = Color.Black;

                view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
                view.LineStyle.Thickness = 3;
            }
            else if (name.Contains("level4"))
            {
                if (name.Contains("Above"))
                    view.Color = Color.FromArgb(80, 255, 69, 0);
                else if (name.Contains("Below"))
                    view.Color = Color.FromArgb(80, 128, 0, 128);
                else
                    view.Color = Color.Black;

                // Loop names ending in _N get an alpha of 100 + (N + 1) * 20, capped at 255: N = 2
                // gives 160, and N = 7 gives 260, which is capped to 255. The part after the last
                // underscore must parse as an integer for Convert.ToInt32.
                if (name.Contains("Loop"))
                {
                    double num = 255;
                    if (name.Contains("TrendLine_"))
                    {
                        string[] nums = name.Split('_');
                        if(nums.Length > 1)
                        {
                            string idStr = nums.Last();

                            int loopcnt = Convert.ToInt32(idStr);
                            int temp = (loopcnt + 1) * 20;
                            double pertSub = 100 + temp;
                            if (pertSub < 0) pertSub = 10;
                            else if (pertSub > 255) pertSub = 255;
                            num = pertSub;
                        }
                    }

                    if (name.Contains("Above"))
                        view.Color = Color.FromArgb((int)num, 255, 69, 0);
                    else if (name.Contains("Below"))
                        view.Color = Color.FromArgb((int)num, 128, 0, 128);
                }

                view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
                view.LineStyle.Thickness = 4;
            }
            else if (name.Contains("D5") || name.Contains("D10") || name.Contains("D20") || name.Contains("D60") || name.Contains("D120") || name.Contains("D240"))
            {
                // One random colour is drawn per call and used for both Above and Below names; any
                // other name in this branch is black.
                Color random = System.Drawing.Color.FromArgb(_rnd.Next(256), _rnd.Next(256), _rnd.Next(256));
                if (name.Contains("Above"))
                    view.Color = random;
                else if (name.Contains("Below"))
                    view.Color = random;
                else
                    view.Color = Color.Black;

                view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
                view.LineStyle.Thickness = 4;
            }
            else if (name.Contains("BIG") || name.Contains("MID") || name.Contains("SMA"))
            {
                // Above names are crimson and Below names deep sky blue. BIG, MID and SMA set
                // alpha 140, 180 and 220 and thickness 7, 5 and 3.
                Color cl;
                cl = new Color();

                if (name.Contains("Above"))
                    cl = Color.Crimson;
                else if (name.Contains("Below"))
                    cl = Color.DeepSkyBlue;

                if (name.Contains("BIG"))
                {
                    view.Color = Color.FromArgb(140, cl);
                }
                else if (name.Contains("MID"))
                {
                    view.Color = Color.FromArgb(180, cl);
                }
                else if (name.Contains("SMA"))
                {
                    view.Color = Color.FromArgb(220, cl);
                }


                view.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
                view.LineStyle.Thickness = name.Contains("BIG") ? 7 : name.Contains("MID") ? 5 : 3;
            }

            view.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;

            series.View = view;
            series.Tag = name;

            series.Visible = visible;

            for (int i = 0; i < argument.Length; i++)
            {
                DateTime dt = argument[i];
                double val = src[i];

                string strDt = dt.ToString(format);
                series.Points.Add(new SeriesPoint(strDt.ToString(), new double[] { val }));
            }

            ((System.ComponentModel.ISupportInitialize)(view)).EndInit();

            return series;
        }

        /// <summary>
        /// Builds a marker series the same way MakeIfTrendLineSeries builds lines: orange diamonds
        /// for names containing addedPoints, large pale violet-red triangles for AnglePoint names,
        /// and the view's defaults for any other name.
        /// </summary>
        public Series MakeAddedIfPointsSeries(string name, DateTime[] argument, double[] src, string format, bool visible)
        {
            Series series = new Series();
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            series.Name = name;

            PointSeriesView view = new PointSeriesView();

            if(name.Contains("addedPoints"))
            {
                view.Color = Color.Orange;
                view.PointMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Diamond;
                view.PointMarkerOptions.Size = 12;
            }
            else if(name.Contains("AnglePoint"))
            {
                view.Color = Color.PaleVioletRed;
                view.PointMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Triangle;
                view.PointMarkerOptions.Size = 30;
            }

            series.View = view;
            series.Tag = name;
            series.Visible = visible;

            for (int i = 0; i < argument.Length; i++)
            {
                DateTime dt = argument[i];
                double val = src[i];

                string strDt = dt.ToString(format);
                series.Points.Add(new SeriesPoint(strDt.ToString(), new double[] { val }));
            }

            return series;
        }

        /// <summary>
        /// Measures a trend line's angle from its first two bars that sit on their high (pos 1) or
        /// low (pos 2), where period is the bar count between them, both included. With only one
        /// such bar, the line's next slot is used with period 2. With none, both prices are NaN and
        /// period is 1, so the angle comes out NaN.
        /// </summary>
        internal (int colors, double val) GetTrendDegree(int pos, double[] trend)
        {
            double[] refValue = pos == 1 ? meanCopyAbove : meanCopyBelow;
            double ref1 = double.NaN;
            double ref2 = double.NaN;

            int ixx1 = -1;
            int ixx2 = -1;
            int period = 1;

            for (int ii = 0; ii < trend.Length; ii++)
            {
                double val = trend[ii];

                double hlVal = pos == 1 ? highs[ii] : lows[ii];
                if (double.IsNaN(hlVal)) { continue; }
                if (double.IsNaN(val)) continue;
                if (hlVal != val) continue;

                if (ixx1 == -1)
                {
                    ixx1 = ii;
                    ref1 = val;
                }
                else if (ixx2 == -1)
                {
                    ixx2 = ii;
                    ref2 = val;
                    break;
                }
            }

            if (ixx1 != -1 && ixx2 != -1)
                period = ixx2 - ixx1 + 1;
            else if (ixx1 != -1)
            {
                ixx2 = ixx1 + 1;
                ref2 = trend[ixx1 + 1];
                period = ixx2 - ixx1 + 1;
            }

            return CalDegree(ref1, ref2, period);
        }

        /// <summary>
        /// Turns a price change into degrees. The percentage change from first to second is spread
        /// over period bars, doubled and passed through atan, then rounded to two decimals and
        /// given the sign of the change. For 100 to 103 over 3 bars: 3 %, so 1 % per bar, and
        /// atan(2) = 63.43 degrees, giving (3, 63.43).
        /// </summary>
        private (int colors, double val) CalDegree(double first, double second, int period)
        {
            double calVal = second - first;
            double calPercentile = (calVal / first) * 100;
            double calChunk = Math.Abs(calPercentile / period);
            int plus = calVal >= 0 ? 1 : -1;
            double val = Math.Atan(2 * calChunk) * 180 / Math.PI;
            val = Math.Round(val, 2) * plus;
            return (period, val);
        }

        /// <summary>
        /// Angle of a rise of tick per bar over period bars, measured from the last low, or from
        /// 10000 when there are no bars. With a last low of 50, tick 0.5 and period 4, the second
        /// price is 52, a 4 % change or 1 % per bar, which gives 63.43 degrees.
        /// </summary>
        internal (int colors, double val) GetTrendDegree(int period, double tick)
        {
            double last = lows.Length > 0 ? lows[lows.Length - 1] : 10000;

            double first = last;
            double second = last + (tick * period);

            return CalDegree(first, second, period);
        }

        /// <summary>
        /// Picks up to four reference steps from the rising level-2 legs of GetAngleLine, which
        /// arrive sorted by bar span, longest first. With more than two legs, the three longest are
        /// added in order of step, steepest first. If any leg spans more than three bars, the three
        /// steepest of those are averaged into one more entry, with the span truncated to an
        /// integer. The list is returned sorted by step from high to low.
        /// </summary>
        public List<(int period, double degree)> GetSpecialAngleLine()
        {
            List<(int colors, double val)> specialAnglelines = new List<(int colors, double val)>();

            //가까운 값
            List<(int colors, double val)> angelLineUpper = GetAngleLine(1).ToList();        //각도선     
            if(angelLineUpper.Count > 2)
            {
                List<(int colors, double val)> upperNums = angelLineUpper.Take(3).OrderByDescending(x => x.val).ToList();
                specialAnglelines.AddRange(upperNums);
            }

            //멀리 있으면서 가장 높은 값
            if(angelLineUpper.Any(x => x.colors > 3))
            {
                List<(int colors, double val)> upperNum = angelLineUpper.Where(x => x.colors > 3).OrderByDescending(x => x.val).Take(3).ToList();
                int colors = (int)upperNum.Select(x=>x.colors).Average();
                double val = upperNum.Select(x=>x.val).Average();
                (int colors, double val) secondNum = (colors, val);
                specialAnglelines.Add(secondNum);
            }

            specialAnglelines = specialAnglelines.OrderByDescending(x => x.val).ToList();

            return specialAnglelines;
            
        }

        /// <summary>
        /// Chooses the angle point and the reference lines drawn from it. It takes
        /// originalAngleIndex from the lower pivot copy, then tries to fit the gentlest special
        /// step forward from that low, moving bar by bar until the projected line stays within a
        /// tick of every later low. If no bar fits, a second step and the last candle can still
        /// give a point on one of the last two bars. Finally up to four stand-angle lines are drawn
        /// from the chosen point. It reads level 2 and meanCopyBelow, so CalculatateTrendLine2 must
        /// have run.
        /// </summary>
        public void SetAnglePosition()
        {
            originalAngleIndex = -1;
            isValidAnglePoint = false;

            int angleIdx1 = -1;
            int angleIdx2 = -1;

            double angleVal1 = double.NaN;
            double angleVal2 = double.NaN;


            // Scanning back, the first bar whose lower copy equals its low is passed over
            // (angleIdx2), the next one becomes the candidate, and earlier matches replace it for
            // as long as each is lower.
            for (int io = meanCopyBelow.Length - 1; io >= 0; io--)
            {
                double m1 = meanCopyBelow[io];

                if (angleIdx2 == -1)
                {
                    if (m1 == lows[io])
                    {
                        angleIdx2 = io;
                        angleVal2 = m1;
                    }
                }
                else if (angleIdx1 == -1)
                {
                    if (m1 == lows[io])
                    {
                        angleIdx1 = io;
                        angleVal1 = m1;
                    }
                }
                else
                {
                    if (m1 == lows[io])
                    {
                        if (angleVal1 > m1)
                        {
                            angleIdx1 = io;
                            angleVal1 = m1;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            originalAngleIndex = completedAngleIndex = angleIdx1;
            originalAngleVal = completedAngleVal = angleVal1;

            angleDateTime = datetimes[completedAngleIndex];

            // State text for the case where no point is accepted; it is replaced below when one
            // is.
            angleState = "대기";

            //가장 큰 첫번째 각도
            (int colors, double val) first = default;
            (int colors, double val) second = default;

            SpecialAnglelines = GetSpecialAngleLine();

            // first is the entry with the smallest absolute step. second is taken from the entries
            // sorted by step from low to high: among those steeper than the lowest step sharing
            // the longest span, the second one met is kept, or the only one when just one
            // qualifies. For steps -1, 0.5, 2 and 3 with 0.5 on the longest span, 2 is met first
            // and 3 second, so second is 3.
            if (SpecialAnglelines.Count > 2)
            {
                first = SpecialAnglelines.Where(x => Math.Abs(x.val) == SpecialAnglelines.Min(y => Math.Abs(y.val))).FirstOrDefault();

                double maxVal = int.MinValue;
                int maxPeriod = SpecialAnglelines.Max(p => p.colors);
                double maxPeriodVal = SpecialAnglelines.Where(p => p.colors == maxPeriod).LastOrDefault().val;

                int count1 = 0;
                var sortedLines = SpecialAnglelines.OrderBy(x => x.val).ToList();
                foreach (var line in sortedLines)
                {
                    double val = line.val;

                    //다른 가장 긴 기간과 비교
                    if (val > maxPeriodVal)
                    {
                        if (val > maxVal)
                        {
                            maxVal = val;
                            second = line;
                            if (++count1 > 1) { break; }
                        }
                    }
                }
            }
            else
            {
                // With two or fewer entries, first is the lowest step and second stays at its
                // default.
                if (SpecialAnglelines.Count > 0)
                    first = SpecialAnglelines.Last();
            }

            // A default (0, 0) first means no step is available, so the fitting and the candle
            // fallback are both skipped.
            if (first.colors != 0 || first.val != 0)
            {
                //기울기 선을 그었을 때, 단순 이하 지점이 없는 첫번째 인덱스 찾기.
                int colors = first.colors;
                double val = first.val;

                int pntAngleIndex2 = completedAngleIndex;
                double pntAngleVal2 = completedAngleVal;

                // From the candidate low the line changes by first.val per bar. It fits when no
                // later low lies more than CommonControlLibrary.Utils.GetTick of the line value
                // below it. Otherwise the next bar's low is tried, so completedAngleIndex ends on
                // the first bar from which the line fits.
                while (pntAngleIndex2 < closes.Length - 1)
                {
                    double[] temp = new double[closes.Length];

                    DrawLineIFPointContinuously(temp, pntAngleIndex2, pntAngleVal2, pntAngleIndex2 + 1, pntAngleVal2 + val);

                    bool isAbove = false;

                    for (int ii = pntAngleIndex2 + 1; ii < closes.Length; ii++)
                    {
                        double tempVal = temp[ii];
                        double pntVal = lows[ii];
                        double tick = CommonControlLibrary.Utils.GetTick(tempVal, 2);

                        if (tempVal - tick > pntVal)
                        {
                            isAbove = true;
                            break;
                        }
                    }

                    if (!isAbove)
                    {
                        isValidAnglePoint = true;
                        
                        completedAngleIndex = pntAngleIndex2;
                        completedAngleVal = pntAngleVal2;

                        angleDateTime = datetimes[pntAngleIndex2];

                        angleState = "유효";
                        break;
                    }

                    //각도풀이(반복)
                    pntAngleIndex2++;
                    pntAngleVal2 = lows[pntAngleIndex2];

                }

                // Fallback on the last candle, taken only when second exists. For a candle closing
                // at or above its open, the point is set when the second-to-last low plus
                // second.val is below the last high: on the last bar if its low undercuts the
                // previous low, otherwise on the bar before. For a candle closing below its open,
                // the point goes to the last bar when close minus low is at least twice open minus
                // close; open 10, close 9.5 and low 8 give 1.5 >= 1.
                if (!isValidAnglePoint)
                {
                    int index = closes.Length - 2;
                    double val2 = lows[index];

                    if (second.colors != 0 || second.val != 0)
                    {
                        double val3 = second.val;
                        double val4 = val2 + val3;

                        double val5 = highs[closes.Length - 1];
                        double val6 = closes[closes.Length - 1];
                        double val7 = opens[closes.Length - 1];
                        double val8 = lows[closes.Length - 1];

                        if (val7 <= val6)
                        {
                            if (val4 < val5)
                            {
                                if (val2 > val8)
                                {
                                    completedAngleIndex = closes.Length - 1;
                                }
                                else
                                {
                                    completedAngleIndex = closes.Length - 2;
                                }

                                completedAngleVal = lows[completedAngleIndex];
                                angleDateTime = datetimes[completedAngleIndex];

                                isValidAnglePoint = true;

                                angleState = "준유효";
                            }
                        }
                        else
                        {
                            double val9 = val6 - val8;
                            double val10 = val7 - val6;

                            //화살표 맞은 부분
                            if (val9 >= 2 * val10)
                            {
                                completedAngleIndex = closes.Length - 1;
                                completedAngleVal = lows[completedAngleIndex];
                                angleDateTime = datetimes[completedAngleIndex];

                                isValidAnglePoint = true;
                                angleState = "준유효";
                            }
                        }
                    }
                }
            }

            // Stand-angle lines are drawn from the completed point even when no point was
            // accepted, in which case it is still the original candidate. Entry 0 goes to
            // levelStandAngleIfTrendLine1, and so on up to entry 3.
            int standAngleIndex = completedAngleIndex;
            double standAngleVal = completedAngleVal;

            for (int iii = 0; iii < SpecialAnglelines.Count; iii++)
            {
                var valtuple = SpecialAnglelines[iii];

                int colors = valtuple.colors;
                double val = valtuple.val;

                double[] trendLineRef = null;
                if (iii == 0)
                    trendLineRef = levelStandAngleIfTrendLine1;
                else if(iii == 1)
                    trendLineRef = levelStandAngleIfTrendLine2;
                else if(iii == 2)
                    trendLineRef = levelStandAngleIfTrendLine3;
                else if(iii == 3)
                    trendLineRef = levelStandAngleIfTrendLine4;
                else return;

                DrawLineIFPointContinuously(trendLineRef, standAngleIndex, standAngleVal, standAngleIndex + 1, standAngleVal + val);
            }
        }

        /// <summary>
        /// Collects legs of the level-2 TopWard line (updn 1) or BotWard line (updn 2). A leg
        /// starts on a bar where the line sits on a lower pivot at the low (for updn 2, an upper
        /// pivot at the high) and ends at the next bar where it sits on the opposite pivot. Each
        /// leg yields its bar span and the level-2 step from its first bar to the next; flat steps
        /// and steps against the direction are dropped. The list is sorted by span, longest first,
        /// keeping scan order among equal spans.
        /// </summary>
        public List<(int colors, double val)> GetAngleLine(int updn)
        {
            //초기점 찾기
            List<(int colors, double val)> anglelines = new List<(int colors, double val)>();
            double[] getTrendLL = updn == 1 ? level2TopWardIfTrendLine : level2BotWardIfTrendLine;

            int t1 = -1;
            int t2 = -1;
            double t3 = double.NaN;
            double t4 = double.NaN;
            // Bar 0 and the last bar are not examined. After a leg closes, a new start has to be
            // found, so the end bar of one leg never starts the next.
            for (int tt = 1; tt < getTrendLL.Length - 1; tt++)
            {
                double tto = getTrendLL[tt];

                if (double.IsNaN(tto))
                    continue;

                if (t1 == -1)
                {
                    if (updn == 1 && meanCopyBelow[tt] == tto && lows[tt] == tto ||
                       updn == 2 && meanCopyAbove[tt] == tto && highs[tt] == tto)
                    {
                        t1 = tt;
                        t3 = tto;
                    }
                    continue;
                }
                else if (t2 == -1)
                {
                    if (updn == 1 && meanCopyAbove[tt] == tto && highs[tt] == tto ||
                            updn == 2 && meanCopyBelow[tt] == tto && lows[tt] == tto)
                    {
                        t2 = tt;
                        t4 = tto;
                    }
                    else
                    {
                        continue;
                    }

                    if (t1 > -1 && t2 > -1)
                    {
                        double i1 = t2 - t1 + 1;
                        // A leg from bar 20 to bar 26, with level-2 values 100 and 100.5 at bars
                        // 20 and 21, gives the pair (7, 0.5).
                        double i2 = level2IfTrendLine[t1 + 1] - level2IfTrendLine[t1];

                        t1 = -1;
                        t3 = double.NaN;
                        t2 = -1;
                        t4 = double.NaN;

                        if (i2 == 0) continue;
                        if (updn == 1 && i2 < 0) continue;
                        if (updn == 2 && i2 > 0) continue;

                        anglelines.Add(((int)i1, i2));
                    }
                }
            }

            anglelines = anglelines.OrderByDescending(x => x.colors).ToList();

            return anglelines;
        }
    }
}
