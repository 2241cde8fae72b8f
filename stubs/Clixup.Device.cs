// Stand-in for the maker's Clixup.Device assembly, which cannot be had here: the older device
// formats as plain data types, with only the members that src/ uses.
using System;

namespace Clixup.Device
{
    public struct PointF
    {
        public Single X, Y;

        public static PointF Default { get { return new PointF(); } }
    }

    public struct PointD
    {
        public Double X, Y;

        public static PointD Default { get { return new PointD(); } }
    }

    public struct SizeF
    {
        public Single Width, Height;

        public static SizeF Default { get { return new SizeF(); } }
    }

    public struct RectangleF
    {
        public Single MinX, MaxX, MinY, MaxY;

        public static RectangleF Default { get { return new RectangleF(); } }
    }

    public struct CameraParam
    {
        public Byte[] data;
    }

    public struct BoardSN
    {
        public String SN;

        public static BoardSN Default { get { return new BoardSN(); } }
    }

    public struct ProductKey
    {
        public String Key;

        public static ProductKey Default { get { return new ProductKey(); } }
    }

    public struct ProductSN
    {
        public String SN;

        public static ProductSN Default { get { return new ProductSN(); } }
    }

    public struct CalibParamSimple
    {
        public Double A00, A01, A10, A11;

        public static CalibParamSimple Default { get { return new CalibParamSimple(); } }
    }

    public struct CalibParamDistorted
    {
        public Double A00, A01, A10, A02, A11, A20, A03, A12, A21, A30;

        public static CalibParamDistorted Default { get { return new CalibParamDistorted(); } }
    }

    public struct CalibParam
    {
        public Byte Valid, CalibMode;
        public RectangleF Region;
        public Single RadiusFactor;
        public CalibParamSimple SimpleX, SimpleY;
        public CalibParamDistorted DistortedX, DistortedY;

        public static CalibParam Default { get { return new CalibParam(); } }
    }

    public struct DeviceConfig
    {
        public Byte CalibrateMode, CalibratePath, CalibrateType;
        public UInt16 ClickLength, DoubleClickArea, DoubleClickReserved, DoubleClickTime;
        public Byte DownBeepEnable;
        public UInt16 DownBeepFrequency, DownBeepTime;
        public Byte EnableDoubleClick, EnableRightClick, EnableTouch, EnableTrim;
        public UInt16 Multiplicator;
        public Byte NeedRevise;
        public UInt16 RightClickArea, RightClickHoldTime, RightClickTime, SmoothDelay;
        public Byte TrimCount, UpBeepEnable;
        public UInt16 UpBeepFrequency, UpBeepTime;

        public static DeviceConfig Default { get { return new DeviceConfig(); } }
    }

    public struct CameraAttribute
    {
        public Boolean IsPositive;
        public Double HighRadian, LowRadian;
        public PointD Position;
        public Double RadianOffsetExpressedInRound;

        public static CameraAttribute Default { get { return new CameraAttribute(); } }
    }

    public struct ScreenParam
    {
        public RectangleF ValidArea, ActiveArea;
        public Byte CamCount, Fps;
        public CameraAttribute[] CameraAttribute;

        /// <summary>
        /// Room for four cameras.
        /// </summary>
        public static ScreenParam Default
        {
            get
            {
                ScreenParam result = new ScreenParam();
                result.CameraAttribute = new CameraAttribute[4];
                return result;
            }
        }
    }

    public struct ToolItemParam
    {
        public Boolean IsEnable;
        public Byte KeyCount;
        public Byte[] Keys;
        public Single OffsetX, OffsetY;
        public PointF Position;
        public SizeF Size;

        public static ToolItemParam Default { get { return new ToolItemParam(); } }
    }

    public struct ToolbarParam
    {
        public Byte ItemCount;
        public ToolItemParam[] Param;

        /// <summary>
        /// Room for eight keys.
        /// </summary>
        public static ToolbarParam Default
        {
            get
            {
                ToolbarParam result = new ToolbarParam();
                result.Param = new ToolItemParam[8];
                return result;
            }
        }
    }

    public struct FcbParam
    {
        public BoardSN BoardSN;
        public CameraParam CameraParam;
    }

    public struct CcbParam
    {
        public BoardSN BoardSN;
        public CalibParam CalibParam, CalibParamTemp;
        public DeviceConfig DeviceConfig;
        public ProductKey ProductKey;
        public ProductSN ProductSN;
        public ScreenParam ScreenParam;
        public ToolbarParam ToolbarParam;

        public static CcbParam Default { get { return new CcbParam(); } }
    }

    public struct LedPwm
    {
        public UInt32 Frequence;
        public UInt16 Period, Pulse;

        public static LedPwm Default { get { return new LedPwm(); } }
    }
}
