/*
 * A device assigned to a TAD resident, with its element name and optional start date. Equality and
 * hashing rely on IdDevice alone.
 */
using System;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// TAD - Registro de los dispositivos de residente.
    /// </summary>
    public class TADDevice
    {
        [Newtonsoft.Json.JsonProperty("IdDispositivo")]
        public int IdDevice { get; set; }

        [Newtonsoft.Json.JsonProperty("IdResidente")]
        public int IdResidente { get; set; }

        [Newtonsoft.Json.JsonProperty("Elemento")]
        public string Element { get; set; }

        [Newtonsoft.Json.JsonProperty("FechaInicio")]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Two devices with the same IdDevice are equal, whatever their other fields hold.
        /// </summary>
        public override bool Equals(object obj)
        {
            return IdDevice == ((TADDevice)obj).IdDevice;
        }

        /// <summary>
        /// Hashes the same id that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return IdDevice.GetHashCode();
        }
    }
}
