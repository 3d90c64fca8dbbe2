using System.Collections.Generic;
using System.Linq;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Represents received or generated signals.
    /// </summary>
    public class Signal   
    {
        /// <summary>
        /// Default compensation type used to store the main compensations.
        /// </summary>
        public const string DefaultCompensation = "Default";

        private Connector targetConnector;
        private Connector sourceConnector;
        private bool state;

        private double bandwidth;
       
        private double targetFrequency;
        private double sourceFrequency;
        private double frequencyOffset;

        private double targetPower;
        private double sourcePower;

        private Dictionary<string, double> compensations;

        /// <summary>
        /// Creates a new instance of a signal.
        /// </summary>
        /// <param name="channel">channel id</param>
        /// <param name="direction">signal direction</param>
        public Signal(int channel, Direction direction)
        {
            sourceConnector = null;
            targetConnector = null;
            state = false;
            bandwidth = 0;

            Channel = channel;
            Direction = direction;

            compensations = new Dictionary<string, double>();


            ClearIndicators();
            ClearSignal();
        }

        /// <summary>
        /// Id of the CIU channel related to the signal.
        /// </summary>
        public int Channel { get; }

        /// <summary>
        /// Direction of the signal.
        /// </summary>
        public Direction Direction { get; }

        /// <summary>
        /// Target connector: connector to which the signal should be routed.
        /// </summary>
        public Connector TargetConnector
        {
            get => targetConnector;

            set
            {
                targetConnector = value;

                ConfigurationNeeded = true;
            }
        }

        ///<summary>
        /// Source connector: connector from which the signal should be routed.
        /// </summary>
        public Connector SourceConnector
        {
            get => sourceConnector;

            set
            {
                sourceConnector = value;

                ConfigurationNeeded = true;
            }
        }

        /// <summary>
        /// Whether the signal is on (true) or off (false).
        /// </summary>
        public bool State
        {
            get => state;

            set
            {
                if (state != value)
                {
                    state = value;
                    StateChanged = true;

                    ConfigurationNeeded = true;
                }
            }
        }

        /// <summary>
        /// Signal bandwidth. Required for the UXM channel which uses DCBs as intermediate channels.
        /// In this case, the bandwidth configured is the bandwidth of the UXM channel.
        /// </summary>
        public double Bandwidth
        {
            get => bandwidth;

            set
            {
                if (!MathUtils.Equals(bandwidth, value) && !double.IsNaN(value))
                {
                    bandwidth = value;

                    ConfigurationNeeded = true;
                }
            }
        }

        /// <summary>
        /// Target frequency.
        /// </summary>
        public double TargetFrequency
        {
            get => targetFrequency;

            set
            {
                if (!MathUtils.Equals(value, targetFrequency) && !double.IsNaN(value))
                {
                    targetFrequency = value;

                    ConfigurationNeeded = true;
                }
            }
        }

        /// <summary>
        /// Source frequency.
        /// </summary>
        public double SourceFrequency
        {
            get => sourceFrequency;

            set
            {
                if (!MathUtils.Equals(value, sourceFrequency)  && !double.IsNaN(value))
                {
                    sourceFrequency = value;

                    FrequencyChanged = true;

                    ConfigurationNeeded = true;
                }
            }
        }

        /// <summary>
        /// Source frequency offset used in Up or Down Converters.
        /// </summary>
        public double FrequencyOffset
        {
            get => frequencyOffset;

            set
            {
                if (!MathUtils.Equals(value, frequencyOffset) && !double.IsNaN(value))
                {
                    frequencyOffset = value;

                    FrequencyOffsetChanged = true;

                    ConfigurationNeeded = true;
                }
            }
        }

        ///<summary>
        /// Target power in dBm.
        /// </summary>
        public double TargetPower
        {
            get => targetPower;

            set
            {
                if (!MathUtils.Equals(value, targetPower)  && !double.IsNaN(value))
                {
                    targetPower = value;

                    ConfigurationNeeded = true;
                }
            }
        }

        ///<summary>
        /// Source power in dBm.
        /// </summary>
        public double SourcePower
        {
            get => sourcePower;

            set
            {
                if (!MathUtils.Equals(value, sourcePower) && !double.IsNaN(value))
                {
                    sourcePower = value;

                    PowerChanged = true;

                    ConfigurationNeeded = true;
                }
            }
        }

        /// <summary>
        /// Final power in dBm (source and target power with compensations included).
        /// </summary>
        public double FinalPower => double.IsNegativeInfinity(TargetPower) ? targetPower : Direction == Direction.TX ? MathUtils.Substract(TargetPower, TotalCompensation) : MathUtils.Add(TargetPower, TotalCompensation);

        /// <summary>
        /// Path gain in dB.
        /// </summary>
        public double PathGain { get; set; }

        /// <summary>
        /// compensation in dB.
        /// </summary>
        public double TotalCompensation
        {
            get
            {
                if (Direction == Direction.TX)
                {
                    var array = compensations.Values.ToArray();
                    if (array.Any())
                    {
                        // (alpha - beta) - cable loss
                        array[0] = -array[0];
                    }

                    return MathUtils.Substract(array);
                }
                // cable loss + (beta - alpha)
                return MathUtils.Add(compensations.Values.ToArray());
            }
        }

        ///<summary> 
        /// Indicates whether the state changed.
        /// This information can be used by the driver to generate the driver properties.
        /// </summary>
        public bool StateChanged { get; protected set; }

        /// <summary>
        /// Indicates whether the frequency changed.
        /// </summary>
        public bool FrequencyChanged { get; private set; }

        /// <summary>
        /// Indicates whether the frequency offset changed.
        /// </summary>
        public bool FrequencyOffsetChanged { get; private set; }

        /// <summary>
        /// Indicates whether the power changed.
        /// </summary>
        public bool PowerChanged { get; private set; }

        /// <summary>
        /// Indicates whether some signal parameter changed.
        /// </summary>
        public bool ConfigurationNeeded { get; protected set; }

        /// <summary>
        /// Adds a compensation to the signal.
        /// </summary>
        /// <param name="reason">Type of compensation (reason for table mode configuration)</param>
        /// <param name="value">Compensation value</param>
        public void AddCompensation(string reason, double value)
        {
            if (compensations.TryGetValue(reason, out double oldValue))
            {
                if (!MathUtils.Equals(value, oldValue)) ConfigurationNeeded = true;
            }

            compensations[reason] = value;
        }

        /// <summary>
        /// Gets compensation of a specified type.
        /// </summary>
        /// <param name="reason">Type of compensation</param>
        /// <returns>Compensation</returns>
        public double GetCompensation(string reason)
        {
            if (!compensations.TryGetValue(reason, out double value))
            {
                value = 0;
            }
            return value;
        }

        /// <summary>
        /// Removes compensation of a specified type.
        /// </summary>
        /// <param name="reason">Type of compensation</param>
        public void RemoveCompensation(string reason) => compensations.Remove(reason);

        /// <summary>
        /// Reset all compensations.
        /// </summary>
        public void ResetCompensations() => compensations.Clear();

        /// <summary>
        /// Clears all indicators.
        /// </summary>
        public virtual void ClearIndicators()
        {
            FrequencyChanged = false;
            FrequencyOffsetChanged = false;
            StateChanged = false;
            ConfigurationNeeded = false;
            PowerChanged = false;
        }

        /// <summary>
        /// Sets all indicators.
        /// </summary>
        public virtual void SetIndicators()
        {
            FrequencyChanged = true;
            FrequencyOffsetChanged = true;
            StateChanged = true;
            ConfigurationNeeded = true;
            PowerChanged = true;
        }

        /// <summary>
        /// Clears signal by setting all its parameters to their default values.
        /// </summary>
        public virtual void ClearSignal()
        {
            ResetCompensations();

            bandwidth = 0;

            sourceConnector = null;
            targetConnector = null;

            state = false;

            ConfigurationNeeded = false;

            frequencyOffset = 0;
            targetFrequency = double.NaN;
            sourceFrequency = double.NaN;

            sourcePower = double.NaN;
            targetPower = double.NaN;

            PathGain = 0;
        }

        /// <summary>
        /// Applies the signal parameters to another signal.
        /// </summary>
        /// <param name="signal">the target signal to which all this signal parameters will be copied.</param>
        public virtual void Apply(Signal signal)
        {
            signal.TargetConnector = TargetConnector;
            signal.SourceConnector = SourceConnector;

            signal.State = State;

            signal.Bandwidth = Bandwidth;

            signal.TargetFrequency = TargetFrequency;
            signal.SourceFrequency = SourceFrequency;

            signal.FrequencyOffset = FrequencyOffset;

            signal.TargetPower = TargetPower;
            signal.SourcePower = SourcePower;

            signal.PathGain = PathGain;
        }
    }

}
