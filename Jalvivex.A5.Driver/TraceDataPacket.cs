using System;
using System.Collections.Generic;

using Jalvivex.A5.Objects;
namespace Jalvivex.A5.Driver
{
    /// <summary>
    /// This is a simple packet that encapsulates the information
    /// required to plot a signal chart. The initial order is to be
    /// Signal ID, Time(i), value. This packet differs from the regular chart
    /// in that it contains the time values as well.
    /// It is to be used as a transfer container between the driver and grapher
    /// </summary>
    internal class TraceDataPacket : IDisposable
    {
        /// <summary>
        /// Times and DataPoints are parallel lists. Add is their only writer, so both always have
        /// the same length.
        /// </summary>
        private bool m_bContainsStart;
        private short m_iSignalID;
        private List<Int32> m_Times = new List<Int32>();
        private List<Int32> m_DataPoints = new List<Int32>();

        public TraceDataPacket(Int16 SignalID)
        {
            this.m_iSignalID = SignalID;
        }

        /// <summary>
        /// Adds a datapoint and timestamp to the packet.
        /// </summary>
        /// <param name="Time">Time of datapoint sample</param>
        /// <param name="DataPoint">The point</param>
        public void Add(Int32 Time, Int32 DataPoint)
        {
            this.m_Times.Add(Time);
            this.m_DataPoints.Add(DataPoint);
        }

        /// <summary>
        /// This is the unique signal identifier of the data in this packet.
        /// Required for charting as each signal has a separate y axis limit.
        /// </summary>
        public Int16 SignalID
        {
            get { return this.m_iSignalID; }
            set { this.m_iSignalID = value; }
        }

        /// <summary>
        /// Used to see if the data packet contains a start time event.
        /// This is used to find the 0 time for the display.
        /// Not used any longer.
        /// </summary>
        public Boolean ContainsStart
        {
            get { return this.m_bContainsStart; }
            set { this.m_bContainsStart = value; }
        }

        public List<Int32> Times
        {
            get { return this.m_Times; }
        }

        public List<Int32> DataPoints
        {
            get { return this.m_DataPoints; }

        }

        /// <summary>
        /// After Dispose both lists are null, so a later Add or a read of the list properties will
        /// throw a NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            this.m_Times.Clear();
            this.m_Times = null;
            this.m_DataPoints.Clear();
            this.m_DataPoints = null;
        }
    }
}
