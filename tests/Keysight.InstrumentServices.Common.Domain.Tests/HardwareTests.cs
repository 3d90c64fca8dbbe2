/*
 * Checks equality, ordering, deconstruction and text output of the hardware model: channel cards
 * with their CIU channels and LO source, LO cards, the Ciu, Head, Propsim, Uxm5G and HeadMock
 * units, and the closed Range type. Most cases pair two freshly built objects that differ in one
 * setting, so each assertion shows whether that member takes part in equality.
 */
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace Keysight.InstrumentServices.Common.Domain.Tests
{
    public class HardwareTests
    {
        [Fact]
        public void ChannelCardHoldsOneChannelPerValueWithItsCardId()
        {
            // The constructor fills Channels itself. Two entries are expected, one per Channel
            // value, each carrying card id 3.
            var card = new ChannelCard(3) { LoSource = new LoCard(1, 0) };

            Assert.Equal(2, card.Channels.Count);
            Assert.Equal(new CiuChannel(3, Channel.B), card.Channels[Channel.B]);
            Assert.Equal("Channel [3B]", card.Channels[Channel.B].ToString());
            Assert.Equal("Channel Card [3]", card.ToString());
            // LoSource takes part in equality: the same LO card matches, a different one does not,
            // and a card with an LO source differs from one without.
            Assert.Equal(card, new ChannelCard(3) { LoSource = new LoCard(1, 0) });
            Assert.NotEqual(card, new ChannelCard(3) { LoSource = new LoCard(2, 0) });
            Assert.Equal(new ChannelCard(3), new ChannelCard(3));
            Assert.NotEqual(card, new ChannelCard(3));
            // Two equal cards collapse to one set entry, which needs their hash codes to agree as
            // well.
            Assert.Single(new HashSet<ChannelCard> { new ChannelCard(3), new ChannelCard(3) });

            // A CiuChannel deconstructs into its card id and channel.
            var (cardId, channel) = card.Channels[Channel.A];
            Assert.Equal((3, Channel.A), (cardId, channel));
        }

        [Fact]
        public void CardsAndChannelsOrderByIdThenChannel()
        {
            // Card id is compared first, so 1B sorts before 2A. With equal ids the channel
            // decides, and B sorts after A.
            Assert.True(new CiuChannel(1, Channel.B).CompareTo(new CiuChannel(2, Channel.A)) < 0);
            Assert.True(new CiuChannel(2, Channel.B).CompareTo(new CiuChannel(2, Channel.A)) > 0);
            Assert.True(new LoCard(1, 3).CompareTo(new LoCard(1, 2)) > 0);
            // With equal card ids the LO source decides, so LO 2 sorts after LO 1. With different
            // ids the card id wins whatever the LO source. A card with an LO source sorts after
            // one without.
            Assert.True(new ChannelCard(1) { LoSource = new LoCard(2, 0) }.CompareTo(new ChannelCard(1) { LoSource = new LoCard(1, 0) }) > 0);
            Assert.True(new ChannelCard(1) { LoSource = new LoCard(2, 0) }.CompareTo(new ChannelCard(2) { LoSource = new LoCard(1, 0) }) < 0);
            Assert.True(new ChannelCard(1) { LoSource = new LoCard(1, 0) }.CompareTo(new ChannelCard(1)) > 0);
        }

        [Fact]
        public void LoCardsAreEqualOnIdAndChannel()
        {
            // NominalFrequencyMhz is left out of equality, so this card still equals a plain
            // LoCard(1, 3).
            var lo = new LoCard(1, 3) { NominalFrequencyMhz = 28000 };

            Assert.Equal(lo, new LoCard(1, 3));
            Assert.NotEqual(lo, new LoCard(1, 2));
            Assert.Equal("LO Card [1][3]", lo.ToString());
            // Channel 0 drops the second bracket from the text.
            Assert.Equal("LO Card [1]", new LoCard(1, 0).ToString());

            var (id, channel) = lo;
            Assert.Equal((1, 3), (id, channel));
        }

        [Fact]
        public void HardwareIsEqualOnItsConnectors()
        {
            Ciu MakeCiu(string address)
            {
                var ciu = new Ciu("SN1") { Address = IPAddress.Parse(address) };
                ciu.Connectors.Add(new Connector { Id = ConnectorId.CIU1_1A });
                ciu.ChannelCards.Add(new ChannelCard(1) { LoSource = new LoCard(1, 0) });
                ciu.LoCards.Add(new LoCard(1, 0));
                return ciu;
            }

            Head MakeHead(string version)
            {
                var head = new Head("SN2") { Version = version, CiuAddress = IPAddress.Loopback, CiuChannel = new CiuChannel(1, Channel.A) };
                head.Connectors.Add(new Connector { Id = ConnectorId.MMW1 });
                return head;
            }

            // Builds any IHardware that has a parameterless constructor and gives it one
            // connector, so the id alone separates the pairs below.
            T Make<T>(ConnectorId id) where T : IHardware, new()
            {
                var hardware = new T();
                hardware.Connectors.Add(new Connector { Id = id });
                return hardware;
            }

            // The CIU address and the head version take part in equality along with the
            // connectors. A populated unit also differs from an empty one with the same serial.
            Assert.Equal(MakeCiu("127.0.0.1"), MakeCiu("127.0.0.1"));
            Assert.NotEqual(MakeCiu("127.0.0.1"), MakeCiu("127.0.0.2"));
            Assert.Equal(MakeHead("1.0"), MakeHead("1.0"));
            Assert.NotEqual(MakeHead("1.0"), MakeHead("2.0"));
            Assert.Equal(new Ciu("SN1"), new Ciu("SN1"));
            Assert.NotEqual(MakeCiu("127.0.0.1"), new Ciu("SN1"));
            Assert.Equal(new Head("SN2"), new Head("SN2"));
            Assert.NotEqual(MakeHead("1.0"), new Head("SN2"));
            Assert.Equal(Make<Propsim>(ConnectorId.RF1), Make<Propsim>(ConnectorId.RF1));
            Assert.NotEqual(Make<Propsim>(ConnectorId.RF1), Make<Propsim>(ConnectorId.RF2));
            Assert.Equal(Make<Uxm5G>(ConnectorId.C1), Make<Uxm5G>(ConnectorId.C1));
            Assert.NotEqual(Make<Uxm5G>(ConnectorId.C1), Make<Uxm5G>(ConnectorId.C2));
            Assert.Equal(Make<HeadMock>(ConnectorId.MMW1), Make<HeadMock>(ConnectorId.MMW1));
            Assert.NotEqual(Make<HeadMock>(ConnectorId.MMW1), Make<HeadMock>(ConnectorId.MMW2));
        }

        [Fact]
        public void HeadMockListsItsConnectors()
        {
            var mock = new HeadMock();
            mock.Connectors.Add(new Connector { Id = ConnectorId.MMW1, Direction = Direction.TX });
            mock.Connectors.Add(new Connector { Id = ConnectorId.MMW2, Direction = Direction.RX, External = true });

            // Each connector prints as id, direction and External flag, and the entries are joined
            // by semicolons.
            Assert.Equal("Connector MMW1, TX, False; Connector MMW2, RX, True", mock.ToString());
        }

        [Fact]
        public void RangeIsClosedAtBothEnds()
        {
            var range = new Range<double>(1, 5);

            // Both ends, 1 and 5, count as inside; values just beyond them do not.
            Assert.True(range.IsIn(1));
            Assert.True(range.IsIn(3));
            Assert.True(range.IsIn(5));
            Assert.False(range.IsIn(0.9));
            Assert.False(range.IsIn(5.1));
            Assert.Equal(new Range<double>(1, 5), range);
            Assert.NotEqual(new Range<double>(1, 6), range);
            Assert.Equal("[1..5]", range.ToString());

            var (from, to) = range;
            Assert.Equal((1.0, 5.0), (from, to));
        }
    }
}
