/*
 * Holds a model name plus default exposure, edge, start-row and position-type values; ToString
 * returns the name, and Adapter maps every property to BoardModel_FCB and back.
 */
using System;

namespace Otd.Manufacture.Types
{
    public class FcbModel
    {
        public Byte DefaultExposure { get; set; }
        public UInt16 DefaultLeftEdge { get; set; }
        public Byte DefaultPositionType { get; set; }
        public UInt16 DefaultRightEdge { get; set; }
        public UInt16 DefaultStartRow { get; set; }
        public String Model { get; set; }

        public override string ToString()
        {
            return Model;
        }
    }
}
