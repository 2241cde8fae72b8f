/*
 * Groups a serial number, start row, active row and calibration data; Adapter maps it to
 * CalibSource.
 */
using System;

namespace Otd.Manufacture.Types
{
    public class CalibrationSource
    {
        public Byte ActiveRow { get; set; }
        public CalibrationData CalibrationData { get; set; }
        public String SN { get; set; }
        public UInt16 StartRow { get; set; }
    }
}
