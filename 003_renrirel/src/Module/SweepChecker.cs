/*
 * Groups a stream of indexed values into blocks, each following a start value, then the highest
 * nonzero value, then a zero that closes it. SweepChecker passes each value to its newest block.
 * It opens a new block when there is none or the newest one is complete. Each block stores at most
 * three SweepCheckBlockSub entries: start, peak and end.
 */
using DevExpress.XtraBars.Alerter;
using renrirel.Structs;
using System.Linq;
using System.Collections.Generic;

namespace renrirel.Module
{
    public class SweepChecker
    {
        public int checkIndex1 = -1;
        public int checkIndex2 = -1;
        public double checkPoint1 = 0;
        public double checkPoint2 = 0;
        List<SweepCheckBlock> blocks = new List<SweepCheckBlock>();

        /// <summary>
        /// Returns false every time. A block's completion only means the next value starts a new
        /// block.
        /// </summary>
        public bool SetBlock(int index, double val)
        {
            if (blocks.Count == 0)
            {
                SweepCheckBlock temp = new SweepCheckBlock();
                temp.SetBlock(index, val);
                blocks.Add(temp);
            }
            else
            {
                if (blocks.Last().isComplete == false)
                {
                    bool isSuccess = blocks.Last().SetBlock(index, val);
                    if (isSuccess == true)
                    {

                    }
                }
                else
                {
                    SweepCheckBlock temp = new SweepCheckBlock();
                    temp.SetBlock(index, val);
                    blocks.Add(temp);
                }
            }


            return false;
        }
    }

    public class SweepCheckBlock
    {
        public int maxIndex = -1;
        public double maxValue = 0;
        List<SweepCheckBlockSub> blockSubs = new List<SweepCheckBlockSub>();
        public bool isComplete = false;
        /// <summary>
        /// Steps through start, peak and end by the number of stored entries. Trace:
        /// (0,0),(1,0),(2,5),(3,3),(4,7),(5,0) moves the start to index 1, records 5 at 2, ignores
        /// 3, replaces the peak with 7 at 4, and completes at 5 with maxIndex 4 and maxValue 7.
        /// </summary>
        public bool SetBlock(int index, double val)
        {
            if (blockSubs.Count == 0)
            {
                blockSubs.Add(new SweepCheckBlockSub() { index = index, value=val});
            }
            else
            {
                if (blockSubs.Count == 1)
                {
                    // A zero seen before any nonzero value moves the start forward.
                    if (val == 0)
                    {
                        blockSubs[0].index = index;
                        blockSubs[0].value = val;
                    }
                    else
                    {
                        blockSubs.Add(new SweepCheckBlockSub() { index = index, value = val });
                        maxIndex = index;
                        maxValue = val;
                    }
                }
                else if (blockSubs.Count == 2)
                {
                    if (val == 0)
                    {
                        blockSubs.Add(new SweepCheckBlockSub() { index = index, value = val });
                        isComplete = true;
                        // Only the call that completes the block returns true. Later calls change
                        // nothing and return false.
                        return true;
                    }
                    else
                    {
                        // Equal values also replace the peak, so a tie keeps the later index.
                        if (blockSubs[1].value <= val)
                        {
                            blockSubs[1].index = index;
                            blockSubs[1].value = val;
                            maxIndex = index;
                            maxValue = val;
                        }
                    }
                }
            }

            return false;
        }
    }

    public class SweepCheckBlockSub
    {
        public int index = -1;
        public double value = 0;
    }
}
