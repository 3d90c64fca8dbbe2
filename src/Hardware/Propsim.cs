using System;
using System.Collections.Generic;
using System.Linq;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Represents the Propagation Simulator (Propsim).
    /// </summary>
    public class Propsim : IHardware, IEquatable<Propsim>
    {
        /// <summary>
        /// Creates a new instance of a Propsim.
        /// </summary>
        public Propsim() => Connectors = new List<Connector>();

        /// <summary>
        /// List of connectors of the Propsim.
        /// </summary>
        public List<Connector> Connectors { get; private set; }

        ///<inheritdoc />
        public override bool Equals(object obj) => Equals(obj as Propsim);

        ///<inheritdoc />
        public bool Equals(Propsim other) => other != null && 
                                             Connectors.SequenceEqual(other.Connectors);
    }

}
