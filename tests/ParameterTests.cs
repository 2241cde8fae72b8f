/*
 * Checks Adapter's conversions between the Clixup.Device structs and the Clixup.Otd structs,
 * section by section. Most tests fill the input with Fields.Distinct so each field carries its own
 * value. They compare across types with strict Assert.Equivalent, which matches by member name,
 * and compare round trips with Assert.Equal on the device struct. Arrays are set by hand, since
 * Fields leaves them null, and the CcbParameters helper builds one valid value for the writing
 * tests.
 */
using System;
using Xunit;

namespace Otd.Manufacture.Types.Tests
{
    /// <summary>
    /// The device parameter structures between the older device format and the Otd one.
    /// </summary>
    public class ParameterTests
    {
        /// <summary>
        /// PointF and SizeF go both ways inside the virtual keys test.
        /// </summary>
        [Fact]
        public void Geometry_RoundTrips()
        {
            Clixup.Device.RectangleF rectangle = Fields.Distinct<Clixup.Device.RectangleF>(1);
            Clixup.Otd.RectangleF otdRectangle = Adapter.FromExpired(rectangle);
            Assert.Equivalent(rectangle, otdRectangle, true);
            // Assert.Equal on the same struct type compares every field, so any value lost on the
            // way back fails here.
            Assert.Equal(rectangle, Adapter.ToExpired(otdRectangle));

            Clixup.Device.PointD point = Fields.Distinct<Clixup.Device.PointD>(1);
            Clixup.Otd.PointD otdPoint = Adapter.FromExpired(point);
            Assert.Equivalent(point, otdPoint, true);
            Assert.Equal(point, Adapter.ToExpired(otdPoint));
        }

        /// <summary>
        /// The cases fix which coefficient sets a mode carries: 0x05 only the simple ones, 0x06
        /// only the distorted ones and 0x02 neither.
        /// </summary>
        [Theory]
        [InlineData(0x05, true, false)]
        [InlineData(0x06, false, true)]
        [InlineData(0x02, false, false)]
        public void Calibration_RoundTripsTheSetThatTheModeMaskSelects(Byte mode, Boolean simple, Boolean distorted)
        {
            Clixup.Device.CalibParam device = Fields.Distinct<Clixup.Device.CalibParam>(1);
            device.CalibMode = mode;
            // A struct copy whose unselected sets are cleared, since the round trip is expected to
            // bring those back as zeros while Region and RadiusFactor travel in every mode.
            Clixup.Device.CalibParam expected = device;
            if (!simple)
            {
                expected.SimpleX = Clixup.Device.CalibParamSimple.Default;
                expected.SimpleY = Clixup.Device.CalibParamSimple.Default;
            }
            if (!distorted)
            {
                expected.DistortedX = Clixup.Device.CalibParamDistorted.Default;
                expected.DistortedY = Clixup.Device.CalibParamDistorted.Default;
            }

            Clixup.Otd.CalibrationParameterCollection otd = Adapter.FromExpired(device);
            Clixup.Otd.CalibrationParameter slot = otd.CalibrationParameter[0];
            // A valid device calibration is expected to fill slot 0 and set Used to 1.
            Assert.Equal(1, otd.Used);
            Assert.Equal(mode, slot.CalibrateMode);
            Assert.Equivalent(device.Region, slot.Region, true);
            Assert.Equal(device.RadiusFactor, slot.RadiusFactor);
            Assert.Equivalent(expected.SimpleX, slot.Parameter.Simple.X, true);
            Assert.Equivalent(expected.SimpleY, slot.Parameter.Simple.Y, true);
            Assert.Equivalent(expected.DistortedX, slot.Parameter.Distorted.X, true);
            Assert.Equivalent(expected.DistortedY, slot.Parameter.Distorted.Y, true);
            Assert.Equal(expected, Adapter.ToExpired(otd));
        }

