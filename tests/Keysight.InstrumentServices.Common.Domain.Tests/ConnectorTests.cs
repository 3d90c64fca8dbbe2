using Xunit;

namespace Keysight.InstrumentServices.Common.Domain.Tests
{
    public class ConnectorTests
    {
        [Fact]
        public void CableWithoutFileHasNoGainAndShowsItsEnds()
        {
            var cable = new Cable
            {
                InConnector = new Connector { Id = ConnectorId.MMW1 },
                OutConnector = new Connector { Id = ConnectorId.RF1 },
                CalibrationFile = "missing.cal"
            };

            Assert.Equal(0.0, cable.GetGain(2000));
            Assert.Equal("MMW1 -> RF1", cable.ToString());
        }

        [Fact]
        public void PathCloneCopiesListsAndEqualsComparesIdsAndDirection()
        {
            var path = new ConnectorPath { PathDirection = Direction.TX };
            path.Connectors.AddRange(new[] { new Connector { Id = ConnectorId.MMW1 }, new Connector { Id = ConnectorId.RF1 } });
            path.Cables.Add(new Cable());

            var clone = path.Clone();
            clone.Cables.Clear();

            Assert.Single(path.Cables);
            Assert.Equal(path, clone);
            Assert.Equal("Path: TX, Connectors: MMW1, RF1", path.ToString());

            clone.PathDirection = Direction.RX;
            Assert.NotEqual(path, clone);

            var reversed = new ConnectorPath { PathDirection = Direction.TX };
            reversed.Connectors.AddRange(new[] { path.Connectors[1], path.Connectors[0] });
            Assert.NotEqual(path, reversed);
        }

        [Fact]
        public void ConnectorsAreClassifiedByIdRangeOrName()
        {
            Assert.True(new Connector { Id = ConnectorId.C1 }.IsAndromeda());
            Assert.False(new Connector { Id = ConnectorId.Not_Connected }.IsAndromeda());
            Assert.True(new Connector { Id = ConnectorId.IF1_1A }.IsCiu());
            Assert.True(new Connector { Id = ConnectorId.CIU1_1A }.IsCiu());
            Assert.True(new Connector { Id = ConnectorId.MMW1 }.IsHead());
            Assert.True(new Connector { Id = ConnectorId.MMW1_In }.IsHead());
            Assert.False(new Connector { Id = ConnectorId.CIU1_1A }.IsHead());
            Assert.True(new Connector { Id = ConnectorId.RF8 }.IsPropsim());
            Assert.False(new Connector { Id = ConnectorId.MMW1 }.IsPropsim());
        }

        [Fact]
        public void ConnectorsAreEqualOnIdsAndTriggers()
        {
            Connector Make(bool polarity) => new Connector
            {
                Id = ConnectorId.MMW1,
                Direction = Direction.TX,
                TriggerInfo = new Trigger { Polarity = polarity }
            };

            Assert.Equal(Make(true), Make(true));
            Assert.NotEqual(Make(true), Make(false));
            Assert.NotEqual(Make(true), new Connector { Id = ConnectorId.MMW2, Direction = Direction.TX, TriggerInfo = new Trigger { Polarity = true } });
        }
    }
}
