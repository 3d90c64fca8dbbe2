using System;
using System.Collections.Generic;
using System.Linq;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Represents a path formed by a list of cables and connectors.
    /// </summary>
    public class ConnectorPath : ICloneable, IEquatable<ConnectorPath>
    {
        ///<summary>
        /// Create a new instance of a connector path.
        /// </summary>
        public ConnectorPath()
        {
            Cables = new List<Cable>();
            Connectors = new List<Connector>();
        }

        /// <summary>
        /// List of cables.
        /// </summary>
        public List<Cable> Cables { get; private set; }

        /// <summary>
        /// List of connectors.
        /// </summary>
        public List<Connector> Connectors { get; private set; }

        ///<summary>
        /// Direction of the signal propagation.
        /// </summary>
        public Direction PathDirection { get; set; }

        /// <summary>
        /// Gets the cables gain.
        /// </summary>
        /// <param name="frequency">frequency in MHz of the signal</param>
        /// <returns>total gain of the cables</returns>
        public double GetCablesGain(double frequency)
        {
            // Cable gains are summed, so an empty path gives 0. Each cable may load its
            // calibration file on this first call.
            var gain = 0.0;

            foreach (var cable in Cables)
            {
                gain += cable.GetGain(frequency);
            }
            return gain;
        }

        /// <summary>
        /// Clones a connector path.
        /// </summary>
        /// <returns>new connector path</returns>
        public ConnectorPath Clone() => new ConnectorPath
        {
            Cables = new List<Cable>(Cables),
            Connectors = new List<Connector>(Connectors),
            PathDirection = PathDirection,
        };

        /// <summary>
        /// Cloning makes new lists that hold the same Cable and Connector instances. A change to a
        /// shared cable shows in both paths.
        /// </summary>
        object ICloneable.Clone() => Clone();

        ///<inheritdoc />
        public bool Equals(ConnectorPath other)
        {
            if (other == null)
                return false;

            // Paths are equal when their connector Ids match in the same order and the direction
            // matches. Cables are ignored, and the same connectors in reverse order are not equal.
            if (!(Connectors.Select(c => c.Id).SequenceEqual(other.Connectors.Select(c => c.Id)))) return false;
            if (PathDirection != other.PathDirection) return false;

            return true;
        }

        ///<inheritdoc />
        public override bool Equals(object obj) => Equals(obj as ConnectorPath);

        ///<inheritdoc />
        public override string ToString() => $"Path: {PathDirection}, Connectors: {string.Join(", ", Connectors)}";

        ///<inheritdoc />
        public override int GetHashCode()
        {
            // The hash folds connector Ids in order, then the direction, matching Equals. The
            // connector list is mutable, so editing it changes the hash.
            var hashCode = 1084033675;
            hashCode = Connectors.Aggregate(hashCode, (hash, connector) => hash * -1521134295 + connector.Id.GetHashCode());
            hashCode = hashCode * -1521134295 + PathDirection.GetHashCode();
            return hashCode;
        }
    }

}
