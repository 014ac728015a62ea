using System;
using System.Collections.Generic;

namespace PriviRex
{
    /// <summary>
    /// This trace data packet class handles information about what time happens and the trace data
    /// accosiated with it.
    /// </summary>
    internal class TraceDataPacket : IDisposable
    {
        /// <summary>
        /// Times and m_DataPoints are parallel lists: index i of each forms one sample, so both
        /// must always grow and shrink together.
        /// </summary>
        private List<Double> m_Times = new List<Double>();
        private List<Double> m_DataPoints = new List<Double>();
        private bool m_bContainsStart;

        /// <summary>
        /// Constructor
        /// </summary>
        public TraceDataPacket()
        {

        }

        /// <summary>
        /// This call adds a set of times and associated data points
        /// </summary>
        public void Add(Double Time, Double DataPoint)
        {
            // Both lists are appended in the same call to keep their counts equal; adding to only
            // one would misalign every later time with its data point.
            m_Times.Add(Time);
            m_DataPoints.Add(DataPoint);
        }

        /// <summary>
        /// This getter/setter checks if this trace data packet contains a start
        /// </summary>
        public bool ContainsStart
        {
            get { return m_bContainsStart; }
            set { m_bContainsStart = value; }
        }

        /// <summary>
        /// This getter returns the times associated with each data point
        /// </summary>
        public List<Double> Times
        {
            // The live list is returned, so callers that modify it can break the pairing with
            // DataPoints.
            get { return m_Times; }
        }

        /// <summary>
        /// This getter returns the data points associated with each time.
        /// </summary>
        public List<Double> DataPoints
        {
            get { return m_DataPoints; }
        }

        /// <summary>
        /// This call disposes of the garbage in the trace data packet
        /// </summary>
        public void Dispose()
        {
            m_Times.Clear();
            // After Dispose both lists are null, so Add, Times and DataPoints must not be used
            // again, and a second Dispose throws.
            m_Times = null;
            m_DataPoints.Clear();
            m_DataPoints = null;
        }
    }
}
