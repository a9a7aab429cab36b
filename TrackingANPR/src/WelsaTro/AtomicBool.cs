using System.Threading;

namespace WelsaTro
{
    /// <summary>
    /// Stored as an int because Interlocked.Exchange has no bool overload; 1 means true, 0 false.
    /// </summary>
    class AtomicBool
    {
        int m_value;

        public AtomicBool(bool value)
        {
            Set(value);
        }

        public bool Get()
        {
            return Volatile.Read(ref m_value) == 1;
        }

        public void Set(bool value)
        {
            Interlocked.Exchange(ref m_value, value ? 1 : 0);
        }
    }
}
