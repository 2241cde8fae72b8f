/*
 * Converts between the device and service types in Clixup.Device, Clixup.Device.Client and
 * Clixup.Service.Common and the Otd and local manufacture types. Every FromExpired overload builds
 * the Otd or local form, and every ToExpired overload builds the other side. Most value converters
 * start from the target's Default and copy members one by one, passing nested members to other
 * overloads, so converting a ProductModel fans out through screen, calibration, config, status and
 * toolbar converters. Class-typed inputs and arrays map null to null. Validity flags on
 * calibration collections and CCB parameters decide what is copied and can make ToExpired throw.
 */
using System;
using System.Collections.Generic;
using Clixup.Device.Client;
using Clixup.Service.Common;

namespace Otd.Manufacture.Types
{
    public static class Adapter
    {
        /// <summary>
        /// Private, so code outside Adapter cannot call it directly; X and Y are written onto the
        /// Otd Default point, and any other member of that Default keeps its value.
        /// </summary>
        private static Clixup.Otd.PointF FromExpired(Clixup.Device.PointF value)
        {
            Clixup.Otd.PointF result = Clixup.Otd.PointF.Default;
            result.X = value.X;
            result.Y = value.Y;
            return result;

        }

        /// <summary>
        /// Public reverse of the private PointF converter above, copying only X and Y onto the
        /// device Default.
        /// </summary>
        public static Clixup.Device.PointF ToExpired(Clixup.Otd.PointF value)
        {
            Clixup.Device.PointF result = Clixup.Device.PointF.Default;
            result.X = value.X;
            result.Y = value.Y;
            return result;
        }

        /// <summary>
        /// Double-precision counterpart of the PointF converter; X and Y are assigned unchanged,
        /// with no rounding or scaling.
        /// </summary>
        public static Clixup.Otd.PointD FromExpired(Clixup.Device.PointD value)
        {
            Clixup.Otd.PointD result = Clixup.Otd.PointD.Default;
            result.X = value.X;
            result.Y = value.Y;
            return result;

        }

        /// <summary>
        /// Device-side reverse of the PointD converter above, copying X and Y onto the device
        /// Default.
        /// </summary>
        public static Clixup.Device.PointD ToExpired(Clixup.Otd.PointD value)
        {
            Clixup.Device.PointD result = Clixup.Device.PointD.Default;
            result.X = value.X;
            result.Y = value.Y;
            return result;
        }


        /// <summary>
        /// Private like the PointF converter; Width and Height are copied onto the Otd SizeF
        /// Default, so a zero or negative size passes through unchanged.
        /// </summary>
        private static Clixup.Otd.SizeF FromExpired(Clixup.Device.SizeF value)
        {
            Clixup.Otd.SizeF result = Clixup.Otd.SizeF.Default;
            result.Width = value.Width;
            result.Height = value.Height;
            return result;
        }

        /// <summary>
        /// Reverse of the private SizeF converter, copying Width and Height onto the device
        /// Default.
        /// </summary>
        public static Clixup.Device.SizeF ToExpired(Clixup.Otd.SizeF value)
        {
            Clixup.Device.SizeF result = Clixup.Device.SizeF.Default;
            result.Width = value.Width;
            result.Height = value.Height;
            return result;
        }


        /// <summary>
        /// Converts in this direction only; the device's lower-case data member goes into the Otd
        /// Data property.
        /// </summary>
        public static Clixup.Otd.CameraParameter FromExpired(Clixup.Device.CameraParam value)
        {
            Clixup.Otd.CameraParameter result = Clixup.Otd.CameraParameter.Default;
            result.Data = value.data;
            return result;
        }


        /// <summary>
        /// Only the SN member is carried; everything else keeps the Otd BoardSN Default.
        /// </summary>
        public static Clixup.Otd.BoardSN FromExpired(Clixup.Device.BoardSN value)
        {
            Clixup.Otd.BoardSN result = Clixup.Otd.BoardSN.Default;
            result.SN = value.SN;
            return result;
        }
        
        /// <summary>
        /// Reverse of the BoardSN converter, again carrying only SN.
        /// </summary>
        public static Clixup.Device.BoardSN ToExpired(Clixup.Otd.BoardSN value)
        {
            Clixup.Device.BoardSN result = Clixup.Device.BoardSN.Default;
            result.SN = value.SN;
            return result;
        }
        

        /// <summary>
        /// Copies the four coefficients A00, A01, A10 and A11, whose two digits each run from 0 to
        /// 1.
        /// </summary>
        public static Clixup.Otd.CalibrationParameterFactorSimple FromExpired(Clixup.Device.CalibParamSimple value)
        {
            Clixup.Otd.CalibrationParameterFactorSimple result = Clixup.Otd.CalibrationParameterFactorSimple.Default;
            result.A00 = value.A00;
            result.A01 = value.A01;
            result.A10 = value.A10;
            result.A11 = value.A11;
            return result;
        }

