/*
 * Checks ValueConvert's fallbacks for DBNull, rounding and non-finite numbers, and text parsing of
 * bools. Failed conversions are expected to return a default and record a message in the static
 * lastErr. ToSqlText is checked for quote doubling. No database is touched, so the class joins no
 * collection.
 */
using System;
using Xunit;

namespace UIDataManage.Tests
{
    public class ValueConvertTests
    {
        [Fact]
        public void DBNullGivesEmptyValues()
        {
            // DBNull maps to each type's empty value: 0, 0.0, false and "".
            Assert.Equal(0, ValueConvert.ValueToInt32(DBNull.Value));
            Assert.Equal(0.0, ValueConvert.ValueToDouble(DBNull.Value));
            Assert.False(ValueConvert.ValueToBool(DBNull.Value));
            Assert.Equal("", ValueConvert.ValueToString(DBNull.Value));
        }

        [Fact]
        public void NumbersRoundToEvenAndNonFiniteBecomesZero()
        {
            // Halves round to the even neighbour: 2.5 gives 2 and 3.5 gives 4.
            Assert.Equal(2, ValueConvert.ValueToInt32(2.5));
            Assert.Equal(4, ValueConvert.ValueToInt32(3.5));
            Assert.Equal(0f, ValueConvert.ValueToSingle(float.NaN));
            Assert.Equal(0.0, ValueConvert.ValueToDouble(double.PositiveInfinity));
            // Bool text is matched without regard to case, and a nonzero Int64 reads as true.
            Assert.True(ValueConvert.ValueToBool("tRUe"));
            Assert.True(ValueConvert.ValueToBool(1L));
        }

        [Fact]
        public void FailuresFallBackAndKeepTheError()
        {
            // lastErr is shared static state, so it is cleared before each call to show which call
            // set it.
            ValueConvert.lastErr = "";
            Assert.False(ValueConvert.ValueToBool("1"));
            Assert.NotEqual("", ValueConvert.lastErr);

            ValueConvert.lastErr = "";
            // "1.5" is not parsed as an int, so the result falls back to 0.
            Assert.Equal(0, ValueConvert.ValueToInt32("1.5"));
            Assert.NotEqual("", ValueConvert.lastErr);

            ValueConvert.lastErr = "";
            // Unlike the DBNull cases above, ValueToSingle is expected to record an error for
            // DBNull.
            Assert.Equal(0f, ValueConvert.ValueToSingle(DBNull.Value));
            Assert.NotEqual("", ValueConvert.lastErr);

            Assert.Equal("", ValueConvert.ValueToString(null));
        }

        [Fact]
        public void ToSqlTextDoublesQuotes()
        {
            // Each single quote is doubled so the text can sit inside an SQL string literal; null
            // stays null.
            Assert.Equal("O''Neil", ValueConvert.ToSqlText("O'Neil"));
            Assert.Null(ValueConvert.ToSqlText(null));
        }
    }
}
