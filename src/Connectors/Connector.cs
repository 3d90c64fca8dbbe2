using System;
using System.Collections.Generic;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Represents a connector in the setup.
    /// </summary>
    public class Connector : IEquatable<Connector>
    {
        /// <summary>
        /// Creates a new instance of a Connector.
        /// </summary>
        public Connector()
        {
            Incompatible = new List<Connector>();
            Cables = new List<Cable>();

            Bandwidth = 800 * 1e6;
        }

        /// <summary>
        /// Bandwidth (in Hz) of the connector.
        /// </summary>
        public double Bandwidth { get; set; }

        /// <summary>
        /// Id of the connector.
        /// </summary>
        public ConnectorId Id { get; set; }

        /// <summary>
        /// Direction of the connector (depends on the equipment - Head, CIU or Propsim)
        /// </summary>
        public ConnectorType Type { get; set; }

        /// <summary>
        /// If the connector is an intermediate connector.
        /// </summary>
        public bool External { get; set; }

        /// <summary>
        /// Direction of the signal (TX, RX or Undefined).
        /// </summary>
        public Direction Direction { get; set; }

        /// <summary>
        /// Whether the connector inverts the spectrum.
        /// </summary>
        public bool SpectrumInversion { get; set; }

        /// <summary>
        /// List of incompatible connectors with this connector.
        /// To configure in SyntheticTestbench.xml
        /// </summary>
        public List<Connector> Incompatible { get; private set; }

        /// <summary>
        /// Frequency range supported by the connector.
        /// </summary>
        public Range<double> FrequencyRange { get; set; }

        /// <summary>
        /// Output power range supported by the connector if Type = TX
        /// </summary>
        public Range<double> TxPowerRange { get; set; }

        /// <summary>
        /// Input power range supported by the connector if Type = RX
        /// </summary>
        public Range<double> RxPowerRange { get; set; }

        /// <summary>
        /// Trigger information.
        /// </summary>
        public Trigger TriggerInfo { get; set; }

        /// <summary>
        /// List of cables connected to this connector.
        /// </summary>
        public List<Cable> Cables { get; private set; }


        ///<inheritdoc />
        public override bool Equals(object obj) => Equals(obj as Connector);

        /// <inheritdoc />
        public bool Equals(Connector other)
        {
            if (other == null) return false;

            if (Id != other.Id) return false;
            if (Bandwidth != other.Bandwidth) return false;
            if (Type != other.Type) return false;
            if (External != other.External) return false;
            if (Direction != other.Direction) return false;
            if (!(TriggerInfo?.Equals(other.TriggerInfo) ?? other.TriggerInfo == null)) return false;

            return true;
        }

        ///<inheritdoc />
        public override string ToString() => Id.ToString();
    }

}