        /// <summary>
        /// Reverse of the simple-factor converter, with the same four coefficients.
        /// </summary>
        public static Clixup.Device.CalibParamSimple ToExpired(Clixup.Otd.CalibrationParameterFactorSimple value)
        {
            Clixup.Device.CalibParamSimple result = Clixup.Device.CalibParamSimple.Default;
            result.A00 = value.A00;
            result.A01 = value.A01;
            result.A10 = value.A10;
            result.A11 = value.A11;
            return result;
        }

        /// <summary>
        /// Copies ten coefficients, A00 through A30, grouped by the sum of their two digits (0,
        /// then 1, then 2, then 3); adding a coefficient means updating this method and its reverse
        /// together.
        /// </summary>
        public static Clixup.Otd.CalibrationParameterFactorDistorted FromExpired(Clixup.Device.CalibParamDistorted value)
        {
            Clixup.Otd.CalibrationParameterFactorDistorted result = Clixup.Otd.CalibrationParameterFactorDistorted.Default;
            result.A00 = value.A00;
            result.A01 = value.A01;
            result.A10 = value.A10;
            result.A02 = value.A02;
            result.A11 = value.A11;
            result.A20 = value.A20;
            result.A03 = value.A03;
            result.A12 = value.A12;
            result.A21 = value.A21;
            result.A30 = value.A30;
            return result;
        }

        /// <summary>
        /// Reverse of the distorted-factor converter; keep its coefficient list identical to the
        /// one above.
        /// </summary>
        public static Clixup.Device.CalibParamDistorted ToExpired(Clixup.Otd.CalibrationParameterFactorDistorted value)
        {
            Clixup.Device.CalibParamDistorted result = Clixup.Device.CalibParamDistorted.Default;
            result.A00 = value.A00;
            result.A01 = value.A01;
            result.A10 = value.A10;
            result.A02 = value.A02;
            result.A11 = value.A11;
            result.A20 = value.A20;
            result.A03 = value.A03;
            result.A12 = value.A12;
            result.A21 = value.A21;
            result.A30 = value.A30;
            return result;
        }

