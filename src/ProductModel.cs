/*
 * Gathers screen, calibration, device-config, status and virtual-key settings under a Model name.
 * Adapter converts it to and from the service-side ProductModel. It is marked Serializable, and
 * Default builds a fresh instance on every read.
 */
using System;
using Clixup.Otd;

namespace Otd.Manufacture.Types
{
    [Serializable]
    public class ProductModel
    {
        public ProductModel()
        {

        }


        public String Model { get; set; }
        public Int32 DeviceCount { get; set; }
        public ScreenParameter ScreenParameter { get; set; }
        public CalibrationParameterCollection CalibrationParameterCollection { get; set; }
        public DeviceConfig DeviceConfig { get; set; }
        public FcbStatus FcbStatus { get; set; }
        public CcbStatus CcbStatus { get; set; }
        public VirtualKeyParameterCollection VirtualKeyParameterCollection { get; set; }
        /// <summary>
        /// Nullable and left null by Default; Adapter.FromExpired also sets it to null, and
        /// ToExpired does not carry it back.
        /// </summary>
        public KeyboardInvokerSetting? KeyboardInvokerSetting { get; set; }


        /// <summary>
        /// Each read returns a new instance, so a caller can change it without affecting later
        /// reads; Model is set rather than left null, so ToString does not return null for a
        /// default instance.
        /// </summary>
        public static ProductModel Default
        {
            get
            {
                return new ProductModel()
                {
                    Model = String.Empty,
                    DeviceCount = 0,
                    ScreenParameter = ScreenParameter.Default,
                    CalibrationParameterCollection = CalibrationParameterCollection.Default,
                    DeviceConfig = DeviceConfig.Default,
                    FcbStatus = FcbStatus.Default,
                    VirtualKeyParameterCollection = VirtualKeyParameterCollection.Default,
                    KeyboardInvokerSetting = null
                };
            }
        }

        public override string ToString()
        {
            return Model;
        }

    }
}