        [Fact]
        public void Calibration_InvalidReadsAsUnusedUnusedWritesInvalidAndOtherUsedThrows()
        {
            // All other fields stay filled, so any of them leaking into the slots would show.
            Clixup.Device.CalibParam device = Fields.Distinct<Clixup.Device.CalibParam>(1);
            device.Valid = 0;
            Clixup.Otd.CalibrationParameterCollection otd = Adapter.FromExpired(device);
            Assert.Equal(0xff, otd.Used);
            // Assert.Equal on arrays compares element by element, so all four slots must be empty.
            Assert.Equal(Clixup.Otd.CalibrationParameterCollection.Default.CalibrationParameter, otd.CalibrationParameter);

            // With Used still 0xff, a mode in slot 0 is expected to be ignored and the write to
            // give the default, invalid CalibParam.
            otd.CalibrationParameter[0].CalibrateMode = 0x06;
            Assert.Equal(Clixup.Device.CalibParam.Default, Adapter.ToExpired(otd));

            // Any Used value other than 1 or 0xff, here 2, is expected to throw.
            otd.Used = 0x02;
            Assert.Throws<ArgumentOutOfRangeException>(() => Adapter.ToExpired(otd));
        }

        [Fact]
        public void DeviceConfig_RoundTripsAllFields()
        {
            Clixup.Device.DeviceConfig device = Fields.Distinct<Clixup.Device.DeviceConfig>(1);
            Clixup.Otd.DeviceConfig otd = Adapter.FromExpired(device);
            Assert.Equivalent(device, otd, true);
            Assert.Equal(device, Adapter.ToExpired(otd));
        }

        [Fact]
        public void Screen_RoundTripsWithCameraAttributes()
        {
            // Fields left the array null, so a four-slot array replaces it, and CamCount 2 makes
            // two slots travel.
            Clixup.Device.ScreenParam device = Fields.Distinct<Clixup.Device.ScreenParam>(1);
            device.CamCount = 2;
            device.CameraAttribute = Clixup.Device.ScreenParam.Default.CameraAttribute;
            // Seeds 20 and 40 give the two cameras values unlike each other's and the screen's, so
            // a camera in the wrong slot shows.
            device.CameraAttribute[0] = Fields.Distinct<Clixup.Device.CameraAttribute>(20);
            device.CameraAttribute[1] = Fields.Distinct<Clixup.Device.CameraAttribute>(40);

            Clixup.Otd.ScreenParameter otd = Adapter.FromExpired(device);
            Assert.Equal(2, otd.CameraCount);
            Assert.Equal(device.Fps, otd.Fps);
            Assert.Equivalent(device.ValidArea, otd.ValidArea, true);
            Assert.Equivalent(device.ActiveArea, otd.ActiveArea, true);
            Assert.Equivalent(device.CameraAttribute, otd.CameraAttribute, true);

            Clixup.Device.ScreenParam back = Adapter.ToExpired(otd);
            // Compared element by element first; the array is then copied over because the
            // whole-struct comparison treats the array field as one object, and the two arrays are
            // different instances.
            Assert.Equal(device.CameraAttribute, back.CameraAttribute);
            back.CameraAttribute = device.CameraAttribute;
            Assert.Equal(device, back);
        }

        [Fact]
        public void VirtualKeys_RoundTripThroughTheToolbar()
        {
            Clixup.Device.ToolbarParam device = Clixup.Device.ToolbarParam.Default;
            device.ItemCount = 2;
            device.Param[0] = Fields.Distinct<Clixup.Device.ToolItemParam>(1);
            // Fields leaves Keys null, so the first key gets a real array; the second keeps a null
            // Keys, which the conversion is expected to pass through.
            device.Param[0].Keys = new Byte[] { 0x11, 0x2c };
            device.Param[1] = Fields.Distinct<Clixup.Device.ToolItemParam>(20);

            Clixup.Otd.VirtualKeyParameterCollection otd = Adapter.FromExpired(device);
            Assert.Equal(2, otd.ItemCount);
            Assert.Equivalent(device.Param, otd.Items, true);

            Clixup.Device.ToolbarParam back = Adapter.ToExpired(otd);
            Assert.Equal(2, back.ItemCount);
            Assert.Equal(device.Param, back.Param);
        }

