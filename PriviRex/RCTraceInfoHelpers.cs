/*
 * Supplies settings objects with preset defaults for an auxiliary trace: post-run acquisition
 * flags, axis scaling, and the run and signal description. RCAuxTraceRunInfoHelper builds one
 * post-run helper and one scaling helper per instance and hands them out through its PostRunACQ
 * and Scaling properties. Changes made through those references therefore alter that instance's
 * settings. Every property is a plain field read and write with no validation, so callers see the
 * field-initializer defaults until they assign new values.
 */
using Agilent.RapidControl.DataInterfaces ;

namespace PriviRex
{
    class RCTraceRunInfoPostRunACQHelper : IRCTraceRunInfoPostRunACQ
    {
        /// <summary>
        /// Left at false while ClearData is initialized to true, so a fresh object reports
        /// ClearData true and EnablePostRunACQ false.
        /// </summary>
        bool m_EnablePostRunACQ;
        bool m_ClearData = true;

        #region IRCTraceRunInfoPostRunACQ Members

        public bool ClearData
        {
            get
            {
                return m_ClearData;
            }
            set
            {
                m_ClearData = value;
            }
        }

        public bool EnablePostRunACQ
        {
            get
            {
                return m_EnablePostRunACQ;
            }
            set
            {
                m_EnablePostRunACQ = value;
            }
        }

        #endregion
    }

    class RCTraceRunInfoScalingHelper : IRCTraceRunInfoScaling
    {
        /// <summary>
        /// With the minimum left at its zero default, a new object reports a range from 0.0 to
        /// 1000.0 with scale type 1. Nothing checks that the minimum stays below the maximum.
        /// </summary>
        double m_TraceMaxScaleRange = 1000.0;
        private double m_TraceMinScaleRange;
        private int m_TraceScaleType = 1;

        #region IRCTraceRunInfoScaling Members

        public double TraceMaxScaleRange
        {
            get
            {
                return m_TraceMaxScaleRange;
            }
            set
            {
                m_TraceMaxScaleRange = value;
            }
        }

        public double TraceMinScaleRange
        {
            get
            {
                return m_TraceMinScaleRange;
            }
            set
            {
                m_TraceMinScaleRange = value;
            }
        }

        public int TraceScaleType
        {
            get
            {
                return m_TraceScaleType;
            }
            set
            {
                m_TraceScaleType = value;
            }
        }

        #endregion
    
    }

    class RCAuxTraceRunInfoHelper : IRCAuxTraceRunInfo
    {
        private bool m_AdjustRunTime;
        /// <summary>
        /// Each instance creates its own helpers, so two trace info objects share scaling or
        /// post-run settings only if a caller assigns the same object to both.
        /// </summary>
        IRCTraceRunInfoPostRunACQ m_PostRunACQ = new RCTraceRunInfoPostRunACQHelper();
        IRCTraceRunInfoScaling m_Scaling = new RCTraceRunInfoScalingHelper();
        /// <summary>
        /// RunTime and SampleFreq both start at 1.0 and are not checked, so zero or negative values
        /// are stored unchanged.
        /// </summary>
        double m_RunTime = 1.0;
        double m_SampleFreq = 1.0;
        /// <summary>
        /// The trace name and the Y axis title both start as "test" until a caller sets them.
        /// </summary>
        string m_TraceName = "test";
        double m_YAxisMult = 1.0;
        string m_YAxisTitle = "test";
        #region IRCAuxTraceRunInfo Members

        public bool AdjustRunTime
        {
            get
            {
                return m_AdjustRunTime;
            }
            set
            {
                m_AdjustRunTime = value;
            }
        }

        public IRCTraceRunInfoPostRunACQ PostRunACQ
        {
            get
            {
                return m_PostRunACQ;
            }
            set
            {
                // The setter accepts any implementation, including null, and replaces the helper
                // created when the instance was built.
                m_PostRunACQ = value;
            }
        }

        public IRCTraceRunInfoScaling Scaling
        {
            get
            {
                return m_Scaling;
            }
            set
            {
                m_Scaling = value;
            }
        }

        #endregion

        #region IRCTraceRunInfoBase Members

        public double RunTime
        {
            get
            {
                return m_RunTime;
            }
            set
            {
                m_RunTime = value;
            }
        }

        public double SampleFreq
        {
            get
            {
                return m_SampleFreq;
            }
            set
            {
                m_SampleFreq = value;
            }
        }

        public string TraceName
        {
            set
            {
                m_TraceName = value;
            }
            get
            {

                return m_TraceName;
            }
        }

        public double YAxisMult
        {
            get
            {
                return m_YAxisMult;
            }
            set
            {
                m_YAxisMult = value;
            }
        }

        public string YAxisTitle
        {
            get
            {
                return m_YAxisTitle;
            }
            set
            {
                m_YAxisTitle = value;
            }
        }

        #endregion

    
        /// <summary>
        /// These are the defaults for the signal description fields. SignalIndex starts at 1 and,
        /// like the others, is stored as given without range checks.
        /// </summary>
        string m_DetectorPositionID = "A";
        string m_DeviceShortName = "SFC";
        string m_SignalID = "none";
        int m_SignalIndex = 1;
        #region IRCTraceInfoEx Members

        public string DetectorPositionID
        {
            get
            {
                return m_DetectorPositionID;
            }
            set
            {
                m_DetectorPositionID = value;
            }
        }

        public string DeviceShortName
        {
            get
            {
                return m_DeviceShortName;
            }
            set
            {
                m_DeviceShortName = value;
            }
        }

        public string SignalID
        {
            get
            {
                return m_SignalID;
            }
            set
            {
                m_SignalID = value;
            }
        }

        public int SignalIndex
        {
            get
            {
                return m_SignalIndex;
            }
            set
            {
                m_SignalIndex = value;
            }
        }

        #endregion
    }
}
