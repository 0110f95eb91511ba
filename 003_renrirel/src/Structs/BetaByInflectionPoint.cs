/*
 * Scans a price series backwards to fill up to four up and four down point slots from its positive
 * inflection values. It then walks forward and builds, for every bar, sixteen series of Utils.Beta
 * results measured from those points and from up to four caller-given dates. The constructor only
 * stores the three parallel lists. Calculate first draws two straight reference lines from the
 * first close, then feeds an IF_CIRCLE3 to fill the slots, then compares each bar's growing window
 * of closes with the matching line. Each BETA list gets one entry per bar, aligned with
 * LIST_Datetime, with NaN wherever no value applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonControlLibrary;

namespace renrirel.Structs
{
    public class BetaByInflectionPoint
    {
        /// <summary>
        /// The three inputs must stay index-aligned: entry i of the closes and inflection lists
        /// belongs to LIST_Datetime[i]. An inflection list shorter than the date list throws during
        /// the backward scan. A shorter closes list does not throw past bar 0; Skip and Take just
        /// clip its windows, so they come out shorter than the reference-line windows.
        /// </summary>
        private List<DateTime> LIST_Datetime { get; set; } = null;
        private List<double> LIST_Closes { get; set; } = null;
        private List<double> LIST_InflectionPoint { get; set; } = null;

        /// <summary>
        /// Calculate fills these slots in backward-scan order, newest bar first. The first accepted
        /// up point lands in _UP, the next in _UP2, and so on up to _UP4. The _DN slots fill the
        /// same way. A slot left null means fewer points were accepted, and every beta series tied
        /// to it stays NaN.
        /// </summary>
        public IF_POINT 최근변곡점_UP { get; set; } = null;
        public IF_POINT 최근변곡점_DN { get; set; } = null;
        public IF_POINT 최근변곡점_UP2 { get; set; } = null;
        public IF_POINT 최근변곡점_DN2 { get; set; } = null;
        public IF_POINT 최근변곡점_UP3 { get; set; } = null;
        public IF_POINT 최근변곡점_DN3 { get; set; } = null;
        public IF_POINT 최근변곡점_UP4 { get; set; } = null;
        public IF_POINT 최근변곡점_DN4 { get; set; } = null;

        /// <summary>
        /// Calculate stores its caller dates here. DateTime.MinValue, which is also
        /// default(DateTime), disables the matching pair of BETA_*_NON lists, so they hold only
        /// NaN.
        /// </summary>
        public DateTime 변곡점무관포인트DT1 { get; set; } = DateTime.MinValue;
        public DateTime 변곡점무관포인트DT2 { get; set; } = DateTime.MinValue;
        public DateTime 변곡점무관포인트DT3 { get; set; } = DateTime.MinValue;
        public DateTime 변곡점무관포인트DT4 { get; set; } = DateTime.MinValue;

        /// <summary>
        /// There is one list per point slot, each holding one IF_POINT per bar. Its value is the
        /// beta from that slot's start bar up to the bar. UP lists compare against the rising
        /// reference line and DN lists against the falling one.
        /// </summary>
        public List<IF_POINT> BETA_UP { get; set; } = null;
        public List<IF_POINT> BETA_DN { get; set; } = null;
        public List<IF_POINT> BETA_UP2 { get; set; } = null;
        public List<IF_POINT> BETA_DN2 { get; set; } = null;
        public List<IF_POINT> BETA_UP3 { get; set; } = null;
        public List<IF_POINT> BETA_DN3 { get; set; } = null;
        public List<IF_POINT> BETA_UP4 { get; set; } = null;
        public List<IF_POINT> BETA_DN4 { get; set; } = null;

        /// <summary>
        /// Each caller date gets two lists: one measured against the rising line and one against
        /// the falling line. Both start on the same bar.
        /// </summary>
        public List<IF_POINT> BETA_UP_NON1 { get; set; } = null;
        public List<IF_POINT> BETA_DN_NON1 { get; set; } = null;
        public List<IF_POINT> BETA_UP_NON2 { get; set; } = null;
        public List<IF_POINT> BETA_DN_NON2 { get; set; } = null;
        public List<IF_POINT> BETA_UP_NON3 { get; set; } = null;
        public List<IF_POINT> BETA_DN_NON3 { get; set; } = null;
        public List<IF_POINT> BETA_UP_NON4 { get; set; } = null;
        public List<IF_POINT> BETA_DN_NON4 { get; set; } = null;


        /// <summary>
        /// The lists are stored as references, not copies, so changes the caller makes after
        /// construction show up in the next Calculate call.
        /// </summary>
        public BetaByInflectionPoint(
            List<DateTime> LIST_Datetime,
            List<double> LIST_Closes,
            List<double> LIST_InflectionPoint)
        {
            this.LIST_Datetime = LIST_Datetime;
            this.LIST_Closes = LIST_Closes;
            this.LIST_InflectionPoint = LIST_InflectionPoint;
        }

        /// <summary>
        /// Recomputes every output from the stored lists; a date left at default disables its NON
        /// pair. The point slots are cleared on every call. The BETA lists are replaced only when
        /// LIST_Datetime is non-empty, so with an empty list they keep whatever an earlier call
        /// left (null before the first call).
        /// </summary>
        public void Calculate(DateTime non1 = default, DateTime non2 = default, DateTime non3 = default, DateTime non4 = default)
        {
            변곡점무관포인트DT1 = non1;
            변곡점무관포인트DT2 = non2;
            변곡점무관포인트DT3 = non3;
            변곡점무관포인트DT4 = non4;

            최근변곡점_UP = null;
            최근변곡점_DN = null;
            최근변곡점_UP2 = null;
            최근변곡점_DN2 = null;
            최근변곡점_UP3 = null;
            최근변곡점_DN3 = null;
            최근변곡점_UP4 = null;
            최근변곡점_DN4 = null;

            if (LIST_Datetime.Count > 0)
            {
                double[] ObjList_UP = new double[LIST_Datetime.Count];
                double[] ObjList_DN = new double[LIST_Datetime.Count];

                double stepUP = LIST_Closes[0] * 1.2 / LIST_Datetime.Count;
                double stepDN = LIST_Closes[0] * 0.8 / LIST_Datetime.Count;

                for (int i = 0; i < LIST_Datetime.Count; i++)
                {
                    // price is the first close on every pass, not bar i's close, so the lines
                    // depend on nothing but that one value and the bar count.
                    double price = LIST_Closes[0];

                    ObjList_UP[i] = price + (stepUP * i);
                    ObjList_DN[i] = price - (stepDN * i);
                }

                // One IF_CIRCLE3 instance is shared across the whole scan. It receives values
                // newest bar first, and CheckUP and CheckDN are asked right after every Add.
                IF_CIRCLE3 dateJudgClass = new IF_CIRCLE3();

                // Walking from the last bar to the first makes the lowest-numbered slots take the
                // points met closest to the end of the series.
                for (int i = LIST_Datetime.Count - 1; i >= 0; i--)
                {
                    DateTime dtime = LIST_Datetime[i];
                    double ifPoint = LIST_InflectionPoint[i];

                    // Only strictly positive values are fed in. Zero, negative and NaN entries are
                    // skipped, since NaN > 0 is false.
                    if (ifPoint > 0)
                    {
                        dateJudgClass.Add(dtime, ifPoint, i);

                        // Each successful check fills at most one slot: the first one still null
                        // in the order UP, UP2, UP3, UP4. Once all four are set, further up checks
                        // change nothing.
                        if (dateJudgClass.CheckUP() == true)
                        {
                            if (최근변곡점_UP == null)
                            {
                                var tempPoint = dateJudgClass.GetUPPoint();
                                // realIndex counts back from the last bar to pointIndex, and the
                                // point is kept only when that distance exceeds 5. With Count 100,
                                // pointIndex 94 gives 5 and is dropped, while 93 gives 6 and is
                                // kept. A dropped point leaves the slot null, so the next
                                // successful check tries the same slot again.
                                var realIndex = (LIST_Datetime.Count - 1) - tempPoint.pointIndex;
                                if (realIndex > 5)  최근변곡점_UP = dateJudgClass.GetUPPoint();
                            }
                            else if (최근변곡점_UP2 == null)
                            {
                                var tempPoint = dateJudgClass.GetUPPoint();
                                var realIndex = (LIST_Datetime.Count - 1) - tempPoint.pointIndex;
                                if (realIndex > 5) 최근변곡점_UP2 = dateJudgClass.GetUPPoint();
                            }
                            else if (최근변곡점_UP3 == null)
                            {
                                var tempPoint = dateJudgClass.GetUPPoint();
                                var realIndex = (LIST_Datetime.Count - 1) - tempPoint.pointIndex;
                                if (realIndex > 5) 최근변곡점_UP3 = dateJudgClass.GetUPPoint();
                            }
                            else if (최근변곡점_UP4 == null)
                            {
                                var tempPoint = dateJudgClass.GetUPPoint();
                                var realIndex = (LIST_Datetime.Count - 1) - tempPoint.pointIndex;
                                if (realIndex > 5) 최근변곡점_UP4 = dateJudgClass.GetUPPoint();
                            }
                        }
                        // The down check runs after the up check on the same step, and
                        // independently of it, so one Add can fill an up slot and a down slot
                        // together. The DN slots use the same distance filter.
                        if (dateJudgClass.CheckDN() == true)
                        {
                            if (최근변곡점_DN == null)
                            {
                                var tempPoint = dateJudgClass.GetDNPoint();
                                var realIndex = (LIST_Datetime.Count - 1) - tempPoint.pointIndex;
                                if (realIndex > 5) 최근변곡점_DN = dateJudgClass.GetDNPoint();
                            }
                            else if (최근변곡점_DN2 == null)
                            {
                                var tempPoint = dateJudgClass.GetDNPoint();
                                var realIndex = (LIST_Datetime.Count - 1) - tempPoint.pointIndex;
                                if (realIndex > 5) 최근변곡점_DN2 = dateJudgClass.GetDNPoint();
                            }
                            else if (최근변곡점_DN3 == null)
                            {
                                var tempPoint = dateJudgClass.GetDNPoint();
                                var realIndex = (LIST_Datetime.Count - 1) - tempPoint.pointIndex;
                                if (realIndex > 5) 최근변곡점_DN3 = dateJudgClass.GetDNPoint();
                            }
                            else if (최근변곡점_DN4 == null)
                            {
                                var tempPoint = dateJudgClass.GetDNPoint();
                                var realIndex = (LIST_Datetime.Count - 1) - tempPoint.pointIndex;
                                if (realIndex > 5) 최근변곡점_DN4 = dateJudgClass.GetDNPoint();
                            }
                        }
                    }
                }


                // All sixteen lists are replaced rather than cleared, so lists handed out by an
                // earlier call keep their old contents.
                BETA_UP = new List<IF_POINT>();
                BETA_DN = new List<IF_POINT>();
                BETA_UP2 = new List<IF_POINT>();
                BETA_DN2 = new List<IF_POINT>();
                BETA_UP3 = new List<IF_POINT>();
                BETA_DN3 = new List<IF_POINT>();
                BETA_UP4 = new List<IF_POINT>();
                BETA_DN4 = new List<IF_POINT>();

                BETA_UP_NON1 = new List<IF_POINT>();
                BETA_DN_NON1 = new List<IF_POINT>();
                BETA_UP_NON2 = new List<IF_POINT>();
                BETA_DN_NON2 = new List<IF_POINT>();
                BETA_UP_NON3 = new List<IF_POINT>();
                BETA_DN_NON3 = new List<IF_POINT>();
                BETA_UP_NON4 = new List<IF_POINT>();
                BETA_DN_NON4 = new List<IF_POINT>();

                // Each start index stays -1 until its series first qualifies, then holds that
                // bar's index for the rest of the loop. start1 to start8 pair with the point slots
                // in property order (UP, DN, UP2, DN2 and so on). start9 to start16 pair with the
                // UP and DN lists of non1 to non4.
                int start1 = -1, start2 = -1, start3 = -1, start4 = -1, start5 = -1, start6 = -1, start7 = -1, start8 = -1;
                int start9 = -1, start10 = -1, start11 = -1, start12 = -1, start13 = -1, start14 = -1, start15 = -1, start16 = -1;

                for (int i = 0; i < LIST_Datetime.Count; i++)
                {
                    // Every beta starts as NaN on each bar, so a series that has not started yet
                    // records NaN for that bar.
                    double beta = double.NaN, beta2 = double.NaN, beta3 = double.NaN, beta4 = double.NaN, beta5 = double.NaN, beta6 = double.NaN, beta7 = double.NaN, beta8 = double.NaN;
                    double beta9 = double.NaN, beta10 = double.NaN, beta11 = double.NaN, beta12 = double.NaN, beta13 = double.NaN, beta14 = double.NaN, beta15 = double.NaN, beta16 = double.NaN;

                    DateTime time = LIST_Datetime[i];

                    // Bar 0 never computes a beta, so all sixteen lists get NaN at index 0.
                    if (i > 0)
                    {
                        if (최근변곡점_UP != null  && 최근변곡점_UP.pointDateTime <= time)
                        {
                            // start1 is set at the first bar, in loop order, that passes the date
                            // test, and no later bar moves it. A point dated on or before bar 0
                            // still starts at bar 1, because the test only runs for i > 0. Bar 1
                            // then gets an empty window, and bar 2 gets a window of bar 2 alone.
                            if (start1 == -1) start1 = i;

                            // The window skips the start bar itself and takes bars start+1 through
                            // i, clipped at the end; at i equal to start it is empty, e.g.
                            // start 10 and i 12 gives bars 11 and 12.
                            double[] ClosesTemp1 = LIST_Closes.Skip(start1 + 1).Take(i - start1).ToArray();
                            double[] ClosesTemp2 = ObjList_UP.Skip(start1 + 1).Take(i - start1).ToArray();

                            // Both windows pass through Utils.CalculateProfits and then
                            // Utils.Beta, with the reference line first and the closes second. The
                            // two windows cover the same bar range.
                            double[] ClosesTemperrY = Utils.CalculateProfits(ClosesTemp1);
                            double[] ClosesTemperrY2 = Utils.CalculateProfits(ClosesTemp2);

                            // An exception from Utils.Beta and an infinite result both become NaN.
                            // Every stored value is therefore either finite or NaN.
                            try
                            {
                                beta = Utils.Beta(ClosesTemperrY2, ClosesTemperrY);
                                if (double.IsInfinity(beta) == true) beta = double.NaN;
                            }
                            catch (Exception ex)
                            {
                                beta = double.NaN;
                            }
                        }
                        // Same procedure as the UP block, but against the falling line. Nesting
                        // the date test instead of joining it with && has the same effect.
                        if (최근변곡점_DN != null)
                        {
                            if (최근변곡점_DN.pointDateTime <= time)
                            {
                                if (start2 == -1) start2 = i;

                                double[] ClosesTemp1 = LIST_Closes.Skip(start2 + 1).Take(i - start2).ToArray();
                                double[] ClosesTemp2 = ObjList_DN.Skip(start2 + 1).Take(i - start2).ToArray();

                                double[] ClosesTemperrY = Utils.CalculateProfits(ClosesTemp1);
                                double[] ClosesTemperrY2 = Utils.CalculateProfits(ClosesTemp2);

                                try
                                {
                                    beta2 = Utils.Beta(ClosesTemperrY2, ClosesTemperrY);
                                    if (double.IsInfinity(beta2) == true) beta2 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta2 = double.NaN;
                                }
                            }
                        }

                        // The blocks for UP2 through DN4 repeat this pattern with their own start
                        // indices. UP slots always read ObjList_UP and DN slots always read
                        // ObjList_DN.
                        if (최근변곡점_UP2 != null)
                        {
                            if (최근변곡점_UP2.pointDateTime <= time)
                            {
                                if (start3 == -1) start3 = i;

                                double[] ClosesTemp1 = LIST_Closes.Skip(start3 + 1).Take(i - start3).ToArray();
                                double[] ClosesTemp2 = ObjList_UP.Skip(start3 + 1).Take(i - start3).ToArray();

                                double[] ClosesTemperrY = Utils.CalculateProfits(ClosesTemp1);
                                double[] ClosesTemperrY2 = Utils.CalculateProfits(ClosesTemp2);

                                try
                                {
                                    beta3 = Utils.Beta(ClosesTemperrY2, ClosesTemperrY);
                                    if (double.IsInfinity(beta3) == true) beta3 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta3 = double.NaN;
                                }
                            }
                        }
                        if (최근변곡점_DN2 != null)
                        {
                            if (최근변곡점_DN2.pointDateTime <= time)
                            {
                                if (start4 == -1) start4 = i;

                                double[] ClosesTemp1 = LIST_Closes.Skip(start4 + 1).Take(i - start4).ToArray();
                                double[] ClosesTemp2 = ObjList_DN.Skip(start4 + 1).Take(i - start4).ToArray();

                                double[] ClosesTemperrY = Utils.CalculateProfits(ClosesTemp1);
                                double[] ClosesTemperrY2 = Utils.CalculateProfits(ClosesTemp2);

                                try
                                {
                                    beta4 = Utils.Beta(ClosesTemperrY2, ClosesTemperrY);
                                    if (double.IsInfinity(beta4) == true) beta4 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta4 = double.NaN;
                                }
                            }
                        }

                        if (최근변곡점_UP3 != null)
                        {
                            if (최근변곡점_UP3.pointDateTime <= time)
                            {
                                if (start5 == -1) start5 = i;

                                double[] ClosesTemp1 = LIST_Closes.Skip(start5 + 1).Take(i - start5).ToArray();
                                double[] ClosesTemp2 = ObjList_UP.Skip(start5 + 1).Take(i - start5).ToArray();

                                double[] ClosesTemperrY = Utils.CalculateProfits(ClosesTemp1);
                                double[] ClosesTemperrY2 = Utils.CalculateProfits(ClosesTemp2);

                                try
                                {
                                    beta5 = Utils.Beta(ClosesTemperrY2, ClosesTemperrY);
                                    if (double.IsInfinity(beta5) == true) beta5 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta5 = double.NaN;
                                }
                            }
                        }
                        if (최근변곡점_DN3 != null)
                        {
                            if (최근변곡점_DN3.pointDateTime <= time)
                            {
                                if (start6 == -1) start6 = i;

                                double[] ClosesTemp1 = LIST_Closes.Skip(start6 + 1).Take(i - start6).ToArray();
                                double[] ClosesTemp2 = ObjList_DN.Skip(start6 + 1).Take(i - start6).ToArray();

                                double[] ClosesTemperrY = Utils.CalculateProfits(ClosesTemp1);
                                double[] ClosesTemperrY2 = Utils.CalculateProfits(ClosesTemp2);

                                try
                                {
                                    beta6 = Utils.Beta(ClosesTemperrY2, ClosesTemperrY);
                                    if (double.IsInfinity(beta6) == true) beta6 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta6 = double.NaN;
                                }
                            }
                        }

                        if (최근변곡점_UP4 != null)
                        {
                            if (최근변곡점_UP4.pointDateTime <= time)
                            {
                                if (start7 == -1) start7 = i;

                                double[] ClosesTemp1 = LIST_Closes.Skip(start7 + 1).Take(i - start7).ToArray();
                                double[] ClosesTemp2 = ObjList_UP.Skip(start7 + 1).Take(i - start7).ToArray();

                                double[] ClosesTemperrY = Utils.CalculateProfits(ClosesTemp1);
                                double[] ClosesTemperrY2 = Utils.CalculateProfits(ClosesTemp2);

                                try
                                {
                                    beta7 = Utils.Beta(ClosesTemperrY2, ClosesTemperrY);
                                    if (double.IsInfinity(beta7) == true) beta7 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta7 = double.NaN;
                                }
                            }
                        }
                        if (최근변곡점_DN4 != null)
                        {
                            if (최근변곡점_DN4.pointDateTime <= time)
                            {
                                if (start8 == -1) start8 = i;

                                double[] ClosesTemp1 = LIST_Closes.Skip(start8 + 1).Take(i - start8).ToArray();
                                double[] ClosesTemp2 = ObjList_DN.Skip(start8 + 1).Take(i - start8).ToArray();

                                double[] ClosesTemperrY = Utils.CalculateProfits(ClosesTemp1);
                                double[] ClosesTemperrY2 = Utils.CalculateProfits(ClosesTemp2);

                                try
                                {
                                    beta8 = Utils.Beta(ClosesTemperrY2, ClosesTemperrY);
                                    if (double.IsInfinity(beta8) == true) beta8 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta8 = double.NaN;
                                }
                            }
                        }


                        // A caller date equal to DateTime.MinValue skips the block. Otherwise one
                        // date drives two series: beta9 against the rising line and beta10 against
                        // the falling line.
                        if (non1 != DateTime.MinValue)
                        {
                            if (non1 <= time)
                            {
                                if (start9 == -1) start9 = i;

                                double[] ClosesTemp1 = LIST_Closes.Skip(start9 + 1).Take(i - start9).ToArray();
                                double[] ClosesTemp2 = ObjList_UP.Skip(start9 + 1).Take(i - start9).ToArray();

                                double[] ClosesTemperrY = Utils.CalculateProfits(ClosesTemp1);
                                double[] ClosesTemperrY2 = Utils.CalculateProfits(ClosesTemp2);

                                try
                                {
                                    beta9 = Utils.Beta(ClosesTemperrY2, ClosesTemperrY);
                                    if (double.IsInfinity(beta9) == true) beta9 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta9 = double.NaN;
                                }


                                // start10 is set in the same branch and on the same bar as start9,
                                // so the rising and falling windows for non1 always cover
                                // identical bars.
                                if (start10 == -1) start10 = i;
                                
                                double[] ClosesTemp3 = LIST_Closes.Skip(start10 + 1).Take(i - start10).ToArray();
                                double[] ClosesTemp4 = ObjList_DN.Skip(start10 + 1).Take(i - start10).ToArray();

                                double[] ClosesTemperrY4 = Utils.CalculateProfits(ClosesTemp3);
                                // Here ClosesTemperrY3 comes from the reference line and
                                // ClosesTemperrY4 from the closes. The reference still goes first
                                // into Utils.Beta, as in the other blocks.
                                double[] ClosesTemperrY3 = Utils.CalculateProfits(ClosesTemp4);

                                try
                                {
                                    beta10 = Utils.Beta(ClosesTemperrY3, ClosesTemperrY4);
                                    if (double.IsInfinity(beta10) == true) beta10 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta10 = double.NaN;
                                }
                            }
                        }
                        // non2, non3 and non4 repeat the non1 pattern with start11/start12,
                        // start13/start14 and start15/start16 respectively.
                        if (non2 != DateTime.MinValue)
                        {
                            if (non2 <= time)
                            {
                                if (start11 == -1) start11 = i;
                                
                                double[] ClosesTemp1 = LIST_Closes.Skip(start11 + 1).Take(i - start11).ToArray();
                                double[] ClosesTemp2 = ObjList_UP.Skip(start11 + 1).Take(i - start11).ToArray();

                                double[] ClosesTemperrY = Utils.CalculateProfits(ClosesTemp1);
                                double[] ClosesTemperrY2 = Utils.CalculateProfits(ClosesTemp2);

                                try
                                {
                                    beta11 = Utils.Beta(ClosesTemperrY2, ClosesTemperrY);
                                    if (double.IsInfinity(beta11) == true) beta11 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta11 = double.NaN;
                                }

                                if (start12 == -1) start12 = i;
                                
                                double[] ClosesTemp3 = LIST_Closes.Skip(start12 + 1).Take(i - start12).ToArray();
                                double[] ClosesTemp4 = ObjList_DN.Skip(start12 + 1).Take(i - start12).ToArray();

                                double[] ClosesTemperrY4 = Utils.CalculateProfits(ClosesTemp3);
                                double[] ClosesTemperrY3 = Utils.CalculateProfits(ClosesTemp4);

                                try
                                {
                                    beta12 = Utils.Beta(ClosesTemperrY3, ClosesTemperrY4);
                                    if (double.IsInfinity(beta12) == true) beta12 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta12 = double.NaN;
                                }
                            }
                        }



                        if (non3 != DateTime.MinValue)
                        {
                            if (non3 <= time)
                            {
                                if (start13 == -1) start13 = i;

                                double[] ClosesTemp1 = LIST_Closes.Skip(start13 + 1).Take(i - start13).ToArray();
                                double[] ClosesTemp2 = ObjList_UP.Skip(start13 + 1).Take(i - start13).ToArray();

                                double[] ClosesTemperrY = Utils.CalculateProfits(ClosesTemp1);
                                double[] ClosesTemperrY2 = Utils.CalculateProfits(ClosesTemp2);

                                try
                                {
                                    beta13 = Utils.Beta(ClosesTemperrY2, ClosesTemperrY);
                                    if (double.IsInfinity(beta13) == true) beta13 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta13 = double.NaN;
                                }

                                if (start14 == -1) start14 = i;
                                
                                double[] ClosesTemp3 = LIST_Closes.Skip(start14 + 1).Take(i - start14).ToArray();
                                double[] ClosesTemp4 = ObjList_DN.Skip(start14 + 1).Take(i - start14).ToArray();

                                double[] ClosesTemperrY4 = Utils.CalculateProfits(ClosesTemp3);
                                double[] ClosesTemperrY3 = Utils.CalculateProfits(ClosesTemp4);

                                try
                                {
                                    beta14 = Utils.Beta(ClosesTemperrY3, ClosesTemperrY4);
                                    if (double.IsInfinity(beta14) == true) beta14 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta14 = double.NaN;
                                }
                            }
                        }
                        if (non4 != DateTime.MinValue)
                        {
                            if (non4 <= time)
                            {
                                if (start15 == -1) start15 = i;

                                double[] ClosesTemp1 = LIST_Closes.Skip(start15 + 1).Take(i - start15).ToArray();
                                double[] ClosesTemp2 = ObjList_UP.Skip(start15 + 1).Take(i - start15).ToArray();

                                double[] ClosesTemperrY = Utils.CalculateProfits(ClosesTemp1);
                                double[] ClosesTemperrY2 = Utils.CalculateProfits(ClosesTemp2);

                                try
                                {
                                    beta15 = Utils.Beta(ClosesTemperrY2, ClosesTemperrY);
                                    if (double.IsInfinity(beta15) == true) beta15 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta15 = double.NaN;
                                }

                                if (start16 == -1) start16 = i;
                                
                                double[] ClosesTemp3 = LIST_Closes.Skip(start16 + 1).Take(i - start16).ToArray();
                                double[] ClosesTemp4 = ObjList_DN.Skip(start16 + 1).Take(i - start16).ToArray();

                                double[] ClosesTemperrY4 = Utils.CalculateProfits(ClosesTemp3);
                                double[] ClosesTemperrY3 = Utils.CalculateProfits(ClosesTemp4);

                                try
                                {
                                    beta16 = Utils.Beta(ClosesTemperrY3, ClosesTemperrY4);
                                    if (double.IsInfinity(beta16) == true) beta16 = double.NaN;
                                }
                                catch (Exception ex)
                                {
                                    beta16 = double.NaN;
                                }
                            }
                        }
                    }

                    // Every list gets exactly one entry per bar, in bar order, so index i of each
                    // BETA list lines up with LIST_Datetime[i], even where the value is NaN.
                    BETA_UP.Add(new IF_POINT(time, beta));
                    BETA_DN.Add(new IF_POINT(time, beta2));
                    BETA_UP2.Add(new IF_POINT(time, beta3));
                    BETA_DN2.Add(new IF_POINT(time, beta4));
                    BETA_UP3.Add(new IF_POINT(time, beta5));
                    BETA_DN3.Add(new IF_POINT(time, beta6));
                    BETA_UP4.Add(new IF_POINT(time, beta7));
                    BETA_DN4.Add(new IF_POINT(time, beta8));
                    BETA_UP_NON1.Add(new IF_POINT(time, beta9));
                    BETA_DN_NON1.Add(new IF_POINT(time, beta10));
                    BETA_UP_NON2.Add(new IF_POINT(time, beta11));
                    BETA_DN_NON2.Add(new IF_POINT(time, beta12));
                    BETA_UP_NON3.Add(new IF_POINT(time, beta13));
                    BETA_DN_NON3.Add(new IF_POINT(time, beta14));
                    BETA_UP_NON4.Add(new IF_POINT(time, beta15));
                    BETA_DN_NON4.Add(new IF_POINT(time, beta16));
                }
            }
        }

        /// <summary>
        /// Returns whichever of 최근변곡점_UP and 최근변곡점_DN has the later pointDateTime, and DN on a tie.
        /// If only one is set it returns that one. If neither is set it returns null, as happens
        /// before Calculate has run or when Calculate accepted no point.
        /// </summary>
        public IF_POINT GetRecentIFPoint()
        {

            if (최근변곡점_UP !=null && 최근변곡점_DN != null)
            {
                // When both are set, the else-if always matches, so the final return null is
                // reached only when both are null.
                if (최근변곡점_UP.pointDateTime > 최근변곡점_DN.pointDateTime) return 최근변곡점_UP;
                else if (최근변곡점_UP.pointDateTime <= 최근변곡점_DN.pointDateTime) return 최근변곡점_DN;
            }
            else
            {
                if (최근변곡점_UP != null) return 최근변곡점_UP;
                else if (최근변곡점_DN != null) return 최근변곡점_DN;
            }

            return null;
        }

        /// <summary>
        /// Applies the same later-date rule to the UP2/DN2 pair, with ties going to DN2.
        /// </summary>
        public IF_POINT GetRecentIFPoint2()
        {

            if (최근변곡점_UP2 != null && 최근변곡점_DN2 != null)
            {
                if (최근변곡점_UP2.pointDateTime > 최근변곡점_DN2.pointDateTime) return 최근변곡점_UP2;
                else if (최근변곡점_UP2.pointDateTime <= 최근변곡점_DN2.pointDateTime) return 최근변곡점_DN2;
            }
            else
            {
                if (최근변곡점_UP2 != null) return 최근변곡점_UP2;
                else if (최근변곡점_DN2 != null) return 최근변곡점_DN2;
            }

            return null;
        }

        /// <summary>
        /// Same rule for the UP3/DN3 pair, with ties going to DN3.
        /// </summary>
        public IF_POINT GetRecentIFPoint3()
        {

            if (최근변곡점_UP3 != null && 최근변곡점_DN3 != null)
            {
                if (최근변곡점_UP3.pointDateTime > 최근변곡점_DN3.pointDateTime) return 최근변곡점_UP3;
                else if (최근변곡점_UP3.pointDateTime <= 최근변곡점_DN3.pointDateTime) return 최근변곡점_DN3;
            }
            else
            {
                if (최근변곡점_UP3 != null) return 최근변곡점_UP3;
                else if (최근변곡점_DN3 != null) return 최근변곡점_DN3;
            }

            return null;
        }

        /// <summary>
        /// Same rule for the UP4/DN4 pair, with ties going to DN4.
        /// </summary>
        public IF_POINT GetRecentIFPoint4()
        {

            if (최근변곡점_UP4 != null && 최근변곡점_DN4 != null)
            {
                if (최근변곡점_UP4.pointDateTime > 최근변곡점_DN4.pointDateTime) return 최근변곡점_UP4;
                else if (최근변곡점_UP4.pointDateTime <= 최근변곡점_DN4.pointDateTime) return 최근변곡점_DN4;
            }
            else
            {
                if (최근변곡점_UP4 != null) return 최근변곡점_UP4;
                else if (최근변곡점_DN4 != null) return 최근변곡점_DN4;
            }

            return null;
        }

    }
}
