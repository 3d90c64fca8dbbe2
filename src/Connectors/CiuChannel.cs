using System;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Represents a channel in the CIU. 
    /// A channel is represented by its card id and channel name.
    /// </summary>
    public sealed class CiuChannel : IEquatable<CiuChannel>, IComparable<CiuChannel>, IComparable

    {
        ///<summary>
        /// Creates a ew instance of a Channel.
        /// </summary>
        /// <param name="card">Channel card id</param>
        /// <param name="channel">Channel name</param>
        public CiuChannel(int card, Channel channel)
        {
            Card = card;
            this.Channel = channel;
        }

        ///<inheritdoc />
        public void Deconstruct(out int card, out Channel channel)
        {
            card = Card;
            channel = this.Channel;
        }

        /// <summary>
        /// Unique identifier.
        /// </summary>
        public int Card { get; }

        /// <summary>
        /// Channel name.
        /// </summary>
        public Channel Channel { get; }

        ///<inheritdoc />
        public bool Equals(CiuChannel other) => other != null &&
                                               Card == other.Card &&
                                               Channel == other.Channel;

        ///<inheritdoc />
        public override bool Equals(object obj) => Equals(obj as CiuChannel);

        /// <inheritdoc />
        public override string ToString() => $"Channel [{Card}{Channel}]";

        ///<inheritdoc />
        public override int GetHashCode()
        {
            var hashCode = -1544502885;
            hashCode = hashCode * -1521134295 + Card.GetHashCode();
            hashCode = hashCode * -1521134295 + Channel.GetHashCode();
            return hashCode;
        }

        ///<inheritdoc />
        public int CompareTo(CiuChannel other)
        {
            if (Card < other.Card) return -1;
            if (Card > other.Card) return 1;

            if (Channel < other.Channel) return -1;
            if (Channel > other.Channel) return 1;

            return 0;
        }

        int IComparable.CompareTo(object obj)
        {
            if (!(obj is CiuChannel channel))
                throw new ArgumentException($"Cannot compare items of type {obj.GetType()}.", nameof(obj));

            return CompareTo(channel);
        }
    }

}
