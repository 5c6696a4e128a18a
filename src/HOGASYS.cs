/*
 * Models a price ladder whose step grows with the price: 1 up to 2000, then 5, 10, 50, 100 and
 * 500, and 1000 above 500000. The static constructor walks this ladder once through GetNextTick
 * and caches every price up to 2,000,000. GetCountTicks uses that cache to count steps between two
 * prices. The other methods step, snap or check prices against the same band table, so a boundary
 * change must be repeated in each method that restates it.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace COPYTRADE
{
    public static class HOGASYS
    {
        /// <summary>
        /// Ascending ladder prices starting at 1, so a price's index equals the number of ticks
        /// from 1.
        /// </summary>
        private static List<long> tickList;
        static HOGASYS()
        {
            tickList = new List<long>();
            long _hogaTick = 1;
            tickList.Add(1);
            while (true)
            {
                _hogaTick = GetNextTick(_hogaTick);
                // The upper limit ends the ladder at 2,000,000, since the 1000 step lands on it
                // exactly.
                if (_hogaTick > 2_000_000 || _hogaTick < 1) break;
                tickList.Add(_hogaTick);
            }
        }
        /// <summary>
        /// Counts ticks from minhoga up to maxHoga as the difference of their list positions. For
        /// example, 2010 and 1998 give 4: 1998, 1999, 2000, 2005, 2010. It returns -1 if either
        /// price is off the ladder, and a negative count when maxHoga is below minhoga.
        /// </summary>
        public static int GetCountTicks(long maxHoga, long minhoga)
        {
            int _max = tickList.IndexOf(maxHoga);
            if (_max > -1)
            {
                int _min = tickList.IndexOf(minhoga);
                if (_min > -1)
                {
                    return _max - _min;
                }
            }
            return -1;
        }

        public static bool ValidateHogaCheck(string _sijangGubun, long value)
        {
            // Each band includes its upper boundary, so 2000 accepts any value while 2001 must be
            // a multiple of 5.
            if (value < 2000 + 1) return true;
            else if (value < 5000 + 1) return value % 5 == 0;
            else if (value < 20000 + 1) return value % 10 == 0;
            else if (value < 50000 + 1) return value % 50 == 0;
            else if (value < 200000 + 1) return value % 100 == 0;
            else if (value < 500000 + 1) return value % 500 == 0;
            else return value % 1000 == 0;
        }
        

        public static long HogaArrangeDown(long value)
        {
            // Subtracting the remainder snaps down within the band, so 4999 becomes 4995 and 20001
            // becomes 20000.
            if (value < 2000 + 1) return (value);
            else if (value < 5000 + 1) return (value - (value % 5));
            else if (value < 20000 + 1) return (value - (value % 10));
            else if (value < 50000 + 1) return (value - (value % 50));
            else if (value < 200000 + 1) return (value - (value % 100));
            else if (value < 500000 + 1) return (value - (value % 500));
            else return (value - (value % 1000));
        }


        public static long PriseViUp(double value)
        {
            double _ttemp = 1;
            // The band test is strict on the raw double, so 2000 itself uses step 5.
            if (value < 2000) _ttemp = 1;
            else if (value < 5000) _ttemp = 5;
            else if (value < 20000) _ttemp = 10;
            else if (value < 50000) _ttemp = 50;
            else if (value < 200000) _ttemp = 100;
            else if (value < 500000) _ttemp = 500;
            else _ttemp = 1000;

            double _mod = value % _ttemp;
            if (_mod == 0)
            {
                return ((long)value);
            }
            else
            {
                // A remainder pushes the price up to the next multiple, so 2003.5 has remainder
                // 3.5 and becomes 2005.
                return ((long)(value - _mod + _ttemp));
            }
        }


        public static long PriseViDwn(double value)
        {
            double _ttemp = 1;
            if (value < 2000) _ttemp = 1;
            else if (value < 5000) _ttemp = 5;
            else if (value < 20000) _ttemp = 10;
            else if (value < 50000) _ttemp = 50;
            else if (value < 200000) _ttemp = 100;
            else if (value < 500000) _ttemp = 500;
            else _ttemp = 1000;

            double _mod = value % _ttemp;
            if (_mod == 0)
            {
                return ((long)value);
            }
            else
            {
                // Drops the remainder, so 2003.5 becomes 2000; the long cast truncates any
                // leftover fraction.
                return ((long)(value - _mod));
            }
        }
        public static long GetDown1(long _hoga)
        {
            // Going down, a boundary price takes the lower band's step: 2000 goes to 1999 and 2005
            // goes to 2000. This mirrors GetUp1, so one tick up and then one tick down returns the
            // start.
            if (_hoga < 2000 + 1)
            {
                _hoga--;
                // Prices never fall below 1.
                if (_hoga < 1) _hoga = 1;
                return _hoga;
            }
            else if (_hoga < 5000 + 1) return _hoga - 5;
            else if (_hoga < 20000 + 1) return _hoga - 10;
            else if (_hoga < 50000 + 1) return _hoga - 50;
            else if (_hoga < 200000 + 1) return _hoga - 100;
            else if (_hoga < 500000 + 1) return _hoga - 500;
            else return _hoga - 1000;
        }

        public static long GetDownN(long _hoga, long _downTick)
        {
            long _curHoga = _hoga;
            for (int i = 0; i < _downTick; i++)
            {
                if (_curHoga < 2000 + 1)
                {
                    _curHoga--;
                    // Stops at 1 immediately and skips any remaining steps.
                    if (_curHoga < 1) return 1;
                }
                else if (_curHoga < 5000 + 1) _curHoga -= 5;
                else if (_curHoga < 20000 + 1) _curHoga -= 10;
                else if (_curHoga < 50000 + 1) _curHoga -= 50;
                else if (_curHoga < 200000 + 1) _curHoga -= 100;
                else if (_curHoga < 500000 + 1) _curHoga -= 500;
                else _curHoga -= 1000;
            }
            return _curHoga;
        }

        public static long GetUp1(long _hoga)
        {
            // Going up, a boundary price takes the upper band's step, so 2000 becomes 2005.
            if (_hoga < 2000) return (_hoga + 1);
            else if (_hoga < 5000) return (_hoga + 5);
            else if (_hoga < 20000) return (_hoga + 10);
            else if (_hoga < 50000) return (_hoga + 50);
            else if (_hoga < 200000) return (_hoga + 100);
            else if (_hoga < 500000) return (_hoga + 500);
            else return (_hoga + 1000);
        }

        public static long GetUpN(long _hoga, long _upTick)
        {
            long _curHoga = _hoga;
            // A zero or negative tick count returns the price unchanged.
            for (int i = 0; i < _upTick; i++)
            {
                if (_curHoga < 2000) _curHoga++;
                else if (_curHoga < 5000) _curHoga += 5;
                else if (_curHoga < 20000) _curHoga += 10;
                else if (_curHoga < 50000) _curHoga += 50;
                else if (_curHoga < 200000) _curHoga += 100;
                else if (_curHoga < 500000) _curHoga += 500;
                else _curHoga += 1000;
            }
            return _curHoga;
        }
        public static long GetCalculSanghanga(long hoga)
        {
            // Takes 30% with truncation and snaps it down, then snaps the sum down. For example,
            // 7770 gives 2331, which snaps to 2330, and the total is 10100.
            long x = ((long)(hoga * (0.3)));
            x = HogaArrangeDown(x);
            x = HogaArrangeDown(hoga + x);
            return x;
        }
        /// <summary>
        /// Uses the same step table as GetUp1, and the static constructor relies on it to build the
        /// ladder.
        /// </summary>
        internal static long GetNextTick(long _hoga)
        {
            if (_hoga < 2000) return _hoga + 1;
            else if (_hoga < 5000) return _hoga + 5;
            else if (_hoga < 20000) return _hoga + 10;
            else if (_hoga < 50000) return _hoga + 50;
            else if (_hoga < 200000) return _hoga + 100;
            else if (_hoga < 500000) return _hoga + 500;
            else return _hoga + 1000;
        }
        
    }
}
