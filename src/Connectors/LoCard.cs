using System;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Represents a LO card.
    /// </summary>
    public sealed class LoCard : IEquatable<LoCard>, IComparable<LoCard>, IComparable
    {
        ///<summary>
        /// Creates a new instance of a Lo Card.
        ///</summary>
        /// <param name="id">id of the LO card</param>
        /// <param name="channel">channel id of the LO card. A LO board covers 1 GHz of bandwidth.</param>
        public LoCard(int id, int channel)
        {
            Id = id;
            Channel = channel;
        }

        /// <inheritdoc />
        public void Deconstruct(out int id, out int channel)
        {
            id = Id;
            channel = Channel;
        }

        /// <summary>
        /// Unique id of the Lo Card.
        /// </summary>
        public int Id { get; }

        /// <summary>
        /// LO channel. The card can be divided in 1 GHz chunks.
        /// Channel 0 means all the band of frequencies of the LO card.
        /// Otherwise, the LO Card can be divided in 1 GHz slices. Example: Id 1, Channel 3
        /// </summary>
        public int Channel { get; }

        /// <summary>
        /// Serial number (SN) is a unique, manufacturer assigned serial number, used for identifying an instrument board.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Board Version of the LO Card.
        /// </summary>
        public string BoardVersion { get; set; }

        /// <summary>
        /// Firmware version of the LO Card.
        /// </summary>
        public string FWVersion { get; set; }

        /// <summary>
        /// Hardware version of the LO Card.
        /// </summary>
        public string HWVersion { get; set; }

        /// <summary>
        /// Nominal frequency of working of the LO card.
        /// </summary>
        public double NominalFrequencyMhz { get; set; }

        ///<inheritdoc />
        public override bool Equals(object obj) => Equals(obj as LoCard);

        ///<inheritdoc />
        public bool Equals(LoCard other) => other != null &&
                                           Id == other.Id &&
                                           Channel == other.Channel;

        ///<inheritdoc />
        public override string ToString() => Channel != 0 ? $"LO Card [{Id}][{Channel}]" : $"LO Card [{Id}]";

        ///<inheritdoc />
        public override int GetHashCode()
        {
            var hashCode = -1083309312;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + Channel.GetHashCode();
            hashCode = hashCode * -1521134295 + NominalFrequencyMhz.GetHashCode();
            return hashCode;
        }

        /// <inheritdoc />
        public int CompareTo(LoCard other)
        {
            if (Id < other.Id) return -1;
            if (Id > other.Id) return 1;

            if (Channel < other.Channel) return -1;
            if (Channel > other.Channel) return 1;

            return 0;
        }

        int IComparable.CompareTo(object obj)
        {
            if (!(obj is LoCard card))
                throw new ArgumentException($"Cannot compare items of type {obj.GetType()}.", nameof(obj));

            return CompareTo(card);
        }
    }
}
