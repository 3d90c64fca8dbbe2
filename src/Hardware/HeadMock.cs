using System;
using System.Collections.Generic;
using System.Linq;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Represents a Head Mock driver.
    /// </summary>
    public class HeadMock : IHardware, IEquatable<HeadMock>
    {
        ///<summary>
        /// Creates a new instance of a Head Mock driver.
        /// </summary> 
        public HeadMock() => Connectors = new List<Connector>();

        /// <summary>
        /// Version of the Head Mock.
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// Serial number.
        /// </summary>
        public string SerialNumber { get; private set; }

        /// <summary>
        /// Required method by interface IHardware.
        /// No Head Mock connectors.
        /// </summary>
        public List<Connector> Connectors { get; private set; }

        ///<inheritdoc />
        public override bool Equals(object obj) => Equals(obj as HeadMock);

        ///<inheritdoc />
        public bool Equals(HeadMock other) => other != null &&
                                             Connectors.SequenceEqual(other.Connectors) &&
                                             Version == other.Version &&
                                             SerialNumber == other.SerialNumber;

        ///<inheritdoc />
        public override string ToString() => string.Join("; ", Connectors.Select(c => $"Connector {c.Id}, {c.Direction}, {c.External}"));
    }

}
