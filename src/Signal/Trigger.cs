using System;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Represents a signal trigger to be generated or received.
    /// </summary>
    public class Trigger : IEquatable<Trigger>
    {
        ///<summary>
        /// Creates a new instance of Trigger.
        ///</summary>
        public Trigger()
        {
        }

        /// <summary>
        /// Address of the trigger (resource)
        /// </summary>
        public string Identifier { get; set; }

        public TriggerConnector Connector { get; set; }

        /// <summary>
        /// Whether the polarity is inverted.
        /// </summary>
        public bool Polarity { get; set; }

        /// <summary>
        /// Whether the trigger is external.
        /// </summary>
        public bool External { get; set; }

        /// <summary>
        /// Trigger delay (in seconds).
        /// </summary>
        public double Delay { get; set; }

        /// <summary>
        /// Trigger switch time (in seconds).
        /// </summary>
        public double SwitchTime { get; set; }

        /// <summary>
        /// Trigger switch time in computed in ticks based on the simulation sample rate of 30.72MHz
        /// </summary>
        public int TicksSwitchTime => GetSamples(SwitchTime);

        /// <summary>
        /// Trigger delay time computed in ticks based on the simulation sample rate of 30.72MHz.
        /// </summary>
        public int TicksDelay => GetSamples(Delay);

        /// <summary>
        /// Gets the Id of the UXM that contains the DCB.
        /// The Digital Control Board (DCB) shares the same resource name as the Trigger Output Connector which generates the trigger signal.
        /// </summary>
        public int UnitId => GetUxmId(Identifier);

        /// <summary>
        /// Get the id of the Digital Control Board (DCB) that has the trigger connector.
        /// </summary>
        public int DCBId => GetDcbId(Identifier);

        private int GetDcbId(string triggerIdentifier)
        {
            var dcbSegment = triggerIdentifier.Split('_')[0];
            return int.Parse(dcbSegment.Substring(dcbSegment.Length - 1, 1));
        }

        private TriggerConnector GetConnector(string triggerIdentifier)
        {
            var connectorSegment = triggerIdentifier.Split('_')[1];
            return (TriggerConnector)Enum.Parse(typeof(TriggerConnector), connectorSegment);
        }

        private int GetUxmId(string triggerIdentifier)
        {
            var uxmSegment = triggerIdentifier.Split('_')[2];
            return int.Parse(uxmSegment.Substring(uxmSegment.Length - 1, 1));
        }

        private int GetSamples(double time)
        {
            // If time is negative  (1e-6) or very close to 0 the result is 0.
            if (Math.Abs(time) < 1e-6) return 0;

            var ticks = 0.03072 * time;
            if (ticks < 0)
                return (int)Math.Round(ticks - 0.5);

            return (int)Math.Round(ticks + 0.5);
        }

        ///<inheritdoc />
        public override bool Equals(object obj) => Equals(obj as Trigger);

        /// <inheritdoc />
        public bool Equals(Trigger other) => other != null &&
                                             Connector == other.Connector &&
                                             Polarity == other.Polarity &&
                                             Delay == other.Delay &&
                                             External == other.External &&
                                             SwitchTime == other.SwitchTime;

        ///<inheritdoc />
        public override string ToString() => $"{Connector}_{DCBId}_UXM{UnitId}, Delay: {Delay} ms, SwitchTime: {SwitchTime} ms, Polarity: {Polarity}, External: {External}";
    }

}
