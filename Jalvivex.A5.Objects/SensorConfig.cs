/*
 * Stores a sensor's offset, span, range, low and high millivolt and value pairs, and a raw
 * calibration timestamp. All fields start at zero and SetDefaults zeroes them again, CopyFrom
 * copies every field, and CalibDate converts the raw timestamp to a DateTime through DevConvUtils.
 */
using System;

using Jalvivex.Utilities;

namespace Jalvivex.A5.Objects
{
    [Serializable()]
    public class SensorConfig : JalvivexCookieDataObject
    {
        public void SetDefaults()
        {
            iSensorOffset = 0;
            iSensorSpan = 0;
            iSensorRange = 0;
            iSensor_l_mVolt = 0;
            iSensor_l_value = 0;
            iSensor_h_mVolt = 0;
            iSensor_h_value = 0;
            iSensor_CalibDate = 0;
        }

        int iSensorOffset;
        int iSensorSpan;
        int iSensorRange;
        int iSensor_l_mVolt;
        int iSensor_l_value;
        int iSensor_h_mVolt;
        int iSensor_h_value;
        long iSensor_CalibDate;

        public int Offset
        { get { return iSensorOffset; } set { iSensorOffset = value; } }

        public int Span
        { get { return iSensorSpan; } set { iSensorSpan = value; } }

        public int Range
        { get { return iSensorRange; } set { iSensorRange = value; } }

        public int l_mVolt
        { get { return iSensor_l_mVolt; } set { iSensor_l_mVolt = value; } }

        public int l_value
        { get { return iSensor_l_value; } set { iSensor_l_value = value; } }

        public int h_mVolt
        { get { return iSensor_h_mVolt; } set { iSensor_h_mVolt = value; } }

        public int h_value
        { get { return iSensor_h_value; } set { iSensor_h_value = value; } }

        /// <summary>
        /// Raw form of the calibration timestamp; CalibDate reads this same field.
        /// </summary>
        public long iCalibDate
        { get { return iSensor_CalibDate; } set { iSensor_CalibDate = value; } }

        /// <summary>
        /// Each read converts the current raw value with DevConvUtils.ConvertLogTime, so the result
        /// follows any later change to iCalibDate.
        /// </summary>
        public System.DateTime CalibDate
        {
            get
            {
                return DevConvUtils.ConvertLogTime(iSensor_CalibDate);
            }
            set
            {
                return;
            }
        }

        /// <summary>
        /// Copies all eight fields including the raw timestamp; a null obj throws
        /// NullReferenceException and another subtype throws InvalidCastException.
        /// </summary>
        public override void CopyFrom(JalvivexCookieDataObject obj)
        {
            // make local copy

            // SensorObject
            iSensorOffset = ((SensorConfig)obj).iSensorOffset;
            iSensorSpan = ((SensorConfig)obj).iSensorSpan;
            iSensorRange = ((SensorConfig)obj).iSensorRange;
            iSensor_l_mVolt = ((SensorConfig)obj).iSensor_l_mVolt;
            iSensor_l_value = ((SensorConfig)obj).iSensor_l_value;
            iSensor_h_mVolt = ((SensorConfig)obj).iSensor_h_mVolt;
            iSensor_h_value = ((SensorConfig)obj).iSensor_h_value;
            iSensor_CalibDate = ((SensorConfig)obj).iSensor_CalibDate;
        }
    }
}
