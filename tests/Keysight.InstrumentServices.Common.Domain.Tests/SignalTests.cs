/*
 * Tests Signal's change indicators, reset, copying, per-reason compensations and final power, plus
 * Trigger's id parsing, tick conversion and equality. A setter raises its own indicator and
 * ConfigurationNeeded only when the value really changes. ClearIndicators lowers all the
 * indicators and SetIndicators raises them. Compensations feed TotalCompensation with a sign that
 * depends on the direction.
 */
using Xunit;

namespace Keysight.InstrumentServices.Common.Domain.Tests
{
    public class SignalTests
    {
        [Fact]
        public void SettersRaiseTheirIndicatorsOnlyOnARealChange()
        {
            var signal = new Signal(1, Direction.TX);
            Assert.False(signal.ConfigurationNeeded);

            signal.SourceFrequency = 3500;
            signal.FrequencyOffset = 10;
            signal.SourcePower = -10;
            signal.State = true;
            Assert.True(signal.FrequencyChanged && signal.FrequencyOffsetChanged && signal.PowerChanged && signal.StateChanged && signal.ConfigurationNeeded);

            signal.ClearIndicators();
            // A difference of 0.00001 counts as no change and 3500 is kept. NaN assignments raise
            // nothing, and neither does repeating the same power and state.
            signal.SourceFrequency = 3500.00001;
            signal.FrequencyOffset = double.NaN;
            signal.SourcePower = -10;
            signal.State = true;
            signal.TargetPower = double.NaN;
            Assert.False(signal.FrequencyChanged || signal.FrequencyOffsetChanged || signal.PowerChanged || signal.StateChanged || signal.ConfigurationNeeded);
            Assert.Equal(3500, signal.SourceFrequency);

            // Changing TargetFrequency asks for reconfiguration, but it has no indicator of its
            // own.
            signal.TargetFrequency = 3600;
            Assert.True(signal.ConfigurationNeeded);
            Assert.False(signal.FrequencyChanged);

            signal.SetIndicators();
            Assert.True(signal.FrequencyChanged && signal.FrequencyOffsetChanged && signal.PowerChanged && signal.StateChanged && signal.ConfigurationNeeded);
        }

        [Fact]
        public void ClearSignalRestoresDefaults()
        {
            var signal = new Signal(1, Direction.RX) { SourceFrequency = 3500, TargetPower = -10, State = true, PathGain = 2, TargetConnector = new Connector() };
            signal.AddCompensation(Signal.DefaultCompensation, 5);

            // Clearing also drops the compensations, since GetCompensation returns 0 for the
            // default reason afterwards.
            signal.ClearSignal();

            Assert.True(double.IsNaN(signal.SourceFrequency) && double.IsNaN(signal.TargetPower));
            Assert.False(signal.State || signal.ConfigurationNeeded);
            Assert.Null(signal.TargetConnector);
            Assert.Equal(0, signal.PathGain);
            Assert.Equal(0, signal.GetCompensation(Signal.DefaultCompensation));
        }

        [Fact]
        public void ApplyCopiesEveryParameter()
        {
            var source = new Signal(1, Direction.TX)
            {
                TargetConnector = new Connector { Id = ConnectorId.RF1 },
                SourceConnector = new Connector { Id = ConnectorId.MMW1 },
                State = true,
                Bandwidth = 100,
                TargetFrequency = 3500,
                SourceFrequency = 3400,
                FrequencyOffset = 10,
                TargetPower = -10,
                SourcePower = -5,
                PathGain = -3
            };
            var target = new Signal(2, Direction.TX);

            // Apply copies from this signal into its argument and flags the target for
            // configuration.
            source.Apply(target);

            Assert.True(target.ConfigurationNeeded);
            Assert.Equal((ConnectorId.RF1, ConnectorId.MMW1, true, 100.0), (target.TargetConnector.Id, target.SourceConnector.Id, target.State, target.Bandwidth));
            Assert.Equal((3500.0, 3400.0, 10.0), (target.TargetFrequency, target.SourceFrequency, target.FrequencyOffset));
            Assert.Equal((-10.0, -5.0, -3.0), (target.TargetPower, target.SourcePower, target.PathGain));
        }

