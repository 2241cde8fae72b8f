// Stand-in for the maker's Clixup.Otd assembly, which cannot be had here: plain data types with
// only the members that src/ uses.
using System;

namespace Clixup.Otd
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

    public struct CameraParameter
    {
        public Byte[] Data;

        public static CameraParameter Default { get { return new CameraParameter(); } }
    }

    public struct BoardSN
    {
        public String SN;

        public static BoardSN Default { get { return new BoardSN(); } }
    }

    public struct ProductKey
    {
        public String Key;
    }

    public struct ProductSN
    {
        public String SN;
    }

    public struct CalibrationParameterFactorSimple
    {
        public Double A00, A01, A10, A11;

        public static CalibrationParameterFactorSimple Default { get { return new CalibrationParameterFactorSimple(); } }
    }

    public struct CalibrationParameterFactorDistorted
    {
        public Double A00, A01, A10, A02, A11, A20, A03, A12, A21, A30;

        public static CalibrationParameterFactorDistorted Default { get { return new CalibrationParameterFactorDistorted(); } }
    }

    /// <summary>
    /// One coefficient set for each axis.
    /// </summary>
    public struct CalibrationParameterFactorAxes<T>
    {
        public T X, Y;
    }

    public struct CalibrationParameterFactor
    {
        public CalibrationParameterFactorAxes<CalibrationParameterFactorSimple> Simple;
        public CalibrationParameterFactorAxes<CalibrationParameterFactorDistorted> Distorted;
    }

    public struct CalibrationParameter
    {
        public Byte CalibrateMode;
        public RectangleF Region;
        public Single RadiusFactor;
        public CalibrationParameterFactor Parameter;
    }

    public struct CalibrationParameterCollection
    {
        public Byte Used;
        public CalibrationParameter[] CalibrationParameter;

        /// <summary>
        /// The unused collection: Used is 0xff and the slots are empty.
        /// </summary>
        public static CalibrationParameterCollection Default
        {
            get
            {
                CalibrationParameterCollection result = new CalibrationParameterCollection();
                result.Used = 0xff;
                result.CalibrationParameter = new CalibrationParameter[4];
                return result;
            }
        }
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

    public struct ScreenParameter
    {
        public RectangleF ValidArea, ActiveArea;
        public Byte CameraCount, Fps;
        public CameraAttribute[] CameraAttribute;

        /// <summary>
        /// Room for four cameras, as in the device's screen parameter.
        /// </summary>
        public static ScreenParameter Default
        {
            get
            {
                ScreenParameter result = new ScreenParameter();
                result.CameraAttribute = new CameraAttribute[4];
                return result;
            }
        }
    }

    public struct VirtualKeyParameter
    {
        public Boolean IsEnable;
        public Byte KeyCount;
        public Byte[] Keys;
        public Single OffsetX, OffsetY;
        public PointF Position;
        public SizeF Size;

        public static VirtualKeyParameter Default { get { return new VirtualKeyParameter(); } }
    }

    public struct VirtualKeyParameterCollection
    {
        public Byte ItemCount;
        public VirtualKeyParameter[] Items;

        /// <summary>
        /// Room for eight keys, as in the device's toolbar parameter.
        /// </summary>
        public static VirtualKeyParameterCollection Default
        {
            get
            {
                VirtualKeyParameterCollection result = new VirtualKeyParameterCollection();
                result.Items = new VirtualKeyParameter[8];
                return result;
            }
        }
    }

    public struct FcbParameters
    {
        public BoardSN BoardSN;
        public CameraParameter CameraParameter;

        public static FcbParameters Default { get { return new FcbParameters(); } }
    }

    public struct FcbStatus
    {
        public Byte CameraQuality, DefaultBrightness, DefaultExposure;
        public Boolean IsAutoActivePosition, IsAutoExposure;
        public UInt16 LeftEdge, RightEdge, StartRow;

        public static FcbStatus Default { get { return new FcbStatus(); } }
    }

    public struct CcbParametersValid
    {
        public Byte isBoardSNValid, isCalibrationParameterValid, isCalibrationParameterTempValid, isDeviceConfigValid;
        public Byte isProductKeyValid, isProductSNValid, isScreenParameterValid, isVirtualKeyParameterValid;
    }

    public struct CcbParameters
    {
        public CcbParametersValid CcbParametersValid;
        public BoardSN BoardSN;
        public CalibrationParameterCollection CalibrationParameterCollection, CalibrationParameterCollectionTemp;
        public DeviceConfig DeviceConfig;
        public ProductKey ProductKey;
        public ProductSN ProductSN;
        public ScreenParameter ScreenParameter;
        public VirtualKeyParameterCollection VirtualKeyParameterCollection;
    }

    public struct LedPwm
    {
        public UInt32 Frequence;
        public UInt16 Period, Pulse;

        public static LedPwm Default { get { return new LedPwm(); } }
    }

    /// <summary>
    /// No member of it is used by src/.
    /// </summary>
    public struct KeyboardInvokerSetting
    {
    }

    public class FcbData
    {
        public FcbParameters Parameter;
        public Byte[] Setting;
        public FcbStatus Status;

        public static FcbData Default { get { return new FcbData(); } }
    }

    public class CcbStatus
    {
        public LedPwm LedPwm;

        public static CcbStatus Default { get { return new CcbStatus(); } }
    }
}
