/*
 * Ignores repeated clicks for the whole process. check() compares a Stopwatch reading, which does
 * not follow changes to the wall clock, with the time of the last accepted click. One shared lock
 * means concurrent callers share a single 500 ms window.
 */
using System.Diagnostics;

namespace SylaDor.actJava.utils
{
    /// <summary>
    /// 防止快速重复点击：两次被接受的点击之间至少间隔 MIN_CLICK_DELAY_TIME 毫秒
    /// </summary>
    public class PerfectClick
    {
        /// <summary>
        /// 两次点击的最小间隔（毫秒）
        /// </summary>
        private const long MIN_CLICK_DELAY_TIME = 500;

        private static readonly object clickLock = new object();
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private static bool hasClicked = false;
        private static long lastClickTime = 0;

        /// <summary>
        /// 返回 true：距上一次被接受的点击不到 500 毫秒，这次点击应忽略；
        /// 返回 false：接受这次点击，并记下时间
        /// </summary>
        public static bool check()
        {
            lock (clickLock)
            {
                long now = clock.ElapsedMilliseconds;
                // hasClicked lets the first call through even when now is under 500. Example:
                // after a click is accepted at 1000, a call at 1400 returns true and leaves the
                // window as it is, while a call at 1500 returns false and restarts the window
                // there.
                if (hasClicked && now - lastClickTime < MIN_CLICK_DELAY_TIME)
                {
                    return true;
                }
                hasClicked = true;
                lastClickTime = now;
                return false;
            }
        }
    }
}