        [Fact]
        public void CompensationsAreKeptByReason()
        {
            var signal = new Signal(1, Direction.TX);
            signal.AddCompensation(Signal.DefaultCompensation, 10);
            signal.AddCompensation("Cable", 2);
            Assert.False(signal.ConfigurationNeeded);

            // Adding new reasons or repeating a reason's value raises nothing; only changing an
            // existing value, here from 2 to 3, does.
            signal.AddCompensation("Cable", 2);
            Assert.False(signal.ConfigurationNeeded);
            signal.AddCompensation("Cable", 3);
            Assert.True(signal.ConfigurationNeeded);
            Assert.Equal(3, signal.GetCompensation("Cable"));
            // An unknown reason reads as 0.
            Assert.Equal(0, signal.GetCompensation("Absent"));

            signal.RemoveCompensation("Cable");
            Assert.Equal(0, signal.GetCompensation("Cable"));
            // After Cable is removed, only the default 10 remains.
            Assert.Equal(10, signal.TotalCompensation);

            signal.ResetCompensations();
            Assert.Equal(0, signal.TotalCompensation);
        }

        [Fact]
        public void TxSubtractsAndRxAddsTheCompensations()
        {
            // TX: 10 - 2 - 1 = 7 and -20 - 7 = -27. RX: 10 + 2 + 1 = 13 and -20 + 13 = -7. The
            // default reason counts positively in both directions, while the other reasons are
            // subtracted for TX and added for RX. FinalPower is TargetPower minus the total for TX
            // and plus it for RX.
            foreach (var (direction, total, final) in new[] { (Direction.TX, 7.0, -27.0), (Direction.RX, 13.0, -7.0) })
            {
                var signal = new Signal(1, direction) { TargetPower = -20 };
                signal.AddCompensation(Signal.DefaultCompensation, 10);
                signal.AddCompensation("Cable", 2);
                signal.AddCompensation("Attenuator", 1);

                Assert.Equal(total, signal.TotalCompensation, 6);
                Assert.Equal(final, signal.FinalPower, 6);

                // Negative infinity passes through unchanged rather than being offset.
                signal.TargetPower = double.NegativeInfinity;
                Assert.Equal(double.NegativeInfinity, signal.FinalPower);
            }
        }

        [Fact]
        public void TriggerReadsItsIdsAndTicks()
        {
            var trigger = new Trigger { Identifier = "DCB1_B1_UXM0", Connector = TriggerConnector.DCB1_B1_UXM0, Delay = 1000, SwitchTime = 1e-7 };

            // DCB id 1 and unit id 0 are read from the identifier.
            Assert.Equal(1, trigger.DCBId);
            Assert.Equal(0, trigger.UnitId);
            // A delay of 1000 maps to 31 ticks and -1000 maps to -31, so the sign is kept. A
            // switch time of 1e-7 gives 0 ticks.
            Assert.Equal(31, trigger.TicksDelay);
            Assert.Equal(0, trigger.TicksSwitchTime);
            Assert.StartsWith("DCB1_B1_UXM0_1_UXM0, Delay: 1000 ms", trigger.ToString());

            trigger.Delay = -1000;
            Assert.Equal(-31, trigger.TicksDelay);
        }

        [Fact]
        public void TriggersAreEqualOnTheirSettings()
        {
            // Equality compares connector, delay and polarity, and only the delay differs in the
            // second pair.
            Trigger Make(double delay) => new Trigger { Connector = TriggerConnector.DCB1_A1_UXM1, Delay = delay, Polarity = true };

            Assert.Equal(Make(1), Make(1));
            Assert.NotEqual(Make(1), Make(2));
        }
    }
}