        [Fact]
        public void ZeroCounts_LeaveCameraAndKeyArraysAtDefaultsBothWays()
        {
            // CamCount stays 0 while slot 0 is filled, so the slot is expected to be dropped and
            // the result to equal a fresh empty array; the same holds the other way and for the
            // toolbar's eight slots.
            Clixup.Device.ScreenParam screen = Clixup.Device.ScreenParam.Default;
            screen.CameraAttribute[0] = Fields.Distinct<Clixup.Device.CameraAttribute>(1);
            Assert.Equal(Clixup.Otd.ScreenParameter.Default.CameraAttribute, Adapter.FromExpired(screen).CameraAttribute);
            Clixup.Otd.ScreenParameter otdScreen = Clixup.Otd.ScreenParameter.Default;
            otdScreen.CameraAttribute[0] = Fields.Distinct<Clixup.Otd.CameraAttribute>(1);
            Assert.Equal(Clixup.Device.ScreenParam.Default.CameraAttribute, Adapter.ToExpired(otdScreen).CameraAttribute);

            Clixup.Device.ToolbarParam toolbar = Clixup.Device.ToolbarParam.Default;
            toolbar.Param[0] = Fields.Distinct<Clixup.Device.ToolItemParam>(1);
            Assert.Equal(Clixup.Otd.VirtualKeyParameterCollection.Default.Items, Adapter.FromExpired(toolbar).Items);
            Clixup.Otd.VirtualKeyParameterCollection keys = Clixup.Otd.VirtualKeyParameterCollection.Default;
            keys.Items[0] = Fields.Distinct<Clixup.Otd.VirtualKeyParameter>(1);
            Assert.Equal(Clixup.Device.ToolbarParam.Default.Param, Adapter.ToExpired(keys).Param);
        }

        [Fact]
        public void CcbParameters_WriteEverySection()
        {
            Clixup.Otd.CcbParameters value = CcbParameters();
            Clixup.Device.CcbParam device = Adapter.ToExpired(value);
            Assert.Equal("CCB-1", device.BoardSN.SN);
            // Used 1 is expected to write Valid 1 with slot 0's mode, and the unused temp
            // collection to write Valid 0.
            Assert.Equal(1, device.CalibParam.Valid);
            Assert.Equal(0x04, device.CalibParam.CalibMode);
            Assert.Equal(0, device.CalibParamTemp.Valid);
            Assert.Equivalent(value.DeviceConfig, device.DeviceConfig, true);
            Assert.Equal("KEY-1", device.ProductKey.Key);
            Assert.Equal("PSN-1", device.ProductSN.SN);
            Assert.Equal(1, device.ScreenParam.CamCount);
            Assert.Equivalent(value.ScreenParameter.CameraAttribute, device.ScreenParam.CameraAttribute, true);
            Assert.Equal(1, device.ToolbarParam.ItemCount);
            Assert.Equivalent(value.VirtualKeyParameterCollection.Items, device.ToolbarParam.Param, true);
        }

        [Theory]
        [InlineData("isBoardSNValid")]
        [InlineData("isCalibrationParameterValid")]
        [InlineData("isCalibrationParameterTempValid")]
        [InlineData("isDeviceConfigValid")]
        [InlineData("isProductKeyValid")]
        [InlineData("isProductSNValid")]
        [InlineData("isScreenParameterValid")]
        [InlineData("isVirtualKeyParameterValid")]
        public void CcbParameters_ZeroValidFlagThrows(String flag)
        {
            Clixup.Otd.CcbParameters value = CcbParameters();
            // Boxed into an Object so FieldInfo.SetValue changes the box; on the struct itself it
            // would change a temporary copy and the write would be lost; the box is then unboxed
            // back.
            Object valid = value.CcbParametersValid;
            valid.GetType().GetField(flag).SetValue(valid, (Byte)0);
            value.CcbParametersValid = (Clixup.Otd.CcbParametersValid)valid;
            // Assert.Throws needs the exact type, so a zero flag must raise ArgumentException
            // itself, not a subclass such as ArgumentOutOfRangeException.
            Assert.Throws<ArgumentException>(() => Adapter.ToExpired(value));
        }

