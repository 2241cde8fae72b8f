// Stand-in for the maker's Clixup.Device.Client assembly, which cannot be had here: plain data
// types with only the members that src/ uses.
using System;

namespace Clixup.Device.Client
{
    public struct FcbStatus
    {
        public Byte CameraQuality, DefaultBrightness, DefaultExposure;
        public Boolean IsAutoActivePosition, IsAutoExposure;
        public UInt16 LeftEdge, RightEdge, StartRow;

        public static FcbStatus Default { get { return new FcbStatus(); } }
    }

    public class FcbData
    {
        public FcbParam Parameter;
        public Byte[] Setting;
        public FcbStatus Status;
    }

    public class CcbStatus
    {
        public LedPwm LedPwm;

        public static CcbStatus Default { get { return new CcbStatus(); } }
    }
}
