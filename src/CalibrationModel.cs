/*
 * Pairs a model name with its calibration data; ToString shows the name.
 */
using System;

namespace Otd.Manufacture.Types
{
    public class CalibrationModel
    {
        public CalibrationData Data { get; set; }
        public String Model { get; set; }

        public override string ToString()
        {
            return Model;
        }
    }
}
