/*
 * Guards an object against removal while it is still in use, using a lock-protected reference
 * count plus a removal flag. Users call IncrementRef before use and DecrementRef afterwards. Once
 * WaitRemoveObject or CanRemove sets the flag, IncrementRef refuses new users by returning 0,
 * while existing users can still release. No code in this class ever clears the flag.
 */
using System.Threading;	// Monitor

namespace DSS.DeviceOperation
{
    /// <summary>
    /// 排他制御を可能とするクラスです。
    /// このクラスを使用することによってハードの切断からデバイスクラスを保護します。
    /// デバイスクラスはマネージドリソースのクラスです。開放しなければなりません。
    /// アンマネージドリソースのハード資源と異なり、デバイス抜けなどった場合でも、写している場合はオブジェクトは生存します。
    /// ハードとアプリケーション間のオブジェクトの振る舞いを律するために、このAutoCriticalSectionクラスを使用します。
    /// デバイスがなくなる任意のタイミングでtryを抜けるとdisposeが呼び出され振る舞いが保証されます。
    /// </summary>
    public class ObjectExclusion
    {
        /// <summary>
        /// Blocks until every current user has released. It sleeps 10 ms between checks outside the
        /// lock, so DecrementRef can take the lock meanwhile.
        /// </summary>
        internal void WaitRemoveObject()
        {
            m_prepareRemove = true;
            while (true)
            {
                lock (lockRefCount)
                {
                    if (m_refCount == 0)
                    {
                        return;
                    }
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Sets the flag even when it returns false, so from then on no new users are admitted.
        /// </summary>
        internal bool CanRemove()
        {
            m_prepareRemove = true;
            lock (lockRefCount)
            {
                if (m_refCount == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Enableの場合表すデバイスの使用のカウンタを増加させる
        /// </summary>
        /// <returns>カウントアップ後のカウント</returns>
        internal int IncrementRef()
        {
            lock (lockRefCount)
            {
                if (m_prepareRemove)
                {
                    // The count is left unchanged, and the 0 result tells the caller it holds no
                    // reference.
                    return 0;	// 新規の増加は外部からの使用は0とみなす
                }

                m_refCount++;
                return m_refCount;
            }
        }

        /// <summary>
        /// Enableの場合表すデバイスの使用のカウンタを減少させる
        /// </summary>
        /// <returns>カウントダウン後のカウント</returns>
        internal int DecrementRef()
        {
            lock (lockRefCount)
            {
                // Keeps the count from going below zero on an unmatched release.
                if (m_refCount != 0)
                {
                    m_refCount--;
                }
                return m_refCount;
            }
        }

        private volatile int m_refCount = 0;
        private volatile bool m_prepareRemove = false;
        private object lockRefCount = new object();
    }
}
