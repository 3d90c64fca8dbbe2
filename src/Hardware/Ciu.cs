using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Represents a Measurement and Interference Unit (CIU).
    /// </summary>
    public class Ciu : IHardware, IEquatable<Ciu>
    {
        ///<summary>
        /// Creates a new instance of a CIU.
        /// </summary>
        ///<param name="serialNumber">serial number</param>
        public Ciu(string serialNumber)
        {
            // The lists are get-only and start empty, so callers fill them in place.
            Connectors = new List<Connector>();
            ChannelCards = new List<ChannelCard>();
            LoCards = new List<LoCard>();
            // SerialNumber is not part of Equals. Two units are equal when connectors, address,
            // channel cards and LO cards match in order.
            SerialNumber = serialNumber;
        }

        /// <summary>
        /// Serial number of the CIU.
        /// </summary>
        /// <remarks>CIU doesn't provide version information.</remarks>
        public string SerialNumber { get; set; }

        /// <summary>
        /// IP address of the CIU.
        /// </summary>
        public IPAddress Address { get; set; }

        /// <summary>
        /// List of channel cards belonging to this CIU.
        /// </summary>
        public List<ChannelCard> ChannelCards { get; }

        /// <summary>
        /// List of LO cards belonging to this CIU.
        /// </summary>
        public List<LoCard> LoCards { get; }

        /// <summary>
        /// List of connectors of the CIU.
        /// </summary>
        public List<Connector> Connectors { get; }

        ///<inheritdoc />
        public override bool Equals(object obj) => Equals(obj as Ciu);

        ///<inheritdoc />
        public bool Equals(Ciu other) => other != null && 
                                               Connectors.SequenceEqual(other.Connectors) &&
                                               Equals(Address, other.Address) &&
                                               ChannelCards.SequenceEqual(other.ChannelCards) &&
                                               LoCards.SequenceEqual(other.LoCards);
    }
}