        /// <summary>
        /// Maps one device calibration record onto slot 0 of the Otd collection taken from Default.
        /// The Valid flag becomes Used, and only the factor set that CalibMode selects is copied;
        /// other slots keep their Default values.
        /// </summary>
        public static Clixup.Otd.CalibrationParameterCollection FromExpired(Clixup.Device.CalibParam value)
        {
            Clixup.Otd.CalibrationParameterCollection result = Clixup.Otd.CalibrationParameterCollection.Default;
            // A zero Valid sets Used to 0xff and skips slot 0 entirely, so mode, region, radius
            // and factors all keep their Default values.
            if (value.Valid == 0)
            {
                result.Used = 0xff;
            }
            else
            {
                // Any non-zero Valid, not just 1, yields Used = 1; for example Valid 3 becomes
                // Used 1 and comes back from ToExpired as Valid 1.
                result.Used = 1;
                result.CalibrationParameter[0].CalibrateMode = value.CalibMode;
                result.CalibrationParameter[0].Region = Adapter.FromExpired(value.Region);
                result.CalibrationParameter[0].RadiusFactor = value.RadiusFactor;
                // Only bits 1 and 2 of CalibMode choose the factor set. For example 0x05 & 0x06 =
                // 0x04 picks the simple factors, 0x07 & 0x06 = 0x06 picks the distorted ones, and
                // 0x00 or 0x02 match no case, so mode, region and radius are copied but no
                // factors.
                switch (value.CalibMode & 0x06)
                {
                    case 0x04:
                        result.CalibrationParameter[0].Parameter.Simple.X = Adapter.FromExpired(value.SimpleX);
                        result.CalibrationParameter[0].Parameter.Simple.Y = Adapter.FromExpired(value.SimpleY);
                        break;
                    case 0x06:
                        result.CalibrationParameter[0].Parameter.Distorted.X = Adapter.FromExpired(value.DistortedX);
                        result.CalibrationParameter[0].Parameter.Distorted.Y = Adapter.FromExpired(value.DistortedY);
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Reverses the collection converter. Used 0x01 rebuilds the device record from slot 0, and
        /// Used 0xff yields Valid = 0 with everything else left at the device Default. Any other
        /// Used value throws ArgumentOutOfRangeException, which also aborts any caller that is
        /// converting a larger structure, such as ToExpired(ProductModel).
        /// </summary>
        public static Clixup.Device.CalibParam ToExpired(Clixup.Otd.CalibrationParameterCollection value)
        {
            Clixup.Device.CalibParam result = Clixup.Device.CalibParam.Default;
            switch (value.Used)
            {
                case 0x01:
                    {
                        result.Valid = 1;
                        switch (value.Used)
                        {
                            case 0x01:
                                // Mode, region and radius come from slot 0 only; entries beyond
                                // slot 0 are not carried to the device record.
                                result.CalibMode = value.CalibrationParameter[0].CalibrateMode;
                                result.Region = Adapter.ToExpired(value.CalibrationParameter[0].Region);
                                result.RadiusFactor = value.CalibrationParameter[0].RadiusFactor;
                                // Same mask as the forward converter: CalibrateMode 0x04 or 0x05
                                // fills SimpleX and SimpleY, 0x06 or 0x07 fills DistortedX and
                                // DistortedY, and other values leave the device factors at
                                // Default.
                                switch (value.CalibrationParameter[0].CalibrateMode & 0x06)
                                {
                                    case 0x04:
                                        result.SimpleX = Adapter.ToExpired(value.CalibrationParameter[0].Parameter.Simple.X);
                                        result.SimpleY = Adapter.ToExpired(value.CalibrationParameter[0].Parameter.Simple.Y);
                                        break;
                                    case 0x06:
                                        result.DistortedX = Adapter.ToExpired(value.CalibrationParameter[0].Parameter.Distorted.X);
                                        result.DistortedY = Adapter.ToExpired(value.CalibrationParameter[0].Parameter.Distorted.Y);
                                        break;
                                }
                                break;
                            case 0xff:
                                result.Valid = 0;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                    break;
                case 0xff:
                    result.Valid = 0;
                    break;
                // Used values such as 0 or 2 end up here and throw, rather than being treated as
                // invalid.
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return result;

        }

        /// <summary>
        /// Copies 24 members one by one, the same list ToExpired(DeviceConfig) uses. A member added
        /// to both config types must be added to both methods, or it silently keeps its Default
        /// value after conversion.
        /// </summary>
        public static Clixup.Otd.DeviceConfig FromExpired(Clixup.Device.DeviceConfig value)
        {
            Clixup.Otd.DeviceConfig result = Clixup.Otd.DeviceConfig.Default;
            result.CalibrateMode = value.CalibrateMode;
            result.CalibratePath = value.CalibratePath;
            result.CalibrateType = value.CalibrateType;
            result.ClickLength = value.ClickLength;
            result.DoubleClickArea = value.DoubleClickArea;
            result.DoubleClickReserved = value.DoubleClickReserved;
            result.DoubleClickTime = value.DoubleClickTime;
            result.DownBeepEnable = value.DownBeepEnable;
            result.DownBeepFrequency = value.DownBeepFrequency;
            result.DownBeepTime = value.DownBeepTime;
            result.EnableDoubleClick = value.EnableDoubleClick;
            result.EnableRightClick = value.EnableRightClick;
            result.EnableTouch = value.EnableTouch;
            result.EnableTrim = value.EnableTrim;
            result.Multiplicator = value.Multiplicator;
            result.NeedRevise = value.NeedRevise;
            result.RightClickArea = value.RightClickArea;
            result.RightClickHoldTime = value.RightClickHoldTime;
            result.RightClickTime = value.RightClickTime;
            result.SmoothDelay = value.SmoothDelay;
            result.TrimCount = value.TrimCount;
            result.UpBeepEnable = value.UpBeepEnable;
            result.UpBeepFrequency = value.UpBeepFrequency;
            result.UpBeepTime = value.UpBeepTime;
            return result;
        }

        /// <summary>
        /// Reverse of the config converter; keep this member list in step with
        /// FromExpired(DeviceConfig).
        /// </summary>
        public static Clixup.Device.DeviceConfig ToExpired(Clixup.Otd.DeviceConfig value)
        {
            Clixup.Device.DeviceConfig result = Clixup.Device.DeviceConfig.Default;
            result.CalibrateMode = value.CalibrateMode;
            result.CalibratePath = value.CalibratePath;
            result.CalibrateType = value.CalibrateType;
            result.ClickLength = value.ClickLength;
            result.DoubleClickArea = value.DoubleClickArea;
            result.DoubleClickReserved = value.DoubleClickReserved;
            result.DoubleClickTime = value.DoubleClickTime;
            result.DownBeepEnable = value.DownBeepEnable;
            result.DownBeepFrequency = value.DownBeepFrequency;
            result.DownBeepTime = value.DownBeepTime;
            result.EnableDoubleClick = value.EnableDoubleClick;
            result.EnableRightClick = value.EnableRightClick;
            result.EnableTouch = value.EnableTouch;
            result.EnableTrim = value.EnableTrim;
            result.Multiplicator = value.Multiplicator;
            result.NeedRevise = value.NeedRevise;
            result.RightClickArea = value.RightClickArea;
            result.RightClickHoldTime = value.RightClickHoldTime;
            result.RightClickTime = value.RightClickTime;
            result.SmoothDelay = value.SmoothDelay;
            result.TrimCount = value.TrimCount;
            result.UpBeepEnable = value.UpBeepEnable;
            result.UpBeepFrequency = value.UpBeepFrequency;
            result.UpBeepTime = value.UpBeepTime;
            return result;
        }


        /// <summary>
        /// Converts in this direction only, carrying just Key onto the device Default.
        /// </summary>
        public static Clixup.Device.ProductKey ToExpired(Clixup.Otd.ProductKey value)
        {
            Clixup.Device.ProductKey result = Clixup.Device.ProductKey.Default;
            result.Key = value.Key;
            return result;
        }



        /// <summary>
        /// One-way like the ProductKey converter, carrying just SN.
        /// </summary>
        public static Clixup.Device.ProductSN ToExpired(Clixup.Otd.ProductSN value)
        {
            Clixup.Device.ProductSN result = Clixup.Device.ProductSN.Default;
            result.SN = value.SN;
            return result;
        }


        /// <summary>
        /// Areas go through their own converters, while the camera count and frame rate are
        /// assigned directly. The camera attribute array is copied only when CameraCount is
        /// non-zero.
        /// </summary>
        public static Clixup.Otd.ScreenParameter FromExpired(Clixup.Device.ScreenParam value)
        {
            Clixup.Otd.ScreenParameter result = Clixup.Otd.ScreenParameter.Default;
            result.ValidArea = Adapter.FromExpired(value.ValidArea);
            result.ActiveArea = Adapter.FromExpired(value.ActiveArea);
            result.CameraCount = value.CamCount;
            result.Fps = value.Fps;
            // CameraCount only decides whether a copy happens, not how many entries are copied:
            // with a count of 2 and a source array of 4, all 4 converted entries are copied.
            if (result.CameraCount != 0)
            {
                // The converted array is copied, from index 0, into the CameraAttribute array that
                // Default supplied; Array.CopyTo throws if that destination is shorter than the
                // source.
                Adapter.FromExpired(value.CameraAttribute).CopyTo(result.CameraAttribute, 0);
            }
            return result;
        }

        /// <summary>
        /// Mirror of the screen converter, copying into the device Default's CameraAttribute array
        /// under the same CamCount rule.
        /// </summary>
        public static Clixup.Device.ScreenParam ToExpired(Clixup.Otd.ScreenParameter value)
        {
            Clixup.Device.ScreenParam result = Clixup.Device.ScreenParam.Default;
            result.ValidArea = Adapter.ToExpired(value.ValidArea);
            result.ActiveArea = Adapter.ToExpired(value.ActiveArea);
            result.CamCount = value.CameraCount;
            result.Fps = value.Fps;
            if (result.CamCount != 0)
            {
                Adapter.ToExpired(value.CameraAttribute).CopyTo(result.CameraAttribute, 0);
            }
            return result;
        }

        /// <summary>
        /// The orientation flag, both radian bounds and the round-based offset are assigned
        /// directly; Position goes through another Adapter overload.
        /// </summary>
        public static Clixup.Otd.CameraAttribute FromExpired(Clixup.Device.CameraAttribute value)
        {
            Clixup.Otd.CameraAttribute result = Clixup.Otd.CameraAttribute.Default;
            result.IsPositive = value.IsPositive;
            result.HighRadian = value.HighRadian;
            result.LowRadian = value.LowRadian;
            result.Position = Adapter.FromExpired(value.Position);
            result.RadianOffsetExpressedInRound = value.RadianOffsetExpressedInRound;
            return result;
        }

        /// <summary>
        /// Reverse of the camera attribute converter, with the same five members.
        /// </summary>
        public static Clixup.Device.CameraAttribute ToExpired(Clixup.Otd.CameraAttribute value)
        {
            Clixup.Device.CameraAttribute result = Clixup.Device.CameraAttribute.Default;
            result.IsPositive = value.IsPositive;
            result.HighRadian = value.HighRadian;
            result.LowRadian = value.LowRadian;
            result.Position = Adapter.ToExpired(value.Position);
            result.RadianOffsetExpressedInRound = value.RadianOffsetExpressedInRound;
            return result;
        }

        /// <summary>
        /// Null gives null and an empty array gives an empty array; otherwise each element is
        /// converted, in order, into a new array of the same length.
        /// </summary>
        public static Clixup.Otd.CameraAttribute[] FromExpired(Clixup.Device.CameraAttribute[] value)
        {
            if (value == null)
            {
                return null;
            }
            Clixup.Otd.CameraAttribute[] result = new Clixup.Otd.CameraAttribute[value.Length];
            for (int i = 0; i < value.Length;i++ )
            {
                result[i] = FromExpired(value[i]);
            }
            return result;
        }

        /// <summary>
        /// Same null, empty and per-element rules as the forward array converter.
        /// </summary>
        public static Clixup.Device.CameraAttribute[] ToExpired(Clixup.Otd.CameraAttribute[] value)
        {
            if (value == null)
            {
                return null;
            }
            Clixup.Device.CameraAttribute[] result = new Clixup.Device.CameraAttribute[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                result[i] = ToExpired(value[i]);
            }
            return result;
        }


        /// <summary>
        /// Private element converter for the toolbar path. KeyCount and Keys are assigned
        /// independently, so nothing here checks that the count matches the keys; Position and Size
        /// go through other overloads.
        /// </summary>
        private static Clixup.Otd.VirtualKeyParameter FromExpired(Clixup.Device.ToolItemParam value)
        {
            Clixup.Otd.VirtualKeyParameter result = Clixup.Otd.VirtualKeyParameter.Default;
            result.IsEnable = value.IsEnable;
            result.KeyCount = value.KeyCount;
            result.Keys = value.Keys;
            result.OffsetX = value.OffsetX;
            result.OffsetY = value.OffsetY;
            result.Position = Adapter.FromExpired(value.Position);
            result.Size = Adapter.FromExpired(value.Size);
            return result;
        }

        /// <summary>
        /// Public reverse of the toolbar item converter, with the same seven members.
        /// </summary>
        public static Clixup.Device.ToolItemParam ToExpired(Clixup.Otd.VirtualKeyParameter value)
        {
            Clixup.Device.ToolItemParam result = Clixup.Device.ToolItemParam.Default;
            result.IsEnable = value.IsEnable;
            result.KeyCount = value.KeyCount;
            result.Keys = value.Keys;
            result.OffsetX = value.OffsetX;
            result.OffsetY = value.OffsetY;
            result.Position = Adapter.ToExpired(value.Position);
            result.Size = Adapter.ToExpired(value.Size);
            return result;
        }

        /// <summary>
        /// Private array form used by FromExpired(ToolbarParam); null yields null, and each item is
        /// converted in order.
        /// </summary>
        private static Clixup.Otd.VirtualKeyParameter[] FromExpired(Clixup.Device.ToolItemParam[] value)
        {
            if (value == null)
            {
                return null;
            }
            Clixup.Otd.VirtualKeyParameter[] result = new Clixup.Otd.VirtualKeyParameter[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                result[i] = FromExpired(value[i]);
            }
            return result;

        }
        /// <summary>
        /// Public array form of the item converter, used by
        /// ToExpired(VirtualKeyParameterCollection); null yields null.
        /// </summary>
        public static Clixup.Device.ToolItemParam[] ToExpired(Clixup.Otd.VirtualKeyParameter[] value)
        {
            if (value == null)
            {
                return null;
            }
            Clixup.Device.ToolItemParam[] result = new Clixup.Device.ToolItemParam[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                result[i] = ToExpired(value[i]);
            }
            return result;

        }

        /// <summary>
        /// ItemCount is copied first and gates the copy of items. When it is non-zero, the whole
        /// converted Param array, whatever its length, is copied into the Items array from Default
        /// at index 0; Array.CopyTo throws if Items is too short.
        /// </summary>
        public static Clixup.Otd.VirtualKeyParameterCollection FromExpired(Clixup.Device.ToolbarParam value)
        {
            Clixup.Otd.VirtualKeyParameterCollection result = Clixup.Otd.VirtualKeyParameterCollection.Default;
            result.ItemCount = value.ItemCount;
            if (result.ItemCount != 0)
            {
                Adapter.FromExpired(value.Param).CopyTo(result.Items, 0);
            }
            return result;
        }

        /// <summary>
        /// Mirror of the toolbar converter; the same ItemCount gate decides whether Items are
        /// copied into the device Param array.
        /// </summary>
        public static Clixup.Device.ToolbarParam ToExpired(Clixup.Otd.VirtualKeyParameterCollection value)
        {
            Clixup.Device.ToolbarParam result = Clixup.Device.ToolbarParam.Default;
            result.ItemCount = value.ItemCount;
            if (result.ItemCount != 0)
            {
                Adapter.ToExpired(value.Items).CopyTo(result.Param, 0);
            }
            return result;
        }

        /// <summary>
        /// One-way conversion carrying only the board serial and the camera parameters; other
        /// members keep the FcbParameters Default.
        /// </summary>
        public static Clixup.Otd.FcbParameters FromExpired(Clixup.Device.FcbParam value)
        {
            Clixup.Otd.FcbParameters result = Clixup.Otd.FcbParameters.Default;
            result.BoardSN = Adapter.FromExpired(value.BoardSN);
            result.CameraParameter = Adapter.FromExpired(value.CameraParam);
            return result;

        }

        /// <summary>
        /// Copies eight status members directly onto the Otd FcbStatus Default.
        /// </summary>
        public static Clixup.Otd.FcbStatus FromExpired(Clixup.Device.Client.FcbStatus value)
        {
            Clixup.Otd.FcbStatus result = Clixup.Otd.FcbStatus.Default;
            result.CameraQuality = value.CameraQuality;
            result.DefaultBrightness = value.DefaultBrightness;
            result.DefaultExposure = value.DefaultExposure;
            result.IsAutoActivePosition = value.IsAutoActivePosition;
            result.IsAutoExposure = value.IsAutoExposure;
            result.LeftEdge = value.LeftEdge;
            result.RightEdge = value.RightEdge;
            result.StartRow = value.StartRow;
            return result;
        }

        /// <summary>
        /// Reverse of the status converter, with the same eight members; ToExpired(ProductModel)
        /// uses it for OrdinaryFcbStatus.
        /// </summary>
        public static Clixup.Device.Client.FcbStatus ToExpired(Clixup.Otd.FcbStatus value)
        {
            Clixup.Device.Client.FcbStatus result = Clixup.Device.Client.FcbStatus.Default;
            result.CameraQuality = value.CameraQuality;
            result.DefaultBrightness = value.DefaultBrightness;
            result.DefaultExposure = value.DefaultExposure;
            result.IsAutoActivePosition = value.IsAutoActivePosition;
            result.IsAutoExposure = value.IsAutoExposure;
            result.LeftEdge = value.LeftEdge;
            result.RightEdge = value.RightEdge;
            result.StartRow = value.StartRow;
            return result;
        }

        /// <summary>
        /// Copies the four bounds as they are; nothing here checks that MinX is at most MaxX or
        /// that MinY is at most MaxY.
        /// </summary>
        public static Clixup.Otd.RectangleF FromExpired(Clixup.Device.RectangleF value)
        {
            Clixup.Otd.RectangleF result = Clixup.Otd.RectangleF.Default;
            result.MinX = value.MinX;
            result.MaxX = value.MaxX;
            result.MinY = value.MinY;
            result.MaxY = value.MaxY;
            return result;
        }

        /// <summary>
        /// Reverse of the rectangle converter, with the same four bounds.
        /// </summary>
        public static Clixup.Device.RectangleF ToExpired(Clixup.Otd.RectangleF value)
        {
            Clixup.Device.RectangleF result = Clixup.Device.RectangleF.Default;
            result.MinX = value.MinX;
            result.MaxX = value.MaxX;
            result.MinY = value.MinY;
            result.MaxY = value.MaxY;
            return result;
        }

        /// <summary>
        /// Each section throws ArgumentException when its valid flag is zero, so conversion only
        /// succeeds when every section is marked valid; the checks run in field order, so the first
        /// zero flag decides which throw is hit.
        /// </summary>
        public static Clixup.Device.CcbParam ToExpired(Clixup.Otd.CcbParameters value)
        {
            // Because every failed flag throws, a partly filled result is never returned; the
            // caller gets either a fully converted CcbParam or an ArgumentException.
            Clixup.Device.CcbParam result = Clixup.Device.CcbParam.Default;
            if (value.CcbParametersValid.isBoardSNValid == 0)
            {
                throw new ArgumentException();
            }
            result.BoardSN = Adapter.ToExpired(value.BoardSN);

            if (value.CcbParametersValid.isCalibrationParameterValid == 0)
            {
                throw new ArgumentException();
            }
            result.CalibParam = Adapter.ToExpired(value.CalibrationParameterCollection);

            if (value.CcbParametersValid.isCalibrationParameterTempValid == 0)
            {
                throw new ArgumentException();
            }
            result.CalibParamTemp = Adapter.ToExpired(value.CalibrationParameterCollectionTemp);

            if (value.CcbParametersValid.isDeviceConfigValid == 0)
            {
                throw new ArgumentException();
            }
            result.DeviceConfig = Adapter.ToExpired(value.DeviceConfig);

            if (value.CcbParametersValid.isProductKeyValid == 0)
            {
                throw new ArgumentException();
            }
            result.ProductKey = Adapter.ToExpired(value.ProductKey);

            if (value.CcbParametersValid.isProductSNValid == 0)
            {
                throw new ArgumentException();
            }
            result.ProductSN = Adapter.ToExpired(value.ProductSN);

            if (value.CcbParametersValid.isScreenParameterValid == 0)
            {
                throw new ArgumentException();
            }
            result.ScreenParam = Adapter.ToExpired(value.ScreenParameter);


            if (value.CcbParametersValid.isVirtualKeyParameterValid == 0)
            {
                throw new ArgumentException();
            }
            result.ToolbarParam = Adapter.ToExpired(value.VirtualKeyParameterCollection);
            return result;
        }


        /// <summary>
        /// Null gives null; Parameter and Status go through their own converters, while Setting is
        /// assigned directly with no Adapter overload in between.
        /// </summary>
        public static Clixup.Otd.FcbData FromExpired(Clixup.Device.Client.FcbData value)
        {
            if (value == null)
            {
                return null;
            }

            Clixup.Otd.FcbData result = Clixup.Otd.FcbData.Default;
            result.Parameter = Adapter.FromExpired(value.Parameter);
            result.Setting = value.Setting;
            result.Status = Adapter.FromExpired(value.Status);
            return result;

        }


        /// <summary>
        /// Null gives null, and a null element stays null because the element converter returns
        /// null for it.
        /// </summary>
        public static Clixup.Otd.FcbData[] FromExpired(Clixup.Device.Client.FcbData[] value)
        {
            if (value == null)
            {
                return null;
            }
            Clixup.Otd.FcbData[] result = new Clixup.Otd.FcbData[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                result[i] = Adapter.FromExpired(value[i]);
            }
            return result;
        }


        /// <summary>
        /// Null gives null; only LedPwm is carried over.
        /// </summary>
        public static Clixup.Otd.CcbStatus FromExpired(Clixup.Device.Client.CcbStatus value)
        {
            if (value == null)
            {
                return null;
            }
            Clixup.Otd.CcbStatus result = Clixup.Otd.CcbStatus.Default;
            result.LedPwm = Adapter.FromExpired(value.LedPwm);
            return result;
        }

        /// <summary>
        /// Private, so only Adapter uses it, as ToExpired(ProductModel) does for OrdinaryCcbStatus;
        /// null gives null.
        /// </summary>
        private static Clixup.Device.Client.CcbStatus ToExpired(Clixup.Otd.CcbStatus value)
        {
            if (value == null)
            {
                return null;
            }
            Clixup.Device.Client.CcbStatus result = Clixup.Device.Client.CcbStatus.Default;
            result.LedPwm = Adapter.ToExpired(value.LedPwm);
            return result;
        }
        
        /// <summary>
        /// Frequence, Period and Pulse are copied as they are, with no check that Pulse fits within
        /// Period.
        /// </summary>
        public static Clixup.Otd.LedPwm FromExpired(Clixup.Device.LedPwm value)
        {
            Clixup.Otd.LedPwm result = Clixup.Otd.LedPwm.Default;
            result.Frequence = value.Frequence;
            result.Period = value.Period;
            result.Pulse = value.Pulse;
            return result;
        }

        /// <summary>
        /// Reverse of the LED PWM converter, with the same three members.
        /// </summary>
        public static Clixup.Device.LedPwm ToExpired(Clixup.Otd.LedPwm value)
        {
            Clixup.Device.LedPwm result = Clixup.Device.LedPwm.Default;
            result.Frequence = value.Frequence;
            result.Period = value.Period;
            result.Pulse = value.Pulse;
            return result;
        }
        /// <summary>
        /// Null gives null; each board model converts through FromExpired(BoardModel_CCB), which
        /// keeps null entries null.
        /// </summary>
        public static CcbModel[] FromExpired(BoardModel_CCB[] value)
        {
            if (value == null)
            {
                return null;
            }
            CcbModel[] result = new CcbModel[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                result[i] = Adapter.FromExpired(value[i]);
            }
            return result;
        }

        /// <summary>
        /// Same null and per-element rules as above, using FromExpired(BoardModel_FCB).
        /// </summary>
        public static FcbModel[] FromExpired(BoardModel_FCB[] value)
        {
            if (value == null)
            {
                return null;
            }
            FcbModel[] result = new FcbModel[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                result[i] = Adapter.FromExpired(value[i]);
            }
            return result;
        }

        /// <summary>
        /// Same null and per-element rules as above, using FromExpired(CalibModel).
        /// </summary>
        public static CalibrationModel[] FromExpired(CalibModel[] value)
        {
            if (value == null)
            {
                return null;
            }
            CalibrationModel[] result = new CalibrationModel[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                result[i] = Adapter.FromExpired(value[i]);
            }
            return result;
        }

        /// <summary>
        /// Null gives null; Data and Deviation are assigned directly to a new CalibData.
        /// </summary>
        public static CalibData ToExpired(CalibrationData value)
        {
            if (value == null)
            {
                return null;
            }
            return new CalibData() { Data = value.Data, Deviation = value.Deviation };
        }

        /// <summary>
        /// Reverse of the CalibData converter, building a new CalibrationData.
        /// </summary>
        public static CalibrationData FromExpired(CalibData value)
        {
            if (value ==null)
            {
                return null;
            }
            return new CalibrationData() { Data = value.Data, Deviation = value.Deviation };
        }

        /// <summary>
        /// Null gives null; Model is assigned directly, while Data goes through the CalibrationData
        /// converter, so a null Data stays null.
        /// </summary>
        public static CalibModel ToExpired(CalibrationModel value)
        {
            if (value ==null)
            {
                return null;
            }
            return new CalibModel() { Model = value.Model, Data = Adapter.ToExpired(value.Data) };
        }

        public static CalibrationModel FromExpired(CalibModel value)
        {
            if (value==null)
            {
                return null;
            }
            return new CalibrationModel() { Model = value.Model, Data = Adapter.FromExpired(value.Data) };
        }

        /// <summary>
        /// Maps the PascalCase properties onto CalibSource's lower-case members; a null
        /// CalibrationData becomes a null calibData.
        /// </summary>
        public static CalibSource ToExpired(CalibrationSource value)
        {
            if (value == null)
            {
                return null;
            }
            return new CalibSource()
            {
                 activeRow = value.ActiveRow, 
                calibData = Adapter.ToExpired(value.CalibrationData), 
                 sn = value.SN, 
                 startRow = value.StartRow
            };
        }

        /// <summary>
        /// Reverse of the calibration source converter, with the same four members.
        /// </summary>
        public static CalibrationSource FromExpired(CalibSource value)
        {
            if (value == null)
            {
                return null;
            }
            return new CalibrationSource()
            {
                ActiveRow = value.activeRow,
                CalibrationData = Adapter.FromExpired(value.calibData),
                SN = value.sn,
                StartRow = value.startRow
            };
        }

        /// <summary>
        /// Null gives null, and only Model is carried.
        /// </summary>
        public static BoardModel_CCB ToExpired(CcbModel value)
        {
            if (value == null)
            {
                return null;
            }
            return new BoardModel_CCB()
            {
                 Model = value.Model
            };
        }

        /// <summary>
        /// Reverse of the CCB model converter.
        /// </summary>
        public static CcbModel FromExpired(BoardModel_CCB value)
        {
            if (value == null)
            {
                return null;
            }
            return new CcbModel()
            {
                Model = value.Model
            };
        }

        /// <summary>
        /// Null gives null; all six FcbModel properties are carried.
        /// </summary>
        public static BoardModel_FCB ToExpired(FcbModel value)
        {
            if (value == null)
            {
                return null;
            }
            return new BoardModel_FCB()
            {
                DefaultExposure = value.DefaultExposure,
                DefaultLeftEdge = value.DefaultLeftEdge,
                DefaultPositionType = value.DefaultPositionType,
                DefaultRightEdge = value.DefaultRightEdge,
                DefaultStartRow = value.DefaultStartRow,
                Model = value.Model
            };
        }

        /// <summary>
        /// Reverse of the FCB model converter, setting the same six properties one by one.
        /// </summary>
        public static FcbModel FromExpired(BoardModel_FCB value)
        {
            if (value == null)
            {
                return null;
            }
            FcbModel result = new FcbModel();
            result.DefaultExposure = value.DefaultExposure;
            result.DefaultLeftEdge = value.DefaultLeftEdge;
            result.DefaultPositionType = value.DefaultPositionType;
            result.DefaultRightEdge = value.DefaultRightEdge;
            result.DefaultStartRow = value.DefaultStartRow;
            result.Model = value.Model;
            return result;
        }

        /// <summary>
        /// Null gives null. Each section goes through its own converter, OrdinaryCcbStatus and
        /// OrdinaryFcbStatus become CcbStatus and FcbStatus, and KeyboardInvokerSetting is always
        /// set to null.
        /// </summary>
        public static ProductModel FromExpired(Clixup.Service.Common.ProductModel value)
        {
            if (value == null)
            {
                return null;
            }
            return new ProductModel()
            {
                 Model = value.Model,
                 DeviceCount = value.DeviceCount,
                 ScreenParameter = Adapter.FromExpired(value.ScreenParam),
                 CalibrationParameterCollection = Adapter.FromExpired(value.CalibParam),
                 DeviceConfig = Adapter.FromExpired(value.DeviceConfig),
                 CcbStatus = Adapter.FromExpired(value.OrdinaryCcbStatus),
                 FcbStatus = Adapter.FromExpired(value.OrdinaryFcbStatus),
                 VirtualKeyParameterCollection = Adapter.FromExpired(value.ToolbarParam),
                 KeyboardInvokerSetting = null
            };

        }




        /// <summary>
        /// KeyboardInvokerSetting is not carried, so a round trip loses it. The whole conversion
        /// throws ArgumentOutOfRangeException if the calibration collection's Used is neither 1 nor
        /// 0xff.
        /// </summary>
        public static Clixup.Service.Common.ProductModel ToExpired(ProductModel value)
        {
            if (value == null)
            {
                return null;
            }
            return new Clixup.Service.Common.ProductModel()
            {
                Model = value.Model,
                DeviceCount = value.DeviceCount,
                ScreenParam = Adapter.ToExpired(value.ScreenParameter),
                CalibParam = Adapter.ToExpired(value.CalibrationParameterCollection),
                DeviceConfig = Adapter.ToExpired(value.DeviceConfig),
                OrdinaryCcbStatus = Adapter.ToExpired(value.CcbStatus),
                OrdinaryFcbStatus = Adapter.ToExpired(value.FcbStatus),
                ToolbarParam = Adapter.ToExpired(value.VirtualKeyParameterCollection)
            };
        }

    }
}
