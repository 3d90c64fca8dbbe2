using System.Collections.Generic;
using System;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Represents a list of channels of a channel card.
    /// </summary>
    public class ChannelCollection : IList<CiuChannel>, IReadOnlyList<CiuChannel>
    {
        private readonly List<CiuChannel> channels;
        /// <summary>
        /// The keyed lookup is filled only in the constructor. Add, Insert, Remove and Clear change
        /// the list alone, so this[Channel] keeps returning the original channels.
        /// </summary>
        private readonly Dictionary<Channel, CiuChannel> channelsByName;

        /// <summary>
        /// Creates a new instance of a channel collection.
        /// </summary>
        /// <param name="channelCard"></param>
        public ChannelCollection(ChannelCard channelCard)
        {
            channelsByName = new Dictionary<Channel, CiuChannel>();
            channels = new List<CiuChannel>();

            // One channel is created per Channel value, ordered by underlying value. Two enum
            // names sharing a value would make the dictionary Add throw.
            foreach (Channel value in Enum.GetValues(typeof(Channel)))
            {
                // The channel stores the card's Id, not a reference to the card.
                var channel = new CiuChannel(channelCard.Id, value);

                channels.Add(channel);
                channelsByName.Add(value, channel);
            }
        }

        /// <summary>
        /// Gets the channel with the specified Channel (see <see cref="Channel"/>).
        /// </summary>
        /// <param name="key">channel key</param>
        /// <returns>channel with the specified key</returns>
        public CiuChannel this[Channel key] => channelsByName[key];

        /// <inheritdoc />
        public CiuChannel this[int index] { get => channels[index]; set { } }

        /// <inheritdoc />
        public int Count => channels.Count;

        ///<inheritdoc />
        public bool IsReadOnly => true;

        ///<inheritdoc />
        public void Add(CiuChannel item) => channels.Add(item);

        ///<inheritdoc />
        public void Clear() => channels.Clear();

        ///<inheritdoc />
        public bool Contains(CiuChannel item) => channels.Contains(item);

        ///<inheritdoc />
        public void CopyTo(CiuChannel[] array, int arrayIndex) => channels.CopyTo(array, arrayIndex);

        ///<inheritdoc />
        public IEnumerator<CiuChannel> GetEnumerator() => channels.GetEnumerator();

        ///<inheritdoc />
        public int IndexOf(CiuChannel item) => channels.IndexOf(item);

        ///<inheritdoc />
        public void Insert(int index, CiuChannel item) => channels.Insert(index, item);

        ///<inheritdoc />
        public bool Remove(CiuChannel item) => channels.Remove(item);

        ///<inheritdoc />
        public void RemoveAt(int index) => channels.RemoveAt(index);

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => channels.GetEnumerator();
    }

}
