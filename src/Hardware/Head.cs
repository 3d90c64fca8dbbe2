using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Represents a Millimeter Wave Head.
    /// </summary>
    public class Head : IHardware, IEquatable<Head>
    {
        ///<summary>
        /// Creates a new instance of a Head
        ///</summary>
        /// <param name="serialNumber">serial number</param>
        public Head(string serialNumber)
        {
            // The list instance never changes after construction; connectors are added to it in
            // place.
            Connectors = new List<Connector>();
            // Equals compares connectors in order, Version, CiuAddress and CiuChannel.
            // SerialNumber, Model and Mode are not compared, so heads with different serial
            // numbers can be equal.
            SerialNumber = serialNumber;
        }

        /// <summary>
        /// Firmware version of the head.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Serial number of the head.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Model of the head.
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// IP address of the CIU.
        /// </summary>
        public IPAddress CiuAddress { get; set; }

        /// <summary>
        /// CIU Channel to which the head is connected.
        /// </summary>
        public CiuChannel CiuChannel { get; set; }

        /// <summary>
        /// List of connectors of the head.
        /// </summary>
        public List<Connector> Connectors { get; private set; }

        /// <summary>
        /// Head operation mode.
        /// </summary>
        public HeadMode Mode { get; set; }

        ///<inheritdoc />
        public override bool Equals(object obj) => Equals(obj as Head);

        ///<inheritdoc />
        public bool Equals(Head other) => other != null &&
                                             Connectors.SequenceEqual(other.Connectors) &&
                                             Version == other.Version &&
                                             Equals(CiuAddress, other.CiuAddress) &&
                                             Equals(CiuChannel, other.CiuChannel);
           
    }

}
