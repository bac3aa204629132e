using System;
using System.Threading;

namespace Common
{
    /// <summary>
    /// 生成进程内唯一的标识
    /// </summary>
    public class UniqueID
    {
        private static long last = DateTime.Now.Ticks;

        /// <summary>
        /// 唯一的长整数标识(递增)
        /// </summary>
        public static long GetLongUniqueID()
        {
            long now = DateTime.Now.Ticks;
            long prev, next;
            do
            {
                prev = Interlocked.Read(ref last);
                next = now > prev ? now : prev + 1;
            }
            while (Interlocked.CompareExchange(ref last, next, prev) != prev);
            return next;
        }
    }
}
