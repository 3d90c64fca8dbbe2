using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Represents an RF cable used in the synthetic instrument setup.
    /// Cables connect mmRF Ports or Propsim RF Channels.
    /// </summary>
    public class Cable
    {
        private readonly List<CableRow> calibrationData;
        private bool calibrated;

        /// <summary>
        /// Input connector of the cable (mmRF tx, mmRF rx, Propsim rx or Propsim tx)
        /// </summary>
        public Connector InConnector { get; set; }

        /// <summary>
        /// Output cable of the cable (mmRF tx, mmRF rx, Propsim rx or Propsim tx)
        /// </summary>
        public Connector OutConnector { get; set; }

        /// <summary>
        /// Calibration file (.cal) with the loss information of the cable
        /// </summary>
        public string CalibrationFile { get; set; }

        /// <summary>
        /// Creates a new instance of the cable.
        /// </summary>
        public Cable() => calibrationData = new List<CableRow>();

        /// <summary>
        /// Returns the gain for a frequency in MHz.
        /// </summary>
        /// <param name="frequency">frequency in MHz</param>
        /// <returns>cable gain</returns>
        public double GetGain(double frequency)
        {
            // The calibration file is read on the first call that finds it. If it is missing,
            // nothing is cached and the check repeats on every call, so a file that appears later
            // is still picked up.
            if (!calibrated && File.Exists(CalibrationFile))
            {
                // Rows are added only after the whole file parses. A parse exception leaves the
                // list empty and calibrated false.
                calibrationData.AddRange(CableRow.ReadFile(CalibrationFile));
                calibrated = true;
            }

            // With no calibration rows (no file or an empty file), the gain is 0.
            var result = 0.0;

            if (calibrationData.Any())
            {
                var distance = double.PositiveInfinity;
                var index = int.MaxValue;

                for (var i = 0; i < calibrationData.Count; i++)
                {
                    // Rows hold Hz but the argument is MHz. For example, 2400 MHz is compared
                    // against 2.4e9.
                    var newDistance = Math.Abs(calibrationData[i].Frequency - frequency * 1e6);

                    // The scan stops at the first row that is farther away, so rows must be in
                    // ascending frequency order. On a tie, the later row wins.
                    if (!(newDistance <= distance)) break;

                    distance = newDistance;
                    index = i;
                }

                result = calibrationData[index].Gain;
            }

            return result;
        }

        ///<inheritdoc />
        public override string ToString() => $"{InConnector.Id} -> {OutConnector.Id}";

        private class CableRow
        {
            /// <summary>
            /// Comma is a field separator, so numbers in the file cannot use a decimal comma.
            /// </summary>
            private static readonly char[] SeparatorCharacters = {' ', '\t', ','};
            private CableRow()
            {
            }

            /// <summary>
            /// Frequency in Hz
            /// </summary>
            public double Frequency { get; private set; }

            /// <summary>
            /// Gain (bidirectional cable)
            /// </summary>
            public double Gain { get; private set; }

            public static List<CableRow> ReadFile(string file)
            {
                if (!File.Exists(file))
                    throw new FileNotFoundException("Calibration file not found.", file);

                using (var input = new StreamReader(file))
                {
                    return ReadFile(input);
                }
            }

            /// <summary>
            /// This reader is not disposed here, so the stream stays open for the caller.
            /// </summary>
            public static List<CableRow> ReadFile(Stream stream) => ReadFile(new StreamReader(stream));

            public static List<CableRow> ReadFile(StreamReader reader)
            {
                var rows = new List<CableRow>();

                // skip header
                var line = reader.ReadLine();

                // The first ReadLine above consumed the header, so this loop starts at the second
                // line.
                while ((line = reader.ReadLine()) != null)
                {
                    var fields = line.Split(SeparatorCharacters, StringSplitOptions.RemoveEmptyEntries);
                    // Blank or separator-only lines are skipped. Each data row needs a frequency
                    // in MHz and a gain; fields after the second are ignored.
                    if (fields.Length == 0) continue;

                    var row = new CableRow
                    {
                        Frequency = double.Parse(fields[0], CultureInfo.InvariantCulture) * 1e6,
                        Gain = double.Parse(fields[1], CultureInfo.InvariantCulture)
                    };

                    rows.Add(row);
                }

                return rows;
            }
        }
    }

}
