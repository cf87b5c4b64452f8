using ZalvaLia;
using System;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    /// <summary>
    /// Static Wrapper around the CADXBus Com
    /// </summary>
    public static class CadXBusWrapper
    {
        private static CadXBus cadxbus;

        /// <summary>
        /// Setup the CADXBus Connection
        /// </summary>
        /// <returns></returns>
        public static CadXBus SetupCadXBus()
        {
            // There is one shared bus per process. It is created, initialized and started on the
            // first call, then returned as is until Dispose clears it.
            if (cadxbus == null)
            {
                cadxbus = new CadXBus();
                cadxbus.Initialize(5000, "ZALVERO", "FO", 20);
                cadxbus.StartProcessing();
                return cadxbus;
            }
            return cadxbus;
        }
        /// <summary>
        /// Dispose the CADXBus Wrapper
        /// </summary>
        public static void Dispose()
        {
            //Shut down the CADXBus...
            if (cadxbus != null)
            {
                // Clearing the field lets the next SetupCadXBus create and start a fresh bus.
                cadxbus.ShutDown();
                cadxbus = null;
            }
        }
    }
}
