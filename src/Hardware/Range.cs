using System;
using System.Collections.Generic;

namespace Keysight.InstrumentServices.Common.Domain
{
    /// <summary>
    /// Defines a range of items. It is by default (0..1) - closed interval.
    /// </summary>
    /// <typeparam name="T">Must be a IComparable object.</typeparam>
    public class Range<T> : IEquatable<Range<T>> where T : IComparable<T>
    {
        /// <summary>
        /// Creates a new instance of a Range.
        /// </summary>
        /// <param name="from">initial value of the range</param>
        /// <param name="to">final value of the range</param>
        public Range(T from, T to)
        {
            From = from;
            To = to;
        }

        /// <inheritdoc />
        public void Deconstruct(out T from, out T to)
        {
            from = From;
            to = To;
        }

        /// <summary>
        /// Starting point of the range.
        /// </summary>
        public T From { get; }

        /// <summary>
        /// Ending point of the range.
        /// </summary>
        public T To { get; }

        /// <summary>
        /// Determines whether the specified value is in the range.
        /// </summary>
        /// <param name="value">value to test</param>
        /// <returns>true if the value is in the range</returns> 
        public bool IsIn(T value) => IsIn(value, From, To);

        /// <summary>
        /// Determines whether the specified value is in the range.
        /// </summary>
        /// <param name="value">value to test</param>
        /// <param name="from">starting value of the range</param>
        /// <param name="to">ending value of the range</param>
        /// <returns>true if the value is in the range</returns> 
        public static bool IsIn(T value, T from, T to)
        {
            if ((value.CompareTo(from) > 0 && value.CompareTo(to) < 0) ||
                 value.CompareTo(from) == 0 ||
                 value.CompareTo(to) == 0)
                return true;

            return false;
        }

        /// <inheritdoc />
        public bool Equals(Range<T> other)
        {
            if (other != null)
            {
                if (From.CompareTo(other.From) == 0 && To.CompareTo(other.To) == 0)
                    return true;
            }
            return false;
        }

        /// <inheritdoc />
        public override bool Equals(object obj) => Equals(obj as Range<T>);

        /// <inheritdoc />
        public override int GetHashCode()
        {
            var hashCode = -1781160927;
            hashCode = hashCode * -1521134295 + EqualityComparer<T>.Default.GetHashCode(From);
            hashCode = hashCode * -1521134295 + EqualityComparer<T>.Default.GetHashCode(To);
            return hashCode;
        }

        /// <inheritdoc />
        public override string ToString() => $"[{From}..{To}]";
    }
}
