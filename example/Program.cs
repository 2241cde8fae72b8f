/*
 * Builds a service product model by hand with two cameras, one valid calibration, two toolbar keys
 * and an LED PWM setting. Adapter.FromExpired reads it into the library's ProductModel, and the
 * program prints what arrived. It then changes the device count and converts back with
 * Adapter.ToExpired to print the service form again. Each device struct starts from its Default,
 * so arrays are allocated before slots are written.
 */
using System;
using Otd.Manufacture.Types;

namespace Otd.Manufacture.Types.Example
{
    /// <summary>
    /// Takes a product model as the service hands it over, reads it into the library's own model,
    /// changes it and writes it back to the service format.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Default allocates four empty camera slots; new ScreenParam() would leave
            // CameraAttribute null, and the element writes below would throw a
            // NullReferenceException.
            Clixup.Device.ScreenParam screen = Clixup.Device.ScreenParam.Default;
            // The count, not the array length, decides how many slots travel: ParameterTests
            // expects slots past a zero count to be dropped, and the loop below prints CameraCount
            // entries, here 2.
            screen.CamCount = 2;
            screen.Fps = 60;
            screen.ActiveArea = new Clixup.Device.RectangleF() { MinX = 0, MaxX = 1920, MinY = 0, MaxY = 1080 };
            // ScreenParam is a struct, but its array is a reference, so writing an element through
            // this local changes the array that goes into the service model.
            screen.CameraAttribute[0] = new Clixup.Device.CameraAttribute() { IsPositive = true, LowRadian = 0.1, HighRadian = 1.5, Position = new Clixup.Device.PointD() { X = 0, Y = 0 } };
            screen.CameraAttribute[1] = new Clixup.Device.CameraAttribute() { IsPositive = false, LowRadian = 1.6, HighRadian = 3.0, Position = new Clixup.Device.PointD() { X = 1920, Y = 0 } };

            Clixup.Device.CalibParam calibration = Clixup.Device.CalibParam.Default;
            // Valid must be nonzero: the tests expect Valid 0 to arrive as an unused collection
            // (Used 0xff) with empty slots, and slot 0 would then print zeros.
            calibration.Valid = 1;
            // ParameterTests pairs mode 0x06 with the distorted coefficients only, so only
            // DistortedX and DistortedY are set.
            calibration.CalibMode = 0x06;
            calibration.DistortedX = new Clixup.Device.CalibParamDistorted() { A00 = 2.5, A10 = 1.01, A01 = 0.02 };
            calibration.DistortedY = new Clixup.Device.CalibParamDistorted() { A00 = -1.5, A10 = 0.01, A01 = 0.99 };

            Clixup.Device.ToolbarParam toolbar = Clixup.Device.ToolbarParam.Default;
            toolbar.ItemCount = 2;
            toolbar.Param[0] = new Clixup.Device.ToolItemParam() { IsEnable = true, KeyCount = 1, Keys = new Byte[] { 0x5b }, Position = new Clixup.Device.PointF() { X = 10, Y = 1040 } };
            toolbar.Param[1] = new Clixup.Device.ToolItemParam() { IsEnable = true, KeyCount = 2, Keys = new Byte[] { 0x11, 0x43 }, Position = new Clixup.Device.PointF() { X = 60, Y = 1040 } };

            Clixup.Device.DeviceConfig config = Clixup.Device.DeviceConfig.Default;
            config.EnableTouch = 1;
            config.EnableRightClick = 1;
            config.RightClickHoldTime = 800;
            config.DoubleClickTime = 300;

            // Fully qualified because the enclosing namespace's own ProductModel has the same
            // short name.
            Clixup.Service.Common.ProductModel service = new Clixup.Service.Common.ProductModel()
            {
                Model = "OTD-65",
                DeviceCount = 1,
                ScreenParam = screen,
                CalibParam = calibration,
                DeviceConfig = config,
                OrdinaryCcbStatus = new Clixup.Device.Client.CcbStatus() { LedPwm = new Clixup.Device.LedPwm() { Frequence = 38000, Period = 100, Pulse = 40 } },
                OrdinaryFcbStatus = Clixup.Device.Client.FcbStatus.Default,
                ToolbarParam = toolbar
            };

            // ModelTests expects the read to keep Model, DeviceCount and the CCB status, and to
            // put the one valid calibration in slot 0 with Used set to 1.
            ProductModel product = Adapter.FromExpired(service);
            Console.WriteLine("Read from the service:");
            // ToString gives the model name, so this prints "model OTD-65, devices 1".
            Console.WriteLine("  model {0}, devices {1}", product, product.DeviceCount);
            Console.WriteLine("  screen {0}x{1} at {2} fps, {3} cameras", product.ScreenParameter.ActiveArea.MaxX, product.ScreenParameter.ActiveArea.MaxY, product.ScreenParameter.Fps, product.ScreenParameter.CameraCount);
            for (int i = 0; i < product.ScreenParameter.CameraCount; i++)
            {
                Clixup.Otd.CameraAttribute camera = product.ScreenParameter.CameraAttribute[i];
                Console.WriteLine("    camera {0} at ({1}, {2}), radians {3} to {4}", i, camera.Position.X, camera.Position.Y, camera.LowRadian, camera.HighRadian);
            }
            // Slot 0 is the one a valid device calibration fills; Used should print 1, the mode
            // 0x06, and the A00 values 2.5 and -1.5.
            Clixup.Otd.CalibrationParameter slot = product.CalibrationParameterCollection.CalibrationParameter[0];
            Console.WriteLine("  calibration used {0}, mode 0x{1:x2}, X A00 {2}, Y A00 {3}", product.CalibrationParameterCollection.Used, slot.CalibrateMode, slot.Parameter.Distorted.X.A00, slot.Parameter.Distorted.Y.A00);
            Console.WriteLine("  virtual keys {0}, first at ({1}, {2})", product.VirtualKeyParameterCollection.ItemCount, product.VirtualKeyParameterCollection.Items[0].Position.X, product.VirtualKeyParameterCollection.Items[0].Position.Y);
            Console.WriteLine("  touch {0}, right click hold {1} ms, LED PWM {2} Hz", product.DeviceConfig.EnableTouch, product.DeviceConfig.RightClickHoldTime, product.CcbStatus.LedPwm.Frequence);

            // Only the library model changes; the written-back line should then show devices 2
            // with the rest as built above, calibration valid 1 and mode 0x06.
            product.DeviceCount = 2;

            Clixup.Service.Common.ProductModel back = Adapter.ToExpired(product);
            Console.WriteLine("Written back to the service:");
            Console.WriteLine("  model {0}, devices {1}, cameras {2}, calibration valid {3} mode 0x{4:x2}, keys {5}, LED PWM {6} Hz", back.Model, back.DeviceCount, back.ScreenParam.CamCount, back.CalibParam.Valid, back.CalibParam.CalibMode, back.ToolbarParam.ItemCount, back.OrdinaryCcbStatus.LedPwm.Frequence);
        }
    }
}
