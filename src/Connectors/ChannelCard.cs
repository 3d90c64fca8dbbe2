using System;
using System.Collections.Generic;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Represents a Channel Card in the Measurement and Interference Unit (CIU).
    /// </summary>
    public class ChannelCard : IEquatable<ChannelCard>, IComparable<ChannelCard>, IComparable
    {

        ///<summary>
        /// Creates a new instance of a Channel Card.
        /// </summary>
        /// <param name="id">id of the channel card</param>
        public ChannelCard(int id)
        {
            Id = id;

            // Channels copy the Id value at construction, so changing Id later does not renumber
            // them.
            Channels = new ChannelCollection(this);
        }

        /// <summary>
        /// Id of the Channel Card
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        ///  whether the channels of the card can use the Intermediate Channel as input/output
        /// </summary>
        public bool DutIF { get; set; }

        /// <summary>
        /// Serial number (SN) is a unique, manufacturer assigned serial number, used for identifying an instrument board.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Firmware version of the channel card
        /// </summary>
        public string FWVersion { get; set; }

        /// <summary>
        /// Hardware version of the channel card
        /// </summary>
        public string HWVersion { get; set; }

        /// <summary>
        /// LO card covering the channel card.
        /// If the LOSource.Channel is 0, the LO card covers all the channel card
        /// Otherwise, the LO card covers 1 CB (1GHz)
        /// </summary>
        public LoCard LoSource { get; set; }

        /// <summary>
        /// Gets the ChannelCollection of the channel card.
        /// </summary>
        public ChannelCollection Channels { get; }

        /// <inheritdoc />
        public bool Equals(ChannelCard other) => other != null &&
                                                Id == other.Id &&
                                                DutIF == other.DutIF &&
                                                Equals(LoSource, other.LoSource);

        ///<inheritdoc />
        public override bool Equals(object obj) => Equals(obj as ChannelCard);

        ///<inheritdoc />
        public override string ToString() => $"Channel Card [{Id}]";

        ///<inheritdoc />
        public override int GetHashCode()
        {
            // The hash uses the same fields as Equals (Id, DutIF, LoSource). Serial number,
            // versions and channels take no part. All three fields are settable, so changing them
            // changes the hash.
            var hashCode = 1835274406;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + DutIF.GetHashCode();
            hashCode = hashCode * -1521134295 + (LoSource?.GetHashCode() ?? 0);
            return hashCode;
        }

        /// <inheritdoc />
        public int CompareTo(ChannelCard other)
        {
            // Cards sort by Id first, then by LoSource through the default comparer, which puts a
            // null LoSource first. DutIF is not compared, so CompareTo can return 0 for cards that
            // Equals treats as different.
            if (Id < other.Id) return -1;
            if (Id > other.Id) return 1;

            return Comparer<LoCard>.Default.Compare(LoSource, other.LoSource);
        }


        int IComparable.CompareTo(object obj)
        {
            // Only another ChannelCard can be compared through the non-generic interface.
            if (!(obj is ChannelCard card))
                throw new ArgumentException($"Cannot compare items of type {obj.GetType()}.", nameof(obj));

            return CompareTo(card);
        }
    }

}