        [Fact]
        public void FcbData_ReadsOneItemAndAnArray()
        {
            Clixup.Device.Client.FcbData device = new Clixup.Device.Client.FcbData();
            // Parameter is a struct field of a class, so its nested fields can be assigned in
            // place.
            device.Parameter.BoardSN.SN = "FCB-1";
            device.Parameter.CameraParam.data = new Byte[] { 1, 2, 3 };
            device.Setting = new Byte[] { 4, 5 };
            device.Status = Fields.Distinct<Clixup.Device.Client.FcbStatus>(1);

            // The length is expected to stay 2, with the null kept at index 1.
            Clixup.Otd.FcbData[] otd = Adapter.FromExpired(new Clixup.Device.Client.FcbData[] { device, null });
            Assert.Equal(2, otd.Length);
            Assert.Null(otd[1]);
            Assert.Equal("FCB-1", otd[0].Parameter.BoardSN.SN);
            // Equal compares the bytes, so the camera data may be copied or shared; Setting is
            // expected to be the same array instance.
            Assert.Equal(device.Parameter.CameraParam.data, otd[0].Parameter.CameraParameter.Data);
            Assert.Same(device.Setting, otd[0].Setting);
            Assert.Equivalent(device.Status, otd[0].Status, true);
            Assert.Equal(device.Status, Adapter.ToExpired(otd[0].Status));
        }

        [Fact]
        public void CcbStatus_ReadsLedPwmAndLedPwmRoundTrips()
        {
            Clixup.Device.Client.CcbStatus device = new Clixup.Device.Client.CcbStatus();
            device.LedPwm = Fields.Distinct<Clixup.Device.LedPwm>(1);
            Clixup.Otd.CcbStatus otd = Adapter.FromExpired(device);
            Assert.Equivalent(device.LedPwm, otd.LedPwm, true);
            Assert.Equal(device.LedPwm, Adapter.ToExpired(otd.LedPwm));
        }

        private static Clixup.Otd.CcbParameters CcbParameters()
        {
            Clixup.Otd.CcbParameters result = new Clixup.Otd.CcbParameters();
            // All eight valid flags get distinct nonzero values, so each writing test passes the
            // flag checks until one flag is zeroed.
            result.CcbParametersValid = Fields.Distinct<Clixup.Otd.CcbParametersValid>(1);
            result.BoardSN.SN = "CCB-1";
            // Default allocates four calibration slots with Used 0xff; this collection is then
            // marked used with slot 0 in mode 0x04, while the temp collection stays unused.
            result.CalibrationParameterCollection = Clixup.Otd.CalibrationParameterCollection.Default;
            result.CalibrationParameterCollection.Used = 1;
            result.CalibrationParameterCollection.CalibrationParameter[0].CalibrateMode = 0x04;
            result.CalibrationParameterCollectionTemp = Clixup.Otd.CalibrationParameterCollection.Default;
            result.DeviceConfig = Fields.Distinct<Clixup.Otd.DeviceConfig>(1);
            result.ProductKey.Key = "KEY-1";
            result.ProductSN.SN = "PSN-1";
            // Defaults allocate the camera and key arrays before slot 0 is written, and counts of
            // 1 make exactly that slot travel.
            result.ScreenParameter = Clixup.Otd.ScreenParameter.Default;
            result.ScreenParameter.CameraCount = 1;
            result.ScreenParameter.CameraAttribute[0] = Fields.Distinct<Clixup.Otd.CameraAttribute>(1);
            result.VirtualKeyParameterCollection = Clixup.Otd.VirtualKeyParameterCollection.Default;
            result.VirtualKeyParameterCollection.ItemCount = 1;
            result.VirtualKeyParameterCollection.Items[0] = Fields.Distinct<Clixup.Otd.VirtualKeyParameter>(1);
            return result;
        }
    }
}
