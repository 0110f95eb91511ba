/*
 * Takes a second candle series, SERIES, and pairs it by position with
 * _MODEL_CODE_INFO.SERIES_STOCK to build rolling betas, rise-rate texts, chart points and, for the
 * "D" chart type only, a chain of price-band results. A BetaByInflectionPoint over the stock
 * series runs first and supplies anchor dates. Its 변곡점무관포인트DT values then anchor a second
 * BetaByInflectionPoint, built from inflection points that InflectionPoint finds in SERIES, so the
 * two Calculate calls must keep that order. Every result goes into the shared _MODEL_CODE_INFO,
 * _MODEL_RESULT_INFO and _MODEL_CHECK_DATA objects or into chartControl차트, and later steps read
 * values that earlier steps stored there. One outer catch logs any exception and stops the
 * remaining work, so fields written before the failure keep their new values and later ones keep
 * their old values.
 */
using CommonControlLibrary;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using renrirel.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinFormAnimation;
using DevExpress.XtraWaitForm;
using DevExpress.Utils.Paint;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraCharts;
using System.Diagnostics;

namespace renrirel.Page
{
    public partial class Page_Content_Info : UserControl, ICanReceive_YOAData
    {
 
        /// <summary>
        /// Refreshes everything derived from one candle series and returns nothing; it reports only
        /// through the shared model objects, the chart and one label. A null or empty argument
        /// returns at once with nothing changed. The steps run in a fixed order: stock-side betas,
        /// SERIES inflection points, rise rates, chart points, then the "D"-only price bands.
        /// SetCalculatedSplitPrice runs last for every chart type, and only when no exception came
        /// first.
        /// </summary>
        private void UpdateMarketCandle(List<CODE_INFO> orgSERIES)
        {
            // SERIES starts as the caller's own list object. When no truncation happens, the
            // in-place Reverse below also reverses the caller's list, and that same object is
            // stored at the end.
            List<CODE_INFO> SERIES = orgSERIES;
            if (SERIES == null || SERIES.Count == 0) return;
            // Copies only the first SERIES_STOCK.Count input elements into a new list, so SERIES
            // never has more entries than the stock series. Example: 300 input candles and 250
            // stock candles keep input items 0 through 249; the caller's list is then left
            // unreversed.
            if (SERIES.Count > _MODEL_CODE_INFO.SERIES_STOCK.Count) SERIES = new List<CODE_INFO>(orgSERIES.Take(_MODEL_CODE_INFO.SERIES_STOCK.Count).ToArray());

            try
            {
                // Reverse works in place. After it, the input's last element sits at index 0 and
                // the input's first kept element is SERIES.Last(). Every rise-rate calculation
                // below uses the close of SERIES.Last() as lastPrice.
                SERIES.Reverse();
                // These five parallel arrays come from the reversed SERIES, so index i in each
                // refers to the same candle. The beta windows and the chart loop pair these
                // positions with stock positions by index, not by date.
                DateTime[] dates = SERIES.Select(cp => cp.datetime).ToArray();
                double[] highs = SERIES.Select(cp => cp.high).ToArray();
                double[] lows = SERIES.Select(cp => cp.low).ToArray();
                double[] opens = SERIES.Select(cp => cp.open).ToArray();
                double[] closes = SERIES.Select(cp => cp.close).ToArray();

                // Eight anchor dates. default(DateTime) means unset, and every beta window below
                // checks for that value before it uses an anchor. UP1..UP4 come from recent
                // inflection points; DN1..DN4 are fixed look-back positions.
                DateTime 변곡통합Visible_UP1 = default(DateTime);
                DateTime 변곡통합Visible_UP2 = default(DateTime);
                DateTime 변곡통합Visible_UP3 = default(DateTime);
                DateTime 변곡통합Visible_UP4 = default(DateTime);
                DateTime 변곡통합Visible_DN1 = default(DateTime);
                DateTime 변곡통합Visible_DN2 = default(DateTime);
                DateTime 변곡통합Visible_DN3 = default(DateTime);
                DateTime 변곡통합Visible_DN4 = default(DateTime);

                // Stock dates and closes, kept by position. The beta windows cut StockCloses and
                // the SERIES closes with the same offsets, which pairs the two series by index.
                List<DateTime> StockTimes = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.datetime).ToList();
                List<double> StockCloses = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.close).ToList();
                // All work from here to the chart visibility switch runs only when the stock has
                // an inflection-point list. Otherwise the beta lists, rise-rate results and chart
                // points are not rebuilt, and they keep whatever they held before.
                if (_MODEL_CODE_INFO.LIST_InflectionPoint != null)
                {
                    // Each call replaces any previous stock analysis object, built from the stock
                    // dates, closes and inflection points.
                    _MODEL_CODE_INFO._StockBetaByInflectionPoint = new BetaByInflectionPoint(StockTimes, StockCloses, _MODEL_CODE_INFO.LIST_InflectionPoint);
                    if (StockTimes != null && StockTimes.Count > 0)
                    {
                        // Walks back from the newest position, counting from 1. Example with 100
                        // stock dates: DN1 = StockTimes[95], DN2 = [90], DN3 = [80], DN4 = [40],
                        // and the loop breaks at count 60. With fewer than 60 dates DN4 stays
                        // default. With fewer than 5 dates all four stay default.
                        int cnt = 1;
                        for (int i = StockTimes.Count - 1; i >= 0; i--)
                        {
                            DateTime tmp = StockTimes[i];
                            if (cnt == 5) { 변곡통합Visible_DN1 = tmp; }
                            else if (cnt == 10) { 변곡통합Visible_DN2 = tmp; }
                            else if (cnt == 20) { 변곡통합Visible_DN3 = tmp; }
                            else if (cnt == 60) { 변곡통합Visible_DN4 = tmp; break; }
                            cnt++;
                        }
                    }

                    // The four DN dates are passed in as fixed anchors. This call runs before any
                    // BETA_* list or 최근변곡점 field of the stock analysis is read below.
                    _MODEL_CODE_INFO._StockBetaByInflectionPoint.Calculate(
                        변곡통합Visible_DN1
                        , 변곡통합Visible_DN2
                        , 변곡통합Visible_DN3
                        , 변곡통합Visible_DN4);
                    // Level-1 anchor, first step: UP1 takes the date of 최근변곡점_UP, but only when
                    // BETA_UP has at least one entry.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP != null && _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP.Count > 0)
                    {
                        IF_POINT[] up = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP.ToArray();
                        if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_UP != null)
                        {
                            변곡통합Visible_UP1 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_UP.pointDateTime;
                        }
                    }
                    // Level-1 anchor, second step: when BETA_DN has entries and 최근변곡점_DN is set,
                    // UP1 moves to the earlier of the two dates. Example: an UP date at day 40 and
                    // a DN date at day 35 give day 35. When 최근변곡점_UP is null, the DN date is used
                    // alone.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN != null && _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN.Count > 0)
                    {
                        IF_POINT[] dn = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN.ToArray();
                        if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN != null)
                        {
                            if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_UP == null) 변곡통합Visible_UP1 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN.pointDateTime;
                            else
                            {
                                // When BETA_UP was empty but 최근변곡점_UP is set, UP1 is still default
                                // here. default is the earliest possible DateTime, so this
                                // comparison is false and UP1 stays unset.
                                if (변곡통합Visible_UP1 > _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN.pointDateTime) 변곡통합Visible_UP1 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN.pointDateTime;
                            }
                        }
                    }

                    // Levels 2, 3 and 4 repeat the level-1 rule with their matching BETA_UPn,
                    // BETA_DNn and 최근변곡점 fields. Each level writes only its own UPn date.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP2 != null && _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP2.Count > 0)
                    {
                        IF_POINT[] up = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP2.ToArray();
                        if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_UP2 != null)
                        {
                            변곡통합Visible_UP2 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_UP2.pointDateTime;
                        }
                    }
                    // Level 2 takes the earlier of the UP2 and DN2 recent dates, or the DN2 date
                    // alone when 최근변곡점_UP2 is null.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN2 != null && _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN2.Count > 0)
                    {
                        IF_POINT[] dn = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN2.ToArray();
                        if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN2 != null)
                        {
                            if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_UP2 == null) 변곡통합Visible_UP2 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN2.pointDateTime;
                            else
                            {
                                if (변곡통합Visible_UP2 > _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN2.pointDateTime) 변곡통합Visible_UP2 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN2.pointDateTime;
                            }
                        }
                    }

                    // Level-3 anchor from 최근변곡점_UP3, taken only when BETA_UP3 has entries.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP3 != null && _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP3.Count > 0)
                    {
                        IF_POINT[] up = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP3.ToArray();
                        if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_UP3 != null)
                        {
                            변곡통합Visible_UP3 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_UP3.pointDateTime;
                        }
                    }
                    // Level 3 takes the earlier of the UP3 and DN3 dates, following the level-1
                    // rule.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN3 != null && _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN3.Count > 0)
                    {
                        IF_POINT[] dn = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN3.ToArray();
                        if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN3 != null)
                        {
                            if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_UP3 == null) 변곡통합Visible_UP3 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN3.pointDateTime;
                            else
                            {
                                if (변곡통합Visible_UP3 > _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN3.pointDateTime) 변곡통합Visible_UP3 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN3.pointDateTime;
                            }
                        }
                    }

                    // Level-4 anchor from 최근변곡점_UP4, taken only when BETA_UP4 has entries.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP4 != null && _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP4.Count > 0)
                    {
                        IF_POINT[] up = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP4.ToArray();
                        if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_UP4 != null)
                        {
                            변곡통합Visible_UP4 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_UP4.pointDateTime;
                        }
                    }
                    // Level 4 takes the earlier of the UP4 and DN4 dates, or DN4 alone when
                    // 최근변곡점_UP4 is null.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN4 != null && _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN4.Count > 0)
                    {
                        IF_POINT[] dn = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN4.ToArray();
                        if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN4 != null)
                        {
                            if (_MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_UP4 == null) 변곡통합Visible_UP4 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN4.pointDateTime;
                            else
                            {
                                if (변곡통합Visible_UP4 > _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN4.pointDateTime) 변곡통합Visible_UP4 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.최근변곡점_DN4.pointDateTime;
                            }
                        }
                    }

                    // All eight beta lists are replaced with new empty lists, so each call
                    // rebuilds them from scratch. Because the loop below adds one point per
                    // position, each list ends up with exactly StockTimes.Count points.
                    _MODEL_CODE_INFO.LIST_Beta = new List<IF_POINT>();
                    _MODEL_CODE_INFO.LIST_Beta2 = new List<IF_POINT>();
                    _MODEL_CODE_INFO.LIST_Beta3 = new List<IF_POINT>();
                    _MODEL_CODE_INFO.LIST_Beta4 = new List<IF_POINT>();
                    _MODEL_CODE_INFO.LIST_Beta_non1 = new List<IF_POINT>();
                    _MODEL_CODE_INFO.LIST_Beta_non2 = new List<IF_POINT>();
                    _MODEL_CODE_INFO.LIST_Beta_non3 = new List<IF_POINT>();
                    _MODEL_CODE_INFO.LIST_Beta_non4 = new List<IF_POINT>();

                    // One window start per anchor; -1 means the anchor has not been reached yet.
                    // bottomIdx_market1..4 follow UP1..UP4, and bottomIdx_market5..8 follow
                    // DN1..DN4.
                    int bottomIdx_market1 = -1;
                    int bottomIdx_market2 = -1;
                    int bottomIdx_market3 = -1;
                    int bottomIdx_market4 = -1;
                    int bottomIdx_market5 = -1;
                    int bottomIdx_market6 = -1;
                    int bottomIdx_market7 = -1;
                    int bottomIdx_market8 = -1;

                    // For each stock position, computes up to eight betas. Each beta uses the
                    // window that begins right after the first position whose date reached that
                    // anchor. Positions before an anchor keep NaN, so the lists stay index-aligned
                    // with StockTimes.
                    for (int i = 0; i < StockTimes.Count; i++)
                    {
                        double beta1 = double.NaN;
                        double beta2 = double.NaN;
                        double beta3 = double.NaN;
                        double beta4 = double.NaN;
                        double beta5 = double.NaN;
                        double beta6 = double.NaN;
                        double beta7 = double.NaN;
                        double beta8 = double.NaN;

                        DateTime time = StockTimes[i];
                        // Position 0 never computes a beta, so the first point of every list is
                        // NaN.
                        if (i > 0)
                        {
                            // The anchor must be set and must not be later than this position's
                            // date.
                            if (변곡통합Visible_UP1 != default(DateTime) && 변곡통합Visible_UP1 <= time)
                            {
                                // The start is fixed at the first qualifying position and never
                                // reset, so the window grows with i. Example: a first qualifying i
                                // of 10 gives an empty window at i = 10 and a one-close window at
                                // i = 11.
                                if (bottomIdx_market1 == -1) bottomIdx_market1 = i;
                                // The window is Skip(b + 1).Take(i - b). Example: b = 10 and i
                                // = 13 takes closes 11 through 13. At i == b it is empty.
                                double[] idx_arrary = StockCloses.Skip(bottomIdx_market1 + 1).Take(i - bottomIdx_market1).ToArray();
                                // The same offsets cut the SERIES closes. When SERIES is shorter
                                // than the stock series, Skip and Take simply return fewer
                                // elements instead of throwing.
                                double[] q_array = closes.Skip(bottomIdx_market1 + 1).Take(i - bottomIdx_market1).ToArray();

                                // Both windows pass through Utils.CalculateProfits before the
                                // beta. This step sits outside the inner try, so an exception from
                                // it reaches the outer catch.
                                double[] idx_arrary2 = Utils.CalculateProfits(idx_arrary);
                                double[] q_array2 = Utils.CalculateProfits(q_array);
                                try
                                {
                                    // Utils.Beta takes the SERIES profits first and the stock
                                    // profits second.
                                    beta1 = Utils.Beta(q_array2, idx_arrary2);
                                    // An infinite result is stored as NaN, so each list holds only
                                    // finite values or NaN.
                                    if (double.IsInfinity(beta1)) beta1 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    // An exception from Utils.Beta sets NaN for this position
                                    // only. The loop and the later anchors carry on.
                                    beta1 = double.NaN;
                                }
                            }

                            // Level-2 beta, anchored on UP2 with its own start index,
                            // bottomIdx_market2. Results go to LIST_Beta2.
                            if (변곡통합Visible_UP2 != default(DateTime) && 변곡통합Visible_UP2 <= time)
                            {
                                if (bottomIdx_market2 == -1) bottomIdx_market2 = i;
                                double[] idx_arrary = StockCloses.Skip(bottomIdx_market2 + 1).Take(i - bottomIdx_market2).ToArray();
                                double[] q_array = closes.Skip(bottomIdx_market2 + 1).Take(i - bottomIdx_market2).ToArray();

                                double[] idx_arrary2 = Utils.CalculateProfits(idx_arrary);
                                double[] q_array2 = Utils.CalculateProfits(q_array);
                                try
                                {
                                    beta2 = Utils.Beta(q_array2, idx_arrary2);
                                    if (double.IsInfinity(beta2)) beta2 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta2 = double.NaN;
                                }
                            }

                            // Level-3 beta, anchored on UP3, stored in LIST_Beta3.
                            if (변곡통합Visible_UP3 != default(DateTime) && 변곡통합Visible_UP3 <= time)
                            {
                                if (bottomIdx_market3 == -1) bottomIdx_market3 = i;
                                double[] idx_arrary = StockCloses.Skip(bottomIdx_market3 + 1).Take(i - bottomIdx_market3).ToArray();
                                double[] q_array = closes.Skip(bottomIdx_market3 + 1).Take(i - bottomIdx_market3).ToArray();

                                double[] idx_arrary2 = Utils.CalculateProfits(idx_arrary);
                                double[] q_array2 = Utils.CalculateProfits(q_array);
                                try
                                {
                                    beta3 = Utils.Beta(q_array2, idx_arrary2);
                                    if (double.IsInfinity(beta3)) beta3 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta3 = double.NaN;
                                }
                            }

                            // Level-4 beta, anchored on UP4, stored in LIST_Beta4.
                            if (변곡통합Visible_UP4 != default(DateTime) && 변곡통합Visible_UP4 <= time)
                            {
                                if (bottomIdx_market4 == -1) bottomIdx_market4 = i;
                                double[] idx_arrary = StockCloses.Skip(bottomIdx_market4 + 1).Take(i - bottomIdx_market4).ToArray();
                                double[] q_array = closes.Skip(bottomIdx_market4 + 1).Take(i - bottomIdx_market4).ToArray();

                                double[] idx_arrary2 = Utils.CalculateProfits(idx_arrary);
                                double[] q_array2 = Utils.CalculateProfits(q_array);
                                try
                                {
                                    beta4 = Utils.Beta(q_array2, idx_arrary2);
                                    if (double.IsInfinity(beta4)) beta4 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta4 = double.NaN;
                                }
                            }

                            // From here the anchors are the fixed look-back dates DN1..DN4, and
                            // results go to the LIST_Beta_non lists. Example with 100 ascending
                            // dates: DN1 is StockTimes[95], so its start index is 95 and the first
                            // non-empty window appears at position 96.
                            if (변곡통합Visible_DN1 != default(DateTime) && 변곡통합Visible_DN1 <= time)
                            {
                                if (bottomIdx_market5 == -1) bottomIdx_market5 = i;
                                double[] idx_arrary = StockCloses.Skip(bottomIdx_market5 + 1).Take(i - bottomIdx_market5).ToArray();
                                double[] q_array = closes.Skip(bottomIdx_market5 + 1).Take(i - bottomIdx_market5).ToArray();

                                double[] idx_arrary2 = Utils.CalculateProfits(idx_arrary);
                                double[] q_array2 = Utils.CalculateProfits(q_array);
                                try
                                {
                                    beta5 = Utils.Beta(q_array2, idx_arrary2);
                                    if (double.IsInfinity(beta5)) beta5 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta5 = double.NaN;
                                }
                            }
                            // DN2 anchor, stored in LIST_Beta_non2.
                            if (변곡통합Visible_DN2 != default(DateTime) && 변곡통합Visible_DN2 <= time)
                            {
                                if (bottomIdx_market6 == -1) bottomIdx_market6 = i;
                                double[] idx_arrary = StockCloses.Skip(bottomIdx_market6 + 1).Take(i - bottomIdx_market6).ToArray();
                                double[] q_array = closes.Skip(bottomIdx_market6 + 1).Take(i - bottomIdx_market6).ToArray();

                                double[] idx_arrary2 = Utils.CalculateProfits(idx_arrary);
                                double[] q_array2 = Utils.CalculateProfits(q_array);
                                try
                                {
                                    beta6 = Utils.Beta(q_array2, idx_arrary2);
                                    if (double.IsInfinity(beta6)) beta6 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta6 = double.NaN;
                                }
                            }
                            // DN3 anchor, stored in LIST_Beta_non3.
                            if (변곡통합Visible_DN3 != default(DateTime) && 변곡통합Visible_DN3 <= time)
                            {
                                if (bottomIdx_market7 == -1) bottomIdx_market7 = i;
                                double[] idx_arrary = StockCloses.Skip(bottomIdx_market7 + 1).Take(i - bottomIdx_market7).ToArray();
                                double[] q_array = closes.Skip(bottomIdx_market7 + 1).Take(i - bottomIdx_market7).ToArray();

                                double[] idx_arrary2 = Utils.CalculateProfits(idx_arrary);
                                double[] q_array2 = Utils.CalculateProfits(q_array);
                                try
                                {
                                    beta7 = Utils.Beta(q_array2, idx_arrary2);
                                    if (double.IsInfinity(beta7)) beta7 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta7 = double.NaN;
                                }
                            }
                            // DN4 anchor. It stays unset when the stock has fewer than 60 dates,
                            // and LIST_Beta_non4 is then all NaN.
                            if (변곡통합Visible_DN4 != default(DateTime) && 변곡통합Visible_DN4 <= time)
                            {
                                if (bottomIdx_market8 == -1) bottomIdx_market8 = i;
                                double[] idx_arrary = StockCloses.Skip(bottomIdx_market8 + 1).Take(i - bottomIdx_market8).ToArray();
                                double[] q_array = closes.Skip(bottomIdx_market8 + 1).Take(i - bottomIdx_market8).ToArray();

                                double[] idx_arrary2 = Utils.CalculateProfits(idx_arrary);
                                double[] q_array2 = Utils.CalculateProfits(q_array);
                                try
                                {
                                    beta8 = Utils.Beta(q_array2, idx_arrary2);
                                    if (double.IsInfinity(beta8)) beta8 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta8 = double.NaN;
                                }
                            }
                        }

                        // Adds one point per list for every position, NaN included, keyed by the
                        // stock date rather than the SERIES date.
                        _MODEL_CODE_INFO.LIST_Beta.Add(new IF_POINT(time, beta1));
                        _MODEL_CODE_INFO.LIST_Beta2.Add(new IF_POINT(time, beta2));
                        _MODEL_CODE_INFO.LIST_Beta3.Add(new IF_POINT(time, beta3));
                        _MODEL_CODE_INFO.LIST_Beta4.Add(new IF_POINT(time, beta4));
                        _MODEL_CODE_INFO.LIST_Beta_non1.Add(new IF_POINT(time, beta5));
                        _MODEL_CODE_INFO.LIST_Beta_non2.Add(new IF_POINT(time, beta6));
                        _MODEL_CODE_INFO.LIST_Beta_non3.Add(new IF_POINT(time, beta7));
                        _MODEL_CODE_INFO.LIST_Beta_non4.Add(new IF_POINT(time, beta8));
                    }

                    // Finds inflection points for SERIES itself from the reversed candle arrays.
                    // Position i of ifPoints is plotted next to SERIES[i] below.
                    InflectionPoint calculator = new InflectionPoint(dates, closes, highs, lows, opens);
                    calculator.StartCalculate();
                    double[] ifPoints = calculator.ifPoints;

                    // Builds the SERIES analysis and anchors it on the stock analysis's 변곡점무관포인트DT
                    // dates, so both analyses share reference dates. This depends on the stock
                    // Calculate having already run.
                    _MODEL_CODE_INFO._IndexBetaByInflectionPoint = new BetaByInflectionPoint(new List<DateTime>(dates), new List<double>(closes), new List<double>(ifPoints));
                    _MODEL_CODE_INFO._IndexBetaByInflectionPoint.Calculate(
                        _MODEL_CODE_INFO._StockBetaByInflectionPoint.변곡점무관포인트DT1
                        , _MODEL_CODE_INFO._StockBetaByInflectionPoint.변곡점무관포인트DT2
                        , _MODEL_CODE_INFO._StockBetaByInflectionPoint.변곡점무관포인트DT3
                        , _MODEL_CODE_INFO._StockBetaByInflectionPoint.변곡점무관포인트DT4);
                    // Level-1 reference date: the recent inflection point of the SERIES analysis
                    // or, when there is none, the last SERIES date. Under that fallback the
                    // reference candle is the last one, so rate comes out 0.
                    DateTime standIFPointTime = default(DateTime);
                    var curIFPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.GetRecentIFPoint();
                    if (curIFPoint != null)
                    {
                        standIFPointTime = curIFPoint.pointDateTime;
                    }
                    else standIFPointTime = dates[dates.Length - 1];

                    // Looks for a SERIES candle whose date matches exactly. When none matches, the
                    // result is NaN with the text "NaN".
                    CODE_INFO[] standCandle = SERIES.Where(cp => cp.datetime == standIFPointTime).ToArray();
                    if (standCandle.Length != 0)
                    {
                        double standPrice = standCandle[0].close;
                        double lastPrice = SERIES.Last().close;
                        // Percent change from the reference close to the last close. Example: 200
                        // to 210 gives richRate 10 and rate 5.
                        double richRate = lastPrice - standPrice;
                        double rate = (richRate / standPrice) * 100;

                        // Last() throws on an empty BETA_UP or BETA_DN list. That exception
                        // reaches the outer catch and skips every step after this one, including
                        // the chart points.
                        double upPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_UP.Last().pointPrice;
                        double downPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_DN.Last().pointPrice;
                        // memsuRate is the sum of the newest BETA_UP and BETA_DN values of the
                        // SERIES analysis. Get시장방향 receives it together with rate.
                        double memsuRate = upPoint + downPoint;

                        _MODEL_RESULT_INFO.상승률for시장방향 = rate;
                        _MODEL_RESULT_INFO.시장방향TEXT = _MODEL_RESULT_INFO.Get시장방향(rate, memsuRate);
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.상승률for시장방향 = double.NaN;
                        _MODEL_RESULT_INFO.시장방향TEXT = "NaN";
                    }

                    // Levels 2 to 4 follow the level-1 rule without the fallback. A null
                    // GetRecentIFPoint2 result sets NaN and "NaN" directly.
                    DateTime standIFPointTime2 = default(DateTime);
                    var curIFPoint2 = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.GetRecentIFPoint2();
                    if (curIFPoint2 != null)
                    {
                        standIFPointTime2 = curIFPoint2.pointDateTime;
                        CODE_INFO[] standCandle2 = SERIES.Where(cp => cp.datetime == standIFPointTime2).ToArray();
                        if (standCandle2.Length != 0)
                        {
                            double standPrice = standCandle2[0].close;
                            double lastPrice = SERIES.Last().close;
                            double richRate = lastPrice - standPrice;
                            double rate = (richRate / standPrice) * 100;

                            // Level 2 reads the newest BETA_UP2 and BETA_DN2 values; Last() throws
                            // on an empty list, as for level 1.
                            double upPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_UP2.Last().pointPrice;
                            double downPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_DN2.Last().pointPrice;
                            double memsuRate = upPoint + downPoint;

                            _MODEL_RESULT_INFO.상승률for시장방향2 = rate;
                            _MODEL_RESULT_INFO.시장방향TEXT2 = _MODEL_RESULT_INFO.Get시장방향(rate, memsuRate);
                        }
                        else
                        {
                            _MODEL_RESULT_INFO.상승률for시장방향2 = double.NaN;
                            _MODEL_RESULT_INFO.시장방향TEXT2 = "NaN";
                        }
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.상승률for시장방향2 = double.NaN;
                        _MODEL_RESULT_INFO.시장방향TEXT2 = "NaN";
                    }

                    DateTime standIFPointTime3 = default(DateTime);
                    // Level 3 uses GetRecentIFPoint3 with the BETA_UP3 and BETA_DN3 lists of the
                    // SERIES analysis.
                    var curIFPoint3 = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.GetRecentIFPoint3();
                    if (curIFPoint3 != null)
                    {
                        standIFPointTime3 = curIFPoint3.pointDateTime;
                        CODE_INFO[] standCandle3 = SERIES.Where(cp => cp.datetime == standIFPointTime3).ToArray();
                        if (standCandle3.Length != 0)
                        {
                            double standPrice = standCandle3[0].close;
                            double lastPrice = SERIES.Last().close;
                            double richRate = lastPrice - standPrice;
                            double rate = (richRate / standPrice) * 100;

                            double upPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_UP3.Last().pointPrice;
                            double downPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_DN3.Last().pointPrice;
                            double memsuRate = upPoint + downPoint;

                            _MODEL_RESULT_INFO.상승률for시장방향3 = rate;
                            _MODEL_RESULT_INFO.시장방향TEXT3 = _MODEL_RESULT_INFO.Get시장방향(rate, memsuRate);
                        }
                        else
                        {
                            _MODEL_RESULT_INFO.상승률for시장방향3 = double.NaN;
                            _MODEL_RESULT_INFO.시장방향TEXT3 = "NaN";
                        }
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.상승률for시장방향3 = double.NaN;
                        _MODEL_RESULT_INFO.시장방향TEXT3 = "NaN";
                    }

                    DateTime standIFPointTime4 = default(DateTime);
                    // Level 4 uses GetRecentIFPoint4 with BETA_UP4 and BETA_DN4.
                    var curIFPoint4 = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.GetRecentIFPoint4();
                    if (curIFPoint4 != null)
                    {
                        standIFPointTime4 = curIFPoint4.pointDateTime;
                        CODE_INFO[] standCandle4 = SERIES.Where(cp => cp.datetime == standIFPointTime4).ToArray();
                        if (standCandle4.Length != 0)
                        {
                            double standPrice = standCandle4[0].close;
                            double lastPrice = SERIES.Last().close;
                            double richRate = lastPrice - standPrice;
                            double rate = (richRate / standPrice) * 100;

                            double upPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_UP4.Last().pointPrice;
                            double downPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_DN4.Last().pointPrice;
                            double memsuRate = upPoint + downPoint;

                            _MODEL_RESULT_INFO.상승률for시장방향4 = rate;
                            _MODEL_RESULT_INFO.시장방향TEXT4 = _MODEL_RESULT_INFO.Get시장방향(rate, memsuRate);
                        }
                        else
                        {
                            _MODEL_RESULT_INFO.상승률for시장방향4 = double.NaN;
                            _MODEL_RESULT_INFO.시장방향TEXT4 = "NaN";
                        }
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.상승률for시장방향4 = double.NaN;
                        _MODEL_RESULT_INFO.시장방향TEXT4 = "NaN";
                    }

                    // The non levels take their reference date directly from the SERIES analysis's
                    // 변곡점무관포인트DT fields. A default date means unset and gives NaN.
                    DateTime standIFPointTime_non1 = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.변곡점무관포인트DT1;
                    if (standIFPointTime_non1 != default(DateTime))
                    {
                        CODE_INFO[] standCandleNon1 = SERIES.Where(cp => cp.datetime == standIFPointTime_non1).ToArray();

                        if (standCandleNon1.Length != 0)
                        {
                            double standPrice = standCandleNon1[0].close;
                            double lastPrice = SERIES.Last().close;
                            double richRate = lastPrice - standPrice;
                            double rate = (richRate / standPrice) * 100;

                            // memsuRate for the non levels comes from BETA_UP_NON1 and
                            // BETA_DN_NON1 of the SERIES analysis.
                            double upPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_UP_NON1.Last().pointPrice;
                            double downPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_DN_NON1.Last().pointPrice;
                            double memsuRate = upPoint + downPoint;

                            _MODEL_RESULT_INFO.상승률for시장방향non1 = rate;
                            _MODEL_RESULT_INFO.시장방향TEXTnon1 = _MODEL_RESULT_INFO.Get시장방향(rate, memsuRate);
                        }
                        else
                        {
                            _MODEL_RESULT_INFO.상승률for시장방향non1 = double.NaN;
                            _MODEL_RESULT_INFO.시장방향TEXTnon1 = "NaN";
                        }
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.상승률for시장방향non1 = double.NaN;
                        _MODEL_RESULT_INFO.시장방향TEXTnon1 = "NaN";
                    }

                    // Non level 2 is anchored on 변곡점무관포인트DT2.
                    DateTime standIFPointTime_non2 = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.변곡점무관포인트DT2;
                    if (standIFPointTime_non2 != default(DateTime))
                    {
                        CODE_INFO[] standCandleNon2 = SERIES.Where(cp => cp.datetime == standIFPointTime_non2).ToArray();

                        if (standCandleNon2.Length != 0)
                        {
                            double standPrice = standCandleNon2[0].close;
                            double lastPrice = SERIES.Last().close;
                            double richRate = lastPrice - standPrice;
                            double rate = (richRate / standPrice) * 100;

                            double upPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_UP_NON2.Last().pointPrice;
                            double downPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_DN_NON2.Last().pointPrice;
                            double memsuRate = upPoint + downPoint;

                            _MODEL_RESULT_INFO.상승률for시장방향non2 = rate;
                            _MODEL_RESULT_INFO.시장방향TEXTnon2 = _MODEL_RESULT_INFO.Get시장방향(rate, memsuRate);
                        }
                        else
                        {
                            _MODEL_RESULT_INFO.상승률for시장방향non2 = double.NaN;
                            _MODEL_RESULT_INFO.시장방향TEXTnon2 = "NaN";
                        }
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.상승률for시장방향non2 = double.NaN;
                        _MODEL_RESULT_INFO.시장방향TEXTnon2 = "NaN";
                    }

                    // Non level 3 is anchored on 변곡점무관포인트DT3.
                    DateTime standIFPointTime_non3 = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.변곡점무관포인트DT3;
                    if (standIFPointTime_non3 != default(DateTime))
                    {
                        CODE_INFO[] standCandleNon3 = SERIES.Where(cp => cp.datetime == standIFPointTime_non3).ToArray();

                        if (standCandleNon3.Length != 0)
                        {
                            double standPrice = standCandleNon3[0].close;
                            double lastPrice = SERIES.Last().close;
                            double richRate = lastPrice - standPrice;
                            double rate = (richRate / standPrice) * 100;

                            double upPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_UP_NON3.Last().pointPrice;
                            double downPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_DN_NON3.Last().pointPrice;
                            double memsuRate = upPoint + downPoint;

                            _MODEL_RESULT_INFO.상승률for시장방향non3 = rate;
                            _MODEL_RESULT_INFO.시장방향TEXTnon3 = _MODEL_RESULT_INFO.Get시장방향(rate, memsuRate);
                        }
                        else
                        {
                            _MODEL_RESULT_INFO.상승률for시장방향non3 = double.NaN;
                            _MODEL_RESULT_INFO.시장방향TEXTnon3 = "NaN";
                        }
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.상승률for시장방향non3 = double.NaN;
                        _MODEL_RESULT_INFO.시장방향TEXTnon3 = "NaN";
                    }

                    // Non level 4 is anchored on 변곡점무관포인트DT4.
                    DateTime standIFPointTime_non4 = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.변곡점무관포인트DT4;
                    if (standIFPointTime_non4 != default(DateTime))
                    {
                        CODE_INFO[] standCandleNon4 = SERIES.Where(cp => cp.datetime == standIFPointTime_non4).ToArray();

                        if (standCandleNon4.Length != 0)
                        {
                            double standPrice = standCandleNon4[0].close;
                            double lastPrice = SERIES.Last().close;
                            double richRate = lastPrice - standPrice;
                            double rate = (richRate / standPrice) * 100;

                            double upPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_UP_NON4.Last().pointPrice;
                            double downPoint = _MODEL_CODE_INFO._IndexBetaByInflectionPoint.BETA_DN_NON4.Last().pointPrice;
                            double memsuRate = upPoint + downPoint;

                            _MODEL_RESULT_INFO.상승률for시장방향non4 = rate;
                            _MODEL_RESULT_INFO.시장방향TEXTnon4 = _MODEL_RESULT_INFO.Get시장방향(rate, memsuRate);
                        }
                        else
                        {
                            _MODEL_RESULT_INFO.상승률for시장방향non4 = double.NaN;
                            _MODEL_RESULT_INFO.시장방향TEXTnon4 = "NaN";
                        }
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.상승률for시장방향non4 = double.NaN;
                        _MODEL_RESULT_INFO.시장방향TEXTnon4 = "NaN";
                    }

                    // Runs only after all eight rise-rate results are stored.
                    SetRisk();

                    // Stores a separate list copy of the SERIES closes, in reversed order.
                    _MODEL_CODE_INFO.LIST_IndexCloses = closes != null ? new List<double>(closes) : null;

                    // Chart points are labelled with stock dates rather than SERIES dates, so
                    // SERIES[i] is drawn at stockDates[i].
                    DateTime[] stockDates = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.datetime).ToArray();
                    // The loop stops at the shorter of the stock dates and SERIES, so neither is
                    // read past its end.
                    for (int i = 0; i < stockDates.Length && i < SERIES.Count; i++)
                    {
                        DateTime dt = stockDates[i];
                        // The X argument is the stock date, formatted with
                        // _AxisLabelXFormatter._formatX.
                        string nowTime = dt.ToString(_AxisLabelXFormatter._formatX);
                        // Each point carries nine values in this order: low, high, open, close,
                        // rate, openPer, highPer, lowPer, closePer.
                        chartControl차트.Series["지수"].Points.Add(new SeriesPoint(nowTime, new double[] { SERIES[i].low, SERIES[i].high, SERIES[i].open, SERIES[i].close, SERIES[i].rate, SERIES[i].openPer, SERIES[i].highPer, SERIES[i].lowPer, SERIES[i].closePer }));
                        // One value per point: the inflection-point value at the same position.
                        chartControl차트.Series["지수변곡점"].Points.Add(new SeriesPoint(nowTime, new double[] { ifPoints[i] }));
                    }

                    ((diagram.SecondaryAxesY["Secondary_AxisY_Market"]).WholeRange).MinValue = lows.Min();
                    ((diagram.SecondaryAxesY["Secondary_AxisY_Market"]).WholeRange).MaxValue = highs.Max();

                    // The setting only switches visibility. The points and the secondary axis
                    // range above are set either way.
                    if (_Main._PageSub_Setting.Get지수변곡점Visible())
                    {
                        (this.chartControl차트.Series["지수"]).Visible = true;
                        (this.chartControl차트.Series["지수변곡점"]).Visible = true;
                    }
                    else
                    {
                        (this.chartControl차트.Series["지수"]).Visible = false;
                        (this.chartControl차트.Series["지수변곡점"]).Visible = false;
                    }
                }

                // The "D" branch runs whether or not the inflection-point block ran. When that
                // block was skipped, the beta lists read here still hold whatever they held
                // before.
                if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "D")
                {
                    // StockCloses.Last() throws when SERIES_STOCK is empty. The outer catch then
                    // skips this branch and also SetCalculatedSplitPrice.
                    double currentPrice = StockCloses.Last();
                    _MODEL_CHECK_DATA.AddCheckData("현재가", "", new double[] { currentPrice });
                    _MODEL_RESULT_INFO.CURR_PRICE = currentPrice;

                    _MODEL_RESULT_INFO.market = _MODEL_CODE_INFO.MARKET;

                    // Only the level-1 rise rate goes into check data here. The other rise rates
                    // are stored but not recorded.
                    _MODEL_CHECK_DATA.AddCheckData("상승률for시장방향", "", new double[] { _MODEL_RESULT_INFO.상승률for시장방향 });

                    // Takes the newest point of each beta list. It is NaN whenever that anchor was
                    // never reached.
                    _MODEL_RESULT_INFO.시장베타 = _MODEL_CODE_INFO.LIST_Beta.Last().pointPrice;
                    _MODEL_CHECK_DATA.AddCheckData("시장베타", "", new double[] { _MODEL_RESULT_INFO.시장베타 });

                    _MODEL_RESULT_INFO.시장베타2 = _MODEL_CODE_INFO.LIST_Beta2.Last().pointPrice;
                    _MODEL_CHECK_DATA.AddCheckData("시장베타2", "", new double[] { _MODEL_RESULT_INFO.시장베타2 });

                    _MODEL_RESULT_INFO.시장베타3 = _MODEL_CODE_INFO.LIST_Beta3.Last().pointPrice;
                    _MODEL_CHECK_DATA.AddCheckData("시장베타3", "", new double[] { _MODEL_RESULT_INFO.시장베타3 });

                    _MODEL_RESULT_INFO.시장베타4 = _MODEL_CODE_INFO.LIST_Beta4.Last().pointPrice;
                    _MODEL_CHECK_DATA.AddCheckData("시장베타4", "", new double[] { _MODEL_RESULT_INFO.시장베타4 });

                    // The non-level betas come from the LIST_Beta_non lists, anchored on DN1..DN4.
                    _MODEL_RESULT_INFO.시장베타non1 = _MODEL_CODE_INFO.LIST_Beta_non1.Last().pointPrice;
                    _MODEL_CHECK_DATA.AddCheckData("시장베타non1", "", new double[] { _MODEL_RESULT_INFO.시장베타non1 });

                    _MODEL_RESULT_INFO.시장베타non2 = _MODEL_CODE_INFO.LIST_Beta_non2.Last().pointPrice;
                    _MODEL_CHECK_DATA.AddCheckData("시장베타non2", "", new double[] { _MODEL_RESULT_INFO.시장베타non2 });

                    _MODEL_RESULT_INFO.시장베타non3 = _MODEL_CODE_INFO.LIST_Beta_non3.Last().pointPrice;
                    _MODEL_CHECK_DATA.AddCheckData("시장베타non3", "", new double[] { _MODEL_RESULT_INFO.시장베타non3 });

                    _MODEL_RESULT_INFO.시장베타non4 = _MODEL_CODE_INFO.LIST_Beta_non4.Last().pointPrice;
                    _MODEL_CHECK_DATA.AddCheckData("시장베타non4", "", new double[] { _MODEL_RESULT_INFO.시장베타non4 });

                    // The up and down values are copied only when their list has entries.
                    // Otherwise the result field keeps its earlier value, which still feeds the
                    // combination below.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_UP?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.상승베타 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("상승베타", "", new double[] { _MODEL_RESULT_INFO.상승베타 });
                    }
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_DN?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.하락베타 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("하락베타", "", new double[] { _MODEL_RESULT_INFO.하락베타 });
                    }

                    // 종합베타 is computed only when both values are numbers. Otherwise it becomes NaN
                    // and no check entry is written.
                    if (!double.IsNaN(_MODEL_RESULT_INFO.상승베타) && !double.IsNaN(_MODEL_RESULT_INFO.하락베타))
                    {
                        // Same sign: the difference. Example: 1.2 and 0.5 give 0.7, and -0.4 and
                        // -1.0 give 0.6.
                        if ((_MODEL_RESULT_INFO.상승베타 > 0 && _MODEL_RESULT_INFO.하락베타 > 0) || (_MODEL_RESULT_INFO.상승베타 < 0 && _MODEL_RESULT_INFO.하락베타 < 0))
                        {
                            _MODEL_RESULT_INFO.종합베타 = _MODEL_RESULT_INFO.상승베타 - _MODEL_RESULT_INFO.하락베타;
                        }
                        else if (_MODEL_RESULT_INFO.상승베타 > 0)
                        {
                            // Signs differ or one value is zero, and the up value is positive: the
                            // up value alone. Example: 0.9 and -0.3 give 0.9.
                            _MODEL_RESULT_INFO.종합베타 = _MODEL_RESULT_INFO.상승베타;
                        }
                        else if (_MODEL_RESULT_INFO.하락베타 > 0)
                        {
                            // Only the down value is positive: it is used alone. Example: -0.2 and
                            // 0.6 give 0.6.
                            _MODEL_RESULT_INFO.종합베타 = _MODEL_RESULT_INFO.하락베타;
                        }
                        else
                        {
                            // Reached when neither value is positive and at least one is zero, for
                            // example 0 and -1. 종합베타 keeps its previous value, and only a trace
                            // line is written.
                            Trace.WriteLine("종합베타 계산불가");
                        }
                        // Recorded in every case of the inner branch, so after the trace case the
                        // entry shows the unchanged value.
                        _MODEL_CHECK_DATA.AddCheckData("종합베타", "", new double[] { _MODEL_RESULT_INFO.종합베타 });
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.종합베타 = double.NaN;
                    }

                    // Level 2 combines BETA_UP2 and BETA_DN2 by the same rule: same-sign
                    // difference, else the positive one, else unchanged.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_UP2?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.상승베타2 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP2.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("상승베타2", "", new double[] { _MODEL_RESULT_INFO.상승베타2 });
                    }
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_DN2?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.하락베타2 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN2.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("하락베타2", "", new double[] { _MODEL_RESULT_INFO.하락베타2 });
                    }
                    // Both values must be numbers, as for level 1. Otherwise 종합베타2 becomes NaN
                    // without a check entry.
                    if (!double.IsNaN(_MODEL_RESULT_INFO.상승베타2) && !double.IsNaN(_MODEL_RESULT_INFO.하락베타2))
                    {
                        if ((_MODEL_RESULT_INFO.상승베타2 > 0 && _MODEL_RESULT_INFO.하락베타2 > 0) || (_MODEL_RESULT_INFO.상승베타2 < 0 && _MODEL_RESULT_INFO.하락베타2 < 0))
                        {
                            _MODEL_RESULT_INFO.종합베타2 = _MODEL_RESULT_INFO.상승베타2 - _MODEL_RESULT_INFO.하락베타2;
                        }
                        else if (_MODEL_RESULT_INFO.상승베타2 > 0)
                        {
                            _MODEL_RESULT_INFO.종합베타2 = _MODEL_RESULT_INFO.상승베타2;
                        }
                        else if (_MODEL_RESULT_INFO.하락베타2 > 0)
                        {
                            _MODEL_RESULT_INFO.종합베타2 = _MODEL_RESULT_INFO.하락베타2;
                        }
                        else
                        {
                            Trace.WriteLine("종합베타2 계산불가");
                        }
                        _MODEL_CHECK_DATA.AddCheckData("종합베타2", "", new double[] { _MODEL_RESULT_INFO.종합베타2 });
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.종합베타2 = double.NaN;
                    }

                    // Level 3 combines BETA_UP3 and BETA_DN3 by the level-1 rule.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_UP3?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.상승베타3 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP3.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("상승베타3", "", new double[] { _MODEL_RESULT_INFO.상승베타3 });
                    }
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_DN3?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.하락베타3 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN3.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("하락베타3", "", new double[] { _MODEL_RESULT_INFO.하락베타3 });
                    }
                    if (!double.IsNaN(_MODEL_RESULT_INFO.상승베타3) && !double.IsNaN(_MODEL_RESULT_INFO.하락베타3))
                    {
                        if ((_MODEL_RESULT_INFO.상승베타3 > 0 && _MODEL_RESULT_INFO.하락베타3 > 0) || (_MODEL_RESULT_INFO.상승베타3 < 0 && _MODEL_RESULT_INFO.하락베타3 < 0))
                        {
                            _MODEL_RESULT_INFO.종합베타3 = _MODEL_RESULT_INFO.상승베타3 - _MODEL_RESULT_INFO.하락베타3;
                        }
                        else if (_MODEL_RESULT_INFO.상승베타3 > 0)
                        {
                            _MODEL_RESULT_INFO.종합베타3 = _MODEL_RESULT_INFO.상승베타3;
                        }
                        else if (_MODEL_RESULT_INFO.하락베타3 > 0)
                        {
                            _MODEL_RESULT_INFO.종합베타3 = _MODEL_RESULT_INFO.하락베타3;
                        }
                        else
                        {
                            Trace.WriteLine("종합베타3 계산불가");
                        }
                        _MODEL_CHECK_DATA.AddCheckData("종합베타3", "", new double[] { _MODEL_RESULT_INFO.종합베타3 });
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.종합베타3 = double.NaN;
                    }

                    // Level 4 combines BETA_UP4 and BETA_DN4 by the level-1 rule.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_UP4?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.상승베타4 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP4.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("상승베타4", "", new double[] { _MODEL_RESULT_INFO.상승베타4 });
                    }
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_DN4?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.하락베타4 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN4.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("하락베타4", "", new double[] { _MODEL_RESULT_INFO.하락베타4 });
                    }
                    if (!double.IsNaN(_MODEL_RESULT_INFO.상승베타4) && !double.IsNaN(_MODEL_RESULT_INFO.하락베타4))
                    {
                        if ((_MODEL_RESULT_INFO.상승베타4 > 0 && _MODEL_RESULT_INFO.하락베타4 > 0) || (_MODEL_RESULT_INFO.상승베타4 < 0 && _MODEL_RESULT_INFO.하락베타4 < 0))
                        {
                            _MODEL_RESULT_INFO.종합베타4 = _MODEL_RESULT_INFO.상승베타4 - _MODEL_RESULT_INFO.하락베타4;
                        }
                        else if (_MODEL_RESULT_INFO.상승베타4 > 0)
                        {
                            _MODEL_RESULT_INFO.종합베타4 = _MODEL_RESULT_INFO.상승베타4;
                        }
                        else if (_MODEL_RESULT_INFO.하락베타4 > 0)
                        {
                            _MODEL_RESULT_INFO.종합베타4 = _MODEL_RESULT_INFO.하락베타4;
                        }
                        else
                        {
                            Trace.WriteLine("종합베타4 계산불가");
                        }
                        _MODEL_CHECK_DATA.AddCheckData("종합베타4", "", new double[] { _MODEL_RESULT_INFO.종합베타4 });
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.종합베타4 = double.NaN;
                    }

                    // The non levels read BETA_UP_NON1..4 and BETA_DN_NON1..4 of the stock
                    // analysis, not the SERIES analysis.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_UP_NON1?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.상승베타non1 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP_NON1.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("상승베타non1", "", new double[] { _MODEL_RESULT_INFO.상승베타non1 });
                    }
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_DN_NON1?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.하락베타non1 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN_NON1.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("하락베타non1", "", new double[] { _MODEL_RESULT_INFO.하락베타non1 });
                    }
                    // Non level 1 keeps the same NaN check and sign rule.
                    if (!double.IsNaN(_MODEL_RESULT_INFO.상승베타non1) && !double.IsNaN(_MODEL_RESULT_INFO.하락베타non1))
                    {
                        if ((_MODEL_RESULT_INFO.상승베타non1 > 0 && _MODEL_RESULT_INFO.하락베타non1 > 0) || (_MODEL_RESULT_INFO.상승베타non1 < 0 && _MODEL_RESULT_INFO.하락베타non1 < 0))
                        {
                            _MODEL_RESULT_INFO.종합베타non1 = _MODEL_RESULT_INFO.상승베타non1 - _MODEL_RESULT_INFO.하락베타non1;
                        }
                        else if (_MODEL_RESULT_INFO.상승베타non1 > 0)
                        {
                            _MODEL_RESULT_INFO.종합베타non1 = _MODEL_RESULT_INFO.상승베타non1;
                        }
                        else if (_MODEL_RESULT_INFO.하락베타non1 > 0)
                        {
                            _MODEL_RESULT_INFO.종합베타non1 = _MODEL_RESULT_INFO.하락베타non1;
                        }
                        else
                        {
                            Trace.WriteLine("종합베타non1 계산불가");
                        }
                        _MODEL_CHECK_DATA.AddCheckData("종합베타non1", "", new double[] { _MODEL_RESULT_INFO.종합베타non1 });
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.종합베타non1 = double.NaN;
                    }

                    // Non level 2 follows the same rule.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_UP_NON2?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.상승베타non2 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP_NON2.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("상승베타non2", "", new double[] { _MODEL_RESULT_INFO.상승베타non2 });
                    }
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_DN_NON2?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.하락베타non2 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN_NON2.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("하락베타non2", "", new double[] { _MODEL_RESULT_INFO.하락베타non2 });
                    }
                    if (!double.IsNaN(_MODEL_RESULT_INFO.상승베타non2) && !double.IsNaN(_MODEL_RESULT_INFO.하락베타non2))
                    {
                        if ((_MODEL_RESULT_INFO.상승베타non2 > 0 && _MODEL_RESULT_INFO.하락베타non2 > 0) || (_MODEL_RESULT_INFO.상승베타non2 < 0 && _MODEL_RESULT_INFO.하락베타non2 < 0))
                        {
                            _MODEL_RESULT_INFO.종합베타non2 = _MODEL_RESULT_INFO.상승베타non2 - _MODEL_RESULT_INFO.하락베타non2;
                        }
                        else if (_MODEL_RESULT_INFO.상승베타non2 > 0)
                        {
                            _MODEL_RESULT_INFO.종합베타non2 = _MODEL_RESULT_INFO.상승베타non2;
                        }
                        else if (_MODEL_RESULT_INFO.하락베타non2 > 0)
                        {
                            _MODEL_RESULT_INFO.종합베타non2 = _MODEL_RESULT_INFO.하락베타non2;
                        }
                        else
                        {
                            Trace.WriteLine("종합베타non2 계산불가");
                        }
                        _MODEL_CHECK_DATA.AddCheckData("종합베타non2", "", new double[] { _MODEL_RESULT_INFO.종합베타non2 });
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.종합베타non2 = double.NaN;
                    }

                    // Non level 3 follows the same rule.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_UP_NON3?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.상승베타non3 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP_NON3.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("상승베타non3", "", new double[] { _MODEL_RESULT_INFO.상승베타non3 });
                    }
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_DN_NON3?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.하락베타non3 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN_NON3.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("하락베타non3", "", new double[] { _MODEL_RESULT_INFO.하락베타non3 });
                    }
                    if (!double.IsNaN(_MODEL_RESULT_INFO.상승베타non3) && !double.IsNaN(_MODEL_RESULT_INFO.하락베타non3))
                    {
                        if ((_MODEL_RESULT_INFO.상승베타non3 > 0 && _MODEL_RESULT_INFO.하락베타non3 > 0) || (_MODEL_RESULT_INFO.상승베타non3 < 0 && _MODEL_RESULT_INFO.하락베타non3 < 0))
                        {
                            _MODEL_RESULT_INFO.종합베타non3 = _MODEL_RESULT_INFO.상승베타non3 - _MODEL_RESULT_INFO.하락베타non3;
                        }
                        else if (_MODEL_RESULT_INFO.상승베타non3 > 0)
                        {
                            _MODEL_RESULT_INFO.종합베타non3 = _MODEL_RESULT_INFO.상승베타non3;
                        }
                        else if (_MODEL_RESULT_INFO.하락베타non3 > 0)
                        {
                            _MODEL_RESULT_INFO.종합베타non3 = _MODEL_RESULT_INFO.하락베타non3;
                        }
                        else
                        {
                            Trace.WriteLine("종합베타non3 계산불가");
                        }
                        _MODEL_CHECK_DATA.AddCheckData("종합베타non3", "", new double[] { _MODEL_RESULT_INFO.종합베타non3 });
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.종합베타non3 = double.NaN;
                    }

                    // Non level 4 follows the same rule.
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_UP_NON4?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.상승베타non4 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_UP_NON4.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("상승베타non4", "", new double[] { _MODEL_RESULT_INFO.상승베타non4 });
                    }
                    if (_MODEL_CODE_INFO._StockBetaByInflectionPoint?.BETA_DN_NON4?.Count > 0)
                    {
                        _MODEL_RESULT_INFO.하락베타non4 = _MODEL_CODE_INFO._StockBetaByInflectionPoint.BETA_DN_NON4.Last().pointPrice;
                        _MODEL_CHECK_DATA.AddCheckData("하락베타non4", "", new double[] { _MODEL_RESULT_INFO.하락베타non4 });
                    }
                    if (!double.IsNaN(_MODEL_RESULT_INFO.상승베타non4) && !double.IsNaN(_MODEL_RESULT_INFO.하락베타non4))
                    {
                        if ((_MODEL_RESULT_INFO.상승베타non4 > 0 && _MODEL_RESULT_INFO.하락베타non4 > 0) || (_MODEL_RESULT_INFO.상승베타non4 < 0 && _MODEL_RESULT_INFO.하락베타non4 < 0))
                        {
                            _MODEL_RESULT_INFO.종합베타non4 = _MODEL_RESULT_INFO.상승베타non4 - _MODEL_RESULT_INFO.하락베타non4;
                        }
                        else if (_MODEL_RESULT_INFO.상승베타non4 > 0)
                        {
                            _MODEL_RESULT_INFO.종합베타non4 = _MODEL_RESULT_INFO.상승베타non4;
                        }
                        else if (_MODEL_RESULT_INFO.하락베타non4 > 0)
                        {
                            _MODEL_RESULT_INFO.종합베타non4 = _MODEL_RESULT_INFO.하락베타non4;
                        }
                        else
                        {
                            Trace.WriteLine("종합베타non4 계산불가");
                        }
                        _MODEL_CHECK_DATA.AddCheckData("종합베타non4", "", new double[] { _MODEL_RESULT_INFO.종합베타non4 });
                    }
                    else
                    {
                        _MODEL_RESULT_INFO.종합베타non4 = double.NaN;
                    }

                    // Runs only after every combined beta is set. The split count below reads 종합베타
                    // and 시장베타 after this call.
                    SetBetaValueByOption();
                    int recommend_split_count = 0;
                    // The return value goes to cant_calculate_split_price. The count comes back
                    // through the out parameter and is shown as text in the label.
                    _MODEL_RESULT_INFO.cant_calculate_split_price = _MODEL_RESULT_INFO.GET_RECOMMEND_SPLIT_COUNT(_MODEL_RESULT_INFO.종합베타, _MODEL_RESULT_INFO.시장베타, out recommend_split_count);
                    _MODEL_RESULT_INFO.RECOMMEND_SPLIT_COUNT = recommend_split_count;
                    this.labelControl시장강도커멘트.Text = _MODEL_RESULT_INFO.RECOMMEND_SPLIT_COUNT.ToString();

                    /// 
                    /// 240일 최고,최저가
                    /// 
                    List<double> hs = this._MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.high).ToList();
                    List<double> ls = this._MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.low).ToList();
                    //// 둘다 냅둘경우 일부종목이 240개 이상이 되어, 240개 이하 종목과 로직이 다르게 작용됨, 많을경우 Skip으로 첫번째 항목의 240개로 추출

                    int hs_count = hs.Count - 240;
                    // Start offset for the newest 240 values, floored at 0. Example: 300 highs
                    // skip 60 and keep items 60 through 299, while 150 highs keep all 150. The
                    // Take(240) then never cuts anything further.
                    if (hs_count < 0) hs_count = 0;
                    int ls_count = ls.Count - 240;
                    if (ls_count < 0) ls_count = 0;
                    // Max and Min cannot receive an empty list here, because StockCloses.Last()
                    // above already required at least one candle.
                    _MODEL_RESULT_INFO.최고가240일 = hs.Skip(hs_count).ToArray().Take(240).Max();
                    _MODEL_RESULT_INFO.최저가240일 = ls.Skip(ls_count).ToArray().Take(240).Min();
                    _MODEL_CHECK_DATA.AddCheckData("240일최고가", "", new double[] { _MODEL_RESULT_INFO.최고가240일 });
                    _MODEL_CHECK_DATA.AddCheckData("240일최저가", "", new double[] { _MODEL_RESULT_INFO.최저가240일 });
                    // Fundamentals come from the last gridDefaultInfos entry. When the grid is
                    // empty, these fields keep their earlier values but are still recorded below.
                    if (gridDefaultInfos.Count > 0)
                    {
                        CODE_INFO ttt = gridDefaultInfos.Last();
                        _MODEL_RESULT_INFO.BPS = ttt.bps;
                        _MODEL_RESULT_INFO.EPS = ttt.eps;
                        _MODEL_RESULT_INFO.ROE = ttt.roe;
                        _MODEL_RESULT_INFO.ROA = ttt.roa;
                        _MODEL_RESULT_INFO.PER = ttt.per;
                        _MODEL_RESULT_INFO.PBR = ttt.pbr;
                    }
                    _MODEL_CHECK_DATA.AddCheckData("BPS", "", new double[] { _MODEL_RESULT_INFO.BPS });
                    _MODEL_CHECK_DATA.AddCheckData("EPS", "", new double[] { _MODEL_RESULT_INFO.EPS });
                    _MODEL_CHECK_DATA.AddCheckData("ROE", "", new double[] { _MODEL_RESULT_INFO.ROE });
                    _MODEL_CHECK_DATA.AddCheckData("ROA", "", new double[] { _MODEL_RESULT_INFO.ROA });
                    _MODEL_CHECK_DATA.AddCheckData("PER", "", new double[] { _MODEL_RESULT_INFO.PER });
                    _MODEL_CHECK_DATA.AddCheckData("PBR", "", new double[] { _MODEL_RESULT_INFO.PBR });

                    // Example: 12000 and 8000 give 50. A 최저가240일 of 0 gives infinity or NaN, which
                    // then flows into 변동폭2.
                    _MODEL_RESULT_INFO.변동폭1 = (_MODEL_RESULT_INFO.최고가240일 - _MODEL_RESULT_INFO.최저가240일) / _MODEL_RESULT_INFO.최저가240일 * 100;
                    _MODEL_CHECK_DATA.AddCheckData("변동폭1", "(최고가240일-최저가240일)/최저가240일*100", new double[] { _MODEL_RESULT_INFO.변동폭1 });

                    // GetROE밴드승수 returns the multiplier that both 변동폭2 and 가치밴드하단값1 reuse.
                    _MODEL_RESULT_INFO.ROE밴드승수 = this.GetROE밴드승수(_MODEL_RESULT_INFO.ROE);
                    _MODEL_CHECK_DATA.AddCheckData("ROE밴드승수", "10↑:1.3, 4↑:1.2, -1↑:1.1, -3↑:0.8, -6↑:0.6, 그외:0.5", new double[] { _MODEL_RESULT_INFO.ROE밴드승수 });

                    _MODEL_RESULT_INFO.변동폭2 = _MODEL_RESULT_INFO.변동폭1 * _MODEL_RESULT_INFO.ROE밴드승수;
                    _MODEL_CHECK_DATA.AddCheckData("변동폭2", "변동폭1 * ROE밴드승수", new double[] { _MODEL_RESULT_INFO.변동폭2 });

                    // Example: ROE 12 and ROA 4 give 200. An ROA of 0 gives infinity or NaN.
                    _MODEL_RESULT_INFO.ROA민감도 = Math.Abs(_MODEL_RESULT_INFO.ROE - _MODEL_RESULT_INFO.ROA) / _MODEL_RESULT_INFO.ROA * 100;
                    _MODEL_CHECK_DATA.AddCheckData("ROA민감도", "Abs(ROE-ROA)/ROA*100", new double[] { _MODEL_RESULT_INFO.ROA민감도 });

                    // NaN, infinity and anything above 100 become 50, so the example's 200 becomes
                    // 50. Negative values are kept: ROE 2 and ROA -4 give -150.
                    if (double.IsNaN(_MODEL_RESULT_INFO.ROA민감도) || double.IsInfinity(_MODEL_RESULT_INFO.ROA민감도) || _MODEL_RESULT_INFO.ROA민감도 > 100) _MODEL_RESULT_INFO.ROA민감도 = 50;
                    // This second check entry holds the adjusted value; the raw value was recorded
                    // just above.
                    _MODEL_CHECK_DATA.AddCheckData("ROA조정민감도", "IsNaN(ROA민감도), IsInfinity(ROA민감도), ROA민감도 > 100 일경우", new double[] { _MODEL_RESULT_INFO.ROA민감도 });
                    // Example: BPS 10000 and a multiplier of 1.2 give 12000.
                    _MODEL_RESULT_INFO.가치밴드하단값1 = _MODEL_RESULT_INFO.BPS * _MODEL_RESULT_INFO.ROE밴드승수;
                    _MODEL_CHECK_DATA.AddCheckData("가치밴드하단값1", "BPS*ROE밴드승수", new double[] { _MODEL_RESULT_INFO.가치밴드하단값1 });

                    // The absolute value makes the sign of EPS irrelevant. Example: an EPS of 1500
                    // or -1500 with BPS 10000 gives 15.
                    _MODEL_RESULT_INFO.PE비율 = Math.Abs(_MODEL_RESULT_INFO.EPS) / _MODEL_RESULT_INFO.BPS * 100;
                    _MODEL_CHECK_DATA.AddCheckData("PE비율", "Abs(EPS)/BPS*100", new double[] { _MODEL_RESULT_INFO.PE비율 });

                    // Copies PE비율 and caps it at 40 right after its check entry is written.
                    _MODEL_RESULT_INFO.PE40조정비율 = _MODEL_RESULT_INFO.PE비율;
                    _MODEL_CHECK_DATA.AddCheckData("PE40조정비율", "40초과=40", new double[] { _MODEL_RESULT_INFO.PE40조정비율 });
                    if (_MODEL_RESULT_INFO.PE40조정비율 > 40) _MODEL_RESULT_INFO.PE40조정비율 = 40;
                    // Lowers 가치밴드하단값1 by PE비율 percent. Example: 12000 and 15 give 12000 - 1800 =
                    // 10200.
                    _MODEL_RESULT_INFO.가치밴드하단값2 = _MODEL_RESULT_INFO.가치밴드하단값1 - (_MODEL_RESULT_INFO.가치밴드하단값1 * _MODEL_RESULT_INFO.PE비율 / 100);
                    _MODEL_CHECK_DATA.AddCheckData("가치밴드하단값2", "가치밴드하단값1-(가치밴드하단값1*PE비율/100)", new double[] { _MODEL_RESULT_INFO.가치밴드하단값2 });

                    // currentPrice is the last stock close. Example: 14000 and 12000 give 500.
                    _MODEL_RESULT_INFO.PER폭 = (currentPrice - _MODEL_RESULT_INFO.가치밴드하단값1) / 4;
                    _MODEL_CHECK_DATA.AddCheckData("PER폭", "(현재가 - 가치밴드하단값1) / 4", new double[] { _MODEL_RESULT_INFO.PER폭 });

                    // Example: a price of 14000 and 가치밴드하단값2 of 10200 give 950.
                    _MODEL_RESULT_INFO.PBR폭 = (currentPrice - _MODEL_RESULT_INFO.가치밴드하단값2) / 4;
                    _MODEL_CHECK_DATA.AddCheckData("PBR폭", "(현재가 - 가치밴드하단값2) / 4", new double[] { _MODEL_RESULT_INFO.PBR폭 });

                    // With the adjusted ROA민감도 of 50 this is 0.5. A negative ROA민감도 gives a value
                    // above 1.
                    _MODEL_RESULT_INFO.ROA폭율 = (100 - _MODEL_RESULT_INFO.ROA민감도) / 100;
                    _MODEL_CHECK_DATA.AddCheckData("ROA폭율", "(100 - ROA민감도) / 100", new double[] { _MODEL_RESULT_INFO.ROA폭율 });

                    // Example: 10200 gives 8160.
                    _MODEL_RESULT_INFO.ROA분할가MIN = _MODEL_RESULT_INFO.가치밴드하단값2 * 0.8;
                    _MODEL_CHECK_DATA.AddCheckData("ROA분할가MIN", "가치밴드하단값2 * 0.8", new double[] { _MODEL_RESULT_INFO.ROA분할가MIN });

                    // Example: a PE비율 of 15 gives 0.85.
                    _MODEL_RESULT_INFO.ROE폭율 = (100 - _MODEL_RESULT_INFO.PE비율) / 100;
                    _MODEL_CHECK_DATA.AddCheckData("ROE폭율", "(100 - PE비율) / 100", new double[] { _MODEL_RESULT_INFO.ROE폭율 });

                    // Example: 12000 gives 9600.
                    _MODEL_RESULT_INFO.ROE분할가MIN = _MODEL_RESULT_INFO.가치밴드하단값1 * 0.8;
                    _MODEL_CHECK_DATA.AddCheckData("ROE분할가MIN", "가치밴드하단값1 * 0.8", new double[] { _MODEL_RESULT_INFO.ROE분할가MIN });

                    // Called last in this branch, after every result field above is set.
                    CalculateSplitPrice();
                }

                // Runs for every chart type, outside the "D" branch, but only when nothing above
                // threw.
                SetCalculatedSplitPrice();
                // Stores the reversed and possibly truncated SERIES. When no truncation happened,
                // this is the same list object the caller passed in.
                _MODEL_CODE_INFO.SERIS_INDEX = SERIES;

            }
            catch (Exception ex)
            {
                // Logs the full exception text and swallows it. Fields set before the failure keep
                // their new values, and later fields keep their old ones.
                Utils.WriteSystemLogToLocal("Exception On Page3_GetStock_RFold_Info - UpdatemarketCandle Calculate Beta - " + ex.ToString());
            }
        }
    }
}
