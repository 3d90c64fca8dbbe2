/*
 * Exercises the connector model: Cable reads a calibration table from a file and returns the gain
 * of the row nearest a frequency, ConnectorPath sums its cables' gains and clones and compares
 * itself, and Connector is classified and compared by id and trigger. Each MakeCable call writes
 * its own temporary table, so a test can delete one file without touching other cables.
 */
using System.Globalization;
using System.IO;
using Xunit;

namespace Keysight.InstrumentServices.Common.Domain.Tests
{
    public class ConnectorTests
    {
        private static Cable MakeCable()
        {
            var file = Path.GetTempFileName();
            // The file has a header row, then rows 1000/-1.5, 2000/-2.5 and 3000/-3.5 separated by
            // a space, a tab and a comma, and a trailing blank line. The reader must accept all
            // three separators and skip empty lines.
            File.WriteAllText(file, "Frequency Gain\n1000 -1.5\n2000\t-2.5\n3000,-3.5\n\n");
            return new Cable { CalibrationFile = file };
        }

        [Fact]
        public void CableGainIsThatOfTheNearestRowReadOnce()
        {
            var cable = MakeCable();
            var culture = CultureInfo.CurrentCulture;
            // Under de-DE the decimal separator is a comma, so the assertions only pass if the
            // file's numbers are read independently of the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(-2.5, cable.GetGain(2000));
                // 2900 is 900 from 2000 but only 100 from 3000, so the 3000 row's -3.5 is chosen.
                Assert.Equal(-3.5, cable.GetGain(2900));

                // The gain is still found after the file is gone, so the table must have been kept
                // from the first read.
                File.Delete(cable.CalibrationFile);
                Assert.Equal(-1.5, cable.GetGain(1000));
            }
            finally
            {
                // The culture is restored in finally so the change does not leak into later tests
                // on the same thread.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CableWithoutFileHasNoGainAndShowsItsEnds()
        {
            var cable = new Cable
            {
                InConnector = new Connector { Id = ConnectorId.MMW1 },
                OutConnector = new Connector { Id = ConnectorId.RF1 },
                CalibrationFile = "missing.cal"
            };

            // A missing calibration file yields a gain of 0 rather than an exception.
            Assert.Equal(0.0, cable.GetGain(2000));
            Assert.Equal("MMW1 -> RF1", cable.ToString());
        }

        [Fact]
        public void PathGainIsTheSumOfItsCablesGains()
        {
            var path = new ConnectorPath();
            path.Cables.AddRange(new[] { MakeCable(), MakeCable() });

            // Each cable gives -2.5 at 2000, so the path total is -5.0.
            Assert.Equal(-5.0, path.GetCablesGain(2000));
        }

        [Fact]
        public void PathCloneCopiesListsAndEqualsComparesIdsAndDirection()
        {
            var path = new ConnectorPath { PathDirection = Direction.TX };
            path.Connectors.AddRange(new[] { new Connector { Id = ConnectorId.MMW1 }, new Connector { Id = ConnectorId.RF1 } });
            path.Cables.Add(new Cable());

            var clone = path.Clone();
            // The original keeps its one cable after the clone's list is cleared, so Clone copies
            // the list instead of sharing it.
            clone.Cables.Clear();

            Assert.Single(path.Cables);
            // The paths stay equal with different cable lists, so equality and the hash code
            // ignore cables.
            Assert.Equal(path, clone);
            Assert.Equal(path.GetHashCode(), clone.GetHashCode());
            Assert.Equal("Path: TX, Connectors: MMW1, RF1", path.ToString());

            clone.PathDirection = Direction.RX;
            Assert.NotEqual(path, clone);

            var reversed = new ConnectorPath { PathDirection = Direction.TX };
            reversed.Connectors.AddRange(new[] { path.Connectors[1], path.Connectors[0] });
            // The same connectors in reverse order make the paths unequal, so connector order
            // counts.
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
            // Only the trigger polarity differs here, and that alone makes the connectors unequal.
            Assert.NotEqual(Make(true), Make(false));
            Assert.NotEqual(Make(true), new Connector { Id = ConnectorId.MMW2, Direction = Direction.TX, TriggerInfo = new Trigger { Polarity = true } });
        }
    }
}
