/*
 * Covers MathUtils arithmetic that skips non-finite operands, tolerant comparison, and decibel and
 * power conversions.
 */
using Xunit;

namespace Keysight.InstrumentServices.Common.Domain.Tests
{
    public class MathUtilsTests
    {
        [Fact]
        public void AddAndSubstractSkipNaNAndInfiniteOperands()
        {
            Assert.Equal(3, MathUtils.Add(1, 2));
            Assert.Equal(-1, MathUtils.Substract(1, 2));
            Assert.True(double.IsNaN(MathUtils.Add(double.NaN, double.NaN)));
            Assert.True(double.IsNaN(MathUtils.Substract(double.NaN, double.NaN)));
            // A non-finite operand is dropped and the other is returned unchanged, so subtracting
            // 2 from infinity gives 2, not -2. NaN comes back only when both operands are NaN.
            Assert.Equal(2, MathUtils.Add(double.NaN, 2));
            Assert.Equal(2, MathUtils.Substract(double.PositiveInfinity, 2));
            Assert.Equal(1, MathUtils.Add(1, double.NegativeInfinity));
            Assert.Equal(1, MathUtils.Substract(1, double.NaN));
        }

        [Fact]
        public void ArrayFormsStartFromZero()
        {
            // The array forms start at 0 and skip NaN: 0+1+2+3 = 6, 0-1-2-3 = -6, and no arguments
            // give 0.
            Assert.Equal(6, MathUtils.Add(1.0, 2.0, double.NaN, 3.0));
            Assert.Equal(-6, MathUtils.Substract(new[] { 1.0, 2.0, double.NaN, 3.0 }));
            Assert.Equal(0, MathUtils.Add());
        }

        [Fact]
        public void EqualsAllowsASmallError()
        {
            // The tolerance lies between a difference of 0.00009 and one of 0.0002. NaN equals
            // NaN, and an infinity equals itself.
            Assert.True(MathUtils.Equals(1.0, 1.00009));
            Assert.False(MathUtils.Equals(1.0, 1.0002));
            Assert.True(MathUtils.Equals(double.NaN, double.NaN));
            Assert.False(MathUtils.Equals(double.NaN, 1.0));
            Assert.True(MathUtils.Equals(double.NegativeInfinity, double.NegativeInfinity));
        }

        [Fact]
        public void PowerConversions()
        {
            Assert.Equal(1, MathUtils.DbmToWatt(30), 9);
            Assert.Equal(30, MathUtils.WattToDbm(1));
            // 10·log10(2) ≈ 3.0103 is expected as exactly 3.01, so the result is rounded to two
            // decimals. Zero power gives double.MinValue instead of negative infinity.
            Assert.Equal(3.01, MathUtils.ToDbm(2));
            Assert.Equal(double.MinValue, MathUtils.ToDbm(0));
            Assert.Equal(100, MathUtils.ToLinear(20), 9);
            Assert.Equal(0, MathUtils.PsdToDbm(-80, 100), 9);
            Assert.Equal(-80, MathUtils.DbmToPsd(0, 100), 9);
        }

        [Fact]
        public void PowerAverageIsTheLinearAverage()
        {
            // 10 and 20 dBm are 10 and 100 mW, their mean is 55 mW, and 10·log10(55) ≈ 17.404.
            Assert.Equal(10, MathUtils.PowerAverage(new[] { 10.0, 10.0 }));
            Assert.Equal(17.404, MathUtils.PowerAverage(new[] { 10.0, 20.0 }));
        }
    }
}
