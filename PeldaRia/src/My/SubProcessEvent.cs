/*
 * Creates pairs of named, auto-reset system events keyed by an ID, so another process using the
 * same ID opens the same events. Event carries each end reason, Event1 carries the matching
 * receipt acknowledgment, and WaitOne blocks on one acknowledgment.
 */
using System.Threading;
using PeldaRia;

namespace My
{
    /// <summary>
    /// 呼出し元とのｲﾍﾞﾝﾄ（終了事由ごとの名前付きｲﾍﾞﾝﾄ Event と、受信応答の Event1）
    /// </summary>
    public class SubProcessEvent
    {
        public int EventCount = 10;
        public EventWaitHandle[] Event = new EventWaitHandle[10];
        public EventWaitHandle[] Event1 = new EventWaitHandle[10];
        public SubProcessEndEvents[] EventName = new SubProcessEndEvents[10];

        public SubProcessEvent(long in_lId)
        {
            for (int i = 0; i < EventCount; i++)
            {
                EventName[i] = (SubProcessEndEvents)i;
                // Each name is "PeldaRia" + ID + the enum name. AutoReset releases one waiter per
                // Set and then clears itself.
                Event[i] = new EventWaitHandle(false, EventResetMode.AutoReset, "PeldaRia" + in_lId + EventName[i]);
                Event1[i] = new EventWaitHandle(false, EventResetMode.AutoReset, "PeldaRia" + in_lId + (SubProcessEndEvents1)i);
            }
        }

        /// <summary>
        /// 受信応答を待つ（0:応答あり 1:ﾀｲﾑｱｳﾄ）。spParameter.Timeout はﾐﾘ秒、0以下は無制限
        /// </summary>
        public int WaitOne(SubProcessEndEvents1 in_ev)
        {
            long t = MyClass.spParameter.Timeout;
            // A Timeout of zero or less waits forever, and larger values are capped at
            // int.MaxValue ms. For example, 5000 waits 5 s and returns 1 if the event was not
            // signalled.
            int iTime = t <= 0 ? Timeout.Infinite : (int)System.Math.Min(t, int.MaxValue);
            return Event1[(int)in_ev].WaitOne(iTime) ? 0 : 1;
        }
    }
}
