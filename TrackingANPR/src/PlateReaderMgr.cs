using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using SOLLENEX;

namespace TrackingANPR
{
    /// <summary>
    /// Shares up to MaxReader SOLLENEX plate readers among the cameras. A reader serves one caller
    /// at a time; a caller that finds none free waits until one is handed back.
    /// </summary>
    public class PlateReaderMgr
    {
        private static PlateReaderMgr m_instance = new PlateReaderMgr();
        private readonly object m_lock = new object();
        private readonly Stack<PlateReader> m_free = new Stack<PlateReader>();
        private int m_created = 0;
        private int m_maxReader = 1;

        public static PlateReaderMgr GetInstance()
        {
            return m_instance;
        }

        /// <summary>
        /// At least 1. Lowering it closes readers as they come back until the count fits.
        /// </summary>
        public int MaxReader
        {
            get { return m_maxReader; }
            set
            {
                lock (m_lock)
                {
                    m_maxReader = Math.Max(1, value);
                    Monitor.PulseAll(m_lock);
                }
            }
        }

        /// <summary>
        /// multiLine is passed on to PlateReader.Read: a squarish two-row plate is read as two lines.
        /// </summary>
        public VehiclePlate Read(Bitmap plate, bool multiLine)
        {
            PlateReader reader;
            lock (m_lock)
            {
                while (m_free.Count == 0 && m_created >= m_maxReader)
                    Monitor.Wait(m_lock);
                if (m_free.Count > 0)
                {
                    reader = m_free.Pop();
                }
                else
                {
                    reader = new PlateReader();
                    m_created++;
                }
            }

            try
            {
                return reader.Read(plate, multiLine);
            }
            finally
            {
                lock (m_lock)
                {
                    if (m_created > m_maxReader)
                    {
                        reader.Dispose();
                        m_created--;
                    }
                    else
                    {
                        m_free.Push(reader);
                    }
                    Monitor.Pulse(m_lock);
                }
            }
        }
    }
}
