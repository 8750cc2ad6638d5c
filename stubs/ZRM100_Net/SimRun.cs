// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
using System;
using System.Collections.Generic;
using System.Threading;

namespace ZRM100_Net
{
    /// <summary>
    /// 模拟读写器上正在执行的一次盘点、读、写、擦除或灭活：按轮产生响应，逐个交出。
    /// </summary>
    internal class SimRun
    {
        /// <summary>
        /// 两轮之间的间隔，循环执行时不空转
        /// </summary>
        private const int ROUND_PAUSE_MS = 20;

        private readonly Queue<object> m_pending = new Queue<object>();
        /// <summary>
        /// 参数为轮次（从0开始），返回该轮的响应；返回null表示执行结束
        /// </summary>
        private readonly Func<int, List<object>> m_nextRound;
        private readonly int m_startTick = Environment.TickCount;
        private int m_round;
        private bool m_stopped;

        internal SimRun(Func<int, List<object>> nextRound)
        {
            m_nextRound = nextRound;
        }

        internal void Stop()
        {
            m_stopped = true;
        }

        /// <summary>
        /// 已执行的毫秒数
        /// </summary>
        internal int ElapsedMs
        {
            get { return unchecked(Environment.TickCount - m_startTick); }
        }

        /// <summary>
        /// 交出下一个响应；执行结束返回null，超时内没有响应时抛出超时异常
        /// </summary>
        internal object Next(int timeout)
        {
            int start = Environment.TickCount;
            for (;;)
            {
                bool pause;
                lock (SimDevice.Instance)
                {
                    if (m_stopped)
                    {
                        return null;
                    }
                    if (m_pending.Count > 0)
                    {
                        return m_pending.Dequeue();
                    }
                    pause = m_round > 0;
                }
                if (pause)
                {
                    Thread.Sleep(ROUND_PAUSE_MS);
                }
                lock (SimDevice.Instance)
                {
                    if (m_stopped)
                    {
                        return null;
                    }
                    if (m_pending.Count == 0)
                    {
                        List<object> round = m_nextRound(m_round++);
                        if (round == null)
                        {
                            m_stopped = true;
                            return null;
                        }
                        foreach (object item in round)
                        {
                            m_pending.Enqueue(item);
                        }
                    }
                    if (m_pending.Count > 0)
                    {
                        return m_pending.Dequeue();
                    }
                }
                if (unchecked(Environment.TickCount - start) >= timeout)
                {
                    throw new ReaderException(ReaderException.ERROR_CMD_COMM_TIMEOUT, "等待读写器响应超时");
                }
            }
        }
    }
}
