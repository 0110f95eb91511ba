/*
 * Groups incoming price ticks into one-second candles kept separately for each code. AddReal only
 * enqueues a tick under a lock on the queue. ProcessingData drops ticks of another runtime type or
 * without a code, ensures a candle list exists for the code and passes the tick to
 * MakeSecCandleTick. That method asks IsAppend whether the tick starts a new second, then either
 * merges the tick into the last candle or appends a new one, keeping at most 100 candles per code.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using renrirel;
using renrirel.Structs;

namespace Structs.PriceDataFactory
{
    public class PriceDataFactory
    {
        public Main _Main { get; set; }
        /// <summary>
        /// Maps each code to its candles in time order, oldest first; each list is also the lock
        /// object for updates to that code.
        /// </summary>
        private Dictionary<string, List<CODE_INFO>> _secondTick { get; set; } = new Dictionary<string, List<CODE_INFO>>();        
        /// <summary>
        /// Holds ticks passed to AddReal; access is guarded by locking the queue itself.
        /// </summary>
        private Queue<CODE_INFO> _queue { get; set; } = new Queue<CODE_INFO>();        
        public PriceDataFactory(Main parent)
        {
            _Main = parent;
        }        
        
        public void AddReal(CODE_INFO codeinfo)
        {
            lock (this._queue)
            {
                _queue.Enqueue(codeinfo);
            }
        }

        private void ProcessingData(CODE_INFO codeinfo)
        {
            // Exact type comparison, so an instance of any type derived from CODE_INFO is ignored.
            if (codeinfo.GetType() != typeof(CODE_INFO)) return;
            if (string.IsNullOrEmpty(codeinfo.code)) return;

            if (_secondTick.ContainsKey(codeinfo.code) == false)
            {
                lock (_secondTick)
                {
                    _secondTick.Add(codeinfo.code, new List<CODE_INFO>());
                }                
            }

            this.MakeSecCandleTick(codeinfo);
        }

        private void MakeSecCandleTick(CODE_INFO pData)
        {
            CODE_INFO prevBeforeData = null;

            lock (_secondTick[pData.code])
            {
                var datas = _secondTick[pData.code];

                CODE_INFO lastData = null;
                if (datas.Count > 0)
                    lastData = datas.Last();

                var result = IsAppend(datas, pData);
                bool isAppend = result.Item1;
                DateTime appendTime = result.Item2;

                // Same-second tick: open, high, low, close, vol and val are replaced by the tick's
                // values, cheVol and cheVal accumulate, and the candle keeps its existing
                // timestamp.
                if (lastData != null && isAppend == false)
                {
                    lastData.close = pData.close;
                    lastData.datetime = appendTime;
                    lastData.stand = pData.stand;

                    lastData.open = pData.open;
                    lastData.low = pData.low;
                    lastData.high = pData.high;
                    lastData.cheVol += pData.cheVol;
                    lastData.cheVal += pData.cheVal;

                    lastData.vol = pData.vol;
                    lastData.val = pData.val;
                }
                else
                {
                    // The new candle comes from DeepCopy of the tick and is stamped with the whole
                    // second returned by IsAppend.
                    var newCandle = pData.DeepCopy();
                    newCandle.datetime = appendTime;
                    newCandle.stand = pData.stand;

                    newCandle.open = pData.open;
                    newCandle.low = pData.low;
                    newCandle.high = pData.high;
                    newCandle.cheVol = pData.cheVol;
                    newCandle.cheVal = pData.cheVal;

                    newCandle.vol  = pData.vol;
                    newCandle.val = pData.val;
                    if (datas.Count > 1)
                        prevBeforeData = datas.Last();

                    datas.Add(newCandle);

                    // Drops the oldest candles so each code keeps at most 100.
                    while (datas.Count > 100)
                        datas.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Returns whether the tick opens a new candle, together with the timestamp that candle
        /// should carry.
        /// </summary>
        private (bool, DateTime) IsAppend(List<CODE_INFO> list, CODE_INFO pData)
        {
            DateTime time = new DateTime();
            if (list.Count == 0)
            {
                // The first tick for a code always opens a candle, with the millisecond part of
                // its time removed.
                time = pData.datetime;
                time = time.AddMilliseconds(-time.Millisecond);
                return (true, time);
            }

            DateTime newDateTime = pData.datetime;
            newDateTime = newDateTime.AddMilliseconds(-newDateTime.Millisecond);

            // Example: with the last candle at 10:00:05, a tick at 10:00:05.800 truncates to
            // 10:00:05, below 10:00:06, so it merges; a tick at 10:00:07.300 gives 10:00:07 and
            // opens a new candle, leaving no candle for 10:00:06.
            DateTime check = list[list.Count -1].datetime.AddSeconds(1);
            if (newDateTime.Ticks >= check.Ticks && newDateTime >= check)
            {
                return (true, newDateTime);
            }

            // On a merge the last candle's own time is returned, so its timestamp does not change.
            return (false, list[list.Count - 1].datetime);
        }

    }
}
