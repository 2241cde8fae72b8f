// Stand-in for the maker's Clixup.Service.Common assembly, which cannot be had here: the service
// data types with only the members that src/ uses.
using System;
using Clixup.Device;
using Clixup.Device.Client;

namespace Clixup.Service.Common
{
    public class ProductModel
    {
        public String Model { get; set; }
        public Int32 DeviceCount { get; set; }
        public ScreenParam ScreenParam { get; set; }
        public CalibParam CalibParam { get; set; }
        public DeviceConfig DeviceConfig { get; set; }
        public CcbStatus OrdinaryCcbStatus { get; set; }
        public FcbStatus OrdinaryFcbStatus { get; set; }
        public ToolbarParam ToolbarParam { get; set; }
    }

    public class BoardModel_CCB
    {
        public String Model { get; set; }
    }

    public class BoardModel_FCB
    {
        public Byte DefaultExposure { get; set; }
        public UInt16 DefaultLeftEdge { get; set; }
        public Byte DefaultPositionType { get; set; }
        public UInt16 DefaultRightEdge { get; set; }
        public UInt16 DefaultStartRow { get; set; }
        public String Model { get; set; }
    }

    public class CalibData
    {
        public Double[] Data { get; set; }
        public Double Deviation { get; set; }
    }

    public class CalibModel
    {
        public String Model { get; set; }
        public CalibData Data { get; set; }
    }

    public class CalibSource
    {
        public Byte activeRow { get; set; }
        public CalibData calibData { get; set; }
        public String sn { get; set; }
        public UInt16 startRow { get; set; }
    }
}
