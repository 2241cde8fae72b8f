/*
 * Checks Adapter's conversions between the service model classes and the library's model classes.
 * Arrays keep their null entries, ToString gives the model name and data arrays are shared. A full
 * product round-trips, and every class or array overload maps null to null. Cross-type checks use
 * strict Assert.Equivalent, which matches members by name, so both sides must use the same names
 * and values.
 */
using System;
using Clixup.Service.Common;
using Xunit;

namespace Otd.Manufacture.Types.Tests
{
    /// <summary>
    /// The model classes between the service format and this library's own.
    /// </summary>
    public class ModelTests
    {
        [Fact]
        public void BoardModels_RoundTripAndReadAsArrays()
        {
            // A null element is expected to stay null at the same index rather than be skipped or
            // throw.
            CcbModel[] ccb = Adapter.FromExpired(new BoardModel_CCB[] { new BoardModel_CCB() { Model = "CCB-A" }, null });
            Assert.Null(ccb[1]);
            Assert.Equal("CCB-A", ccb[0].ToString());
            Assert.Equal("CCB-A", Adapter.ToExpired(ccb[0]).Model);

            BoardModel_FCB service = new BoardModel_FCB()
            {
                DefaultExposure = 1,
                DefaultLeftEdge = 2,
                DefaultPositionType = 3,
                DefaultRightEdge = 4,
                DefaultStartRow = 5,
                Model = "FCB-A"
            };
            FcbModel[] fcb = Adapter.FromExpired(new BoardModel_FCB[] { service, null });
            Assert.Null(fcb[1]);
            Assert.Equal("FCB-A", fcb[0].ToString());
            // Strict equivalence requires FcbModel to carry the service's six members with the
            // same values and no extra members.
            Assert.Equivalent(service, fcb[0], true);
            Assert.Equivalent(service, Adapter.ToExpired(fcb[0]), true);
        }

        [Fact]
        public void CalibrationResults_RoundTrip()
        {
            CalibData data = new CalibData() { Data = new Double[] { 0.25, 0.5 }, Deviation = 0.125 };
            CalibrationModel[] models = Adapter.FromExpired(new CalibModel[] { new CalibModel() { Model = "CAL-A", Data = data }, null });
            Assert.Null(models[1]);
            Assert.Equal("CAL-A", models[0].ToString());
            // Assert.Same: the coefficient array is expected to be shared, not copied, so a change
            // on one side shows on the other.
            Assert.Same(data.Data, models[0].Data.Data);
            Assert.Equal(0.125, models[0].Data.Deviation);
            CalibModel model = Adapter.ToExpired(models[0]);
            Assert.Equal("CAL-A", model.Model);
            Assert.Equivalent(data, model.Data, true);

            // The lower-case service members are expected to map to ActiveRow, SN, StartRow and
            // CalibrationData, and back again by the same names.
            CalibSource source = new CalibSource() { activeRow = 7, calibData = data, sn = "FCB-1", startRow = 300 };
            CalibrationSource calibrationSource = Adapter.FromExpired(source);
            Assert.Equal(7, calibrationSource.ActiveRow);
            Assert.Equal("FCB-1", calibrationSource.SN);
            Assert.Equal(300, calibrationSource.StartRow);
            Assert.Equivalent(data, calibrationSource.CalibrationData, true);
            Assert.Equivalent(source, Adapter.ToExpired(calibrationSource), true);
        }

        [Fact]
        public void Product_RoundTripsThroughTheServiceModel()
        {
            Clixup.Service.Common.ProductModel service = new Clixup.Service.Common.ProductModel()
            {
                Model = "P-1",
                DeviceCount = 2,
                ScreenParam = Fields.Distinct<Clixup.Device.ScreenParam>(1),
                CalibParam = Clixup.Device.CalibParam.Default,
                DeviceConfig = Fields.Distinct<Clixup.Device.DeviceConfig>(1),
                OrdinaryCcbStatus = new Clixup.Device.Client.CcbStatus() { LedPwm = Fields.Distinct<Clixup.Device.LedPwm>(1) },
                OrdinaryFcbStatus = Fields.Distinct<Clixup.Device.Client.FcbStatus>(1),
                ToolbarParam = Clixup.Device.ToolbarParam.Default
            };
            // ScreenParam comes from a property as a struct copy, so it is changed and stored
            // back; Fields left the array null, and Default supplies the four empty slots.
            Clixup.Device.ScreenParam screen = service.ScreenParam;
            screen.CameraAttribute = Clixup.Device.ScreenParam.Default.CameraAttribute;
            service.ScreenParam = screen;

            ProductModel product = Adapter.FromExpired(service);
            Assert.Equal("P-1", product.ToString());
            Assert.Equal(2, product.DeviceCount);
            Assert.Equal(0xff, product.CalibrationParameterCollection.Used);
            Assert.Equivalent(service.OrdinaryCcbStatus, product.CcbStatus, true);
            // The service model has nothing for the keyboard invoker setting, so the product is
            // expected to leave it null.
            Assert.Null(product.KeyboardInvokerSetting);
            Assert.Equivalent(service, Adapter.ToExpired(product), true);

            // The default product is expected to write an empty model name, an invalid calibration
            // and no CCB status rather than a default one.
            Clixup.Service.Common.ProductModel fromDefault = Adapter.ToExpired(ProductModel.Default);
            Assert.Equal(String.Empty, fromDefault.Model);
            Assert.Equal(0, fromDefault.CalibParam.Valid);
            Assert.Null(fromDefault.OrdinaryCcbStatus);
        }

        [Fact]
        public void NullMapsToNull()
        {
            // Struct overloads are absent from this list because a struct cannot be null.
            Assert.Null(Adapter.FromExpired((Clixup.Device.Client.FcbData)null));
            Assert.Null(Adapter.FromExpired((Clixup.Device.Client.FcbData[])null));
            Assert.Null(Adapter.FromExpired((Clixup.Device.Client.CcbStatus)null));
            Assert.Null(Adapter.FromExpired((BoardModel_CCB)null));
            Assert.Null(Adapter.FromExpired((BoardModel_CCB[])null));
            Assert.Null(Adapter.ToExpired((CcbModel)null));
            Assert.Null(Adapter.FromExpired((BoardModel_FCB)null));
            Assert.Null(Adapter.FromExpired((BoardModel_FCB[])null));
            Assert.Null(Adapter.ToExpired((FcbModel)null));
            Assert.Null(Adapter.FromExpired((CalibData)null));
            Assert.Null(Adapter.ToExpired((CalibrationData)null));
            Assert.Null(Adapter.FromExpired((CalibModel)null));
            Assert.Null(Adapter.FromExpired((CalibModel[])null));
            Assert.Null(Adapter.ToExpired((CalibrationModel)null));
            Assert.Null(Adapter.FromExpired((CalibSource)null));
            Assert.Null(Adapter.ToExpired((CalibrationSource)null));
            Assert.Null(Adapter.FromExpired((Clixup.Service.Common.ProductModel)null));
            Assert.Null(Adapter.ToExpired((ProductModel)null));
        }
    }
}
