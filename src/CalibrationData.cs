/*
 * Holds calibration values in Data, with one Deviation figure alongside.
 */
using System;

namespace Otd.Manufacture.Types
{
    public class CalibrationData
    {
        public Double[] Data { get; set; }
        public Double Deviation { get; set; }
    }

}
