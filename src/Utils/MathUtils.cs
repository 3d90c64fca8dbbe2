using System;
using System.Collections.Generic;
using System.Linq;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Provides some math utilities.
    /// </summary>
    public static class MathUtils
    {
        /// <summary>
        /// Number of decimals used when power needs to be rounded.
        /// </summary>
        public const int RoundDecimal = 3;

        ///<summary>
        /// Adds 2 real numbers.
        /// </summary>
        /// <param name="value1">input value 1</param>
        /// <param name="value2">input value 2</param>
        /// <returns>sum of input values</returns>
        public static double Add(double value1, double value2)
        {
            if (double.IsNaN(value1) && double.IsNaN(value2))
                return double.NaN;

            if (double.IsNaN(value1) || double.IsInfinity(value1))
                return value2;

            if (double.IsNaN(value2) || double.IsInfinity(value2))
                return value1;

            return value1 + value2;
        }

        /// <summary>
        /// Adds an array of real values.
        /// </summary>
        /// <param name="values">array of real values</param>
        /// <returns>sum of all the input values</returns>
        public static double Add(params double[] values)
        {
            var result = 0.0;

            for (int i = 0; i < values.Length; i++)
            {
                result = Add(result, values[i]);
            }
            return result;
        }

        ///<summary>
        /// Substracts 2 real numbers.
        /// </summary>
        /// <param name="value1">input value 1</param>
        /// <param name="value2">input value 2</param>
        /// <returns>difference of input values</returns>
        public static double Substract(double value1, double value2)
        {
            if (double.IsNaN(value1) && double.IsNaN(value2))
                return double.NaN;

            if (double.IsNaN(value1) || double.IsInfinity(value1))
                return value2;

            if (double.IsNaN(value2) || double.IsInfinity(value2))
                return value1;

            return value1 - value2;
        }

        /// <summary>
        /// Substracts an array of real values from an initial 0 value.
        /// </summary>
        /// <param name="values">input values</param>
        /// <returns>difference of all the input values</returns>
        public static double Substract(params double[] values)
        {
            var result = 0.0;

            for (int i = 0; i < values.Length; i++)
            {
                result = Substract(result, values[i]);
            }
            return result;
        }

        /// <summary>
        /// Determines whether 2 real values are equal taking the error range (0.0001) into account.
        /// </summary>
        /// <param name="x">input value 1</param>
        /// <param name="y">input value 2</param>
        /// <returns>true if both values are equal</returns>
        public static bool Equals(double x, double y)
        {
            if (double.IsNaN(x) && double.IsNaN(y))
                return true;

            if (double.IsNegativeInfinity(x) && double.IsNegativeInfinity(y))
                return true;

            if (double.IsPositiveInfinity(x) && double.IsPositiveInfinity(y))
                return true;

            if (double.IsInfinity(x) && double.IsInfinity(y))
                return true;

            return Math.Abs(x - y) < 0.0001;
        }

        /// <summary>
        /// Converts power from dbm to watt.
        /// </summary>
        /// <param name="dbm">power in dbm</param>
        /// <returns>power in watts</returns>
        public static double DbmToWatt(double dbm) => ToLinear(dbm) / 1000;

        /// <summary>
        /// Converts power from watts to dbm
        /// </summary>
        /// <param name="watt">power in watts</param>
        /// <returns>power in dbm</returns>
        public static double WattToDbm(double watt) => ToDbm(watt) + 30;

        /// <summary>
        /// Converts a number from linear to dB.
        /// </summary>
        /// <param name="value">number in linear</param>
        /// <returns>number in dB</returns>
        public static double ToDbm(double value)
        {
            if (value == 0)
                return double.MinValue;

            return Math.Round(10.0 * Math.Log10(value), RoundDecimal);
        }

        /// <summary>
        /// Converts PSD (Power Spectral Density) to dBm.
        /// </summary>
        /// <param name="psd">PSD value to convert</param>
        /// <param name="bandwidth">bandwidth</param>
        /// <returns>value in dBm</returns>
        public static double PsdToDbm(double psd, double bandwidth) => psd + Math.Log10(bandwidth * 1e6) * 10;

        /// <summary>
        /// Converts a number from dB to linear.
        /// </summary>
        /// <param name="dB">value in dB</param>
        /// <returns>value in linear</returns>
        public static double ToLinear(double dB) => Math.Pow(10.0, dB / 10.0);

        /// <summary>
        /// Converts a number from dBm to PSD (Power Spectral Density).
        /// </summary>
        /// <param name="dbm">value in dBm</param>
        /// <param name="bandwidth">bandwidth</param>
        /// <returns>value in PSD</returns>
        public static double DbmToPsd(double dbm, double bandwidth) => dbm - Math.Log10(bandwidth * 1e6) * 10;

        /// <summary>
        /// Calculates the average power for an array of dB values (linear average).
        /// </summary>
        /// <param name="powerDbm">array of power values</param>
        /// <returns>average power</returns>
        public static double PowerAverage(IEnumerable<double> powerDbm) => MathUtils.ToDbm(powerDbm.Average(s => MathUtils.ToLinear(s)));
    }

}
