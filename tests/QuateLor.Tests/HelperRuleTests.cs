using System;
using QuateLor.Portable.Helpers;
using Xunit;

namespace QuateLor.Tests
{
    public class HelperRuleTests
    {
        [Theory]
        [InlineData("HOSE", 9000, 2, 0.01)]
        [InlineData("HSX", 10500, 3, 0.05)]
        [InlineData("HOSTC", 50000, 2, 0.1)]
        [InlineData("HASTC", 12000, 2, 0.1)]
        [InlineData("UPCOM", 12000, 1, 0.001)]
        [InlineData("XYZ", 12000, 2, 0)]
        public void PriceStepFollowsExchangeAndTier(string exchange, double price, long type, double step)
        {
            Assert.Equal(step, StockHelper.GetPriceStep(exchange, price, type));
        }

        [Fact]
        public void ExchangeAliasesMapToOneName()
        {
            Assert.Equal("HNX.UPCOM", StockHelper.GetExchange("hnx.upcom"));
            Assert.Equal("", StockHelper.GetExchange("NYSE"));
        }

        [Fact]
        public void PasswordEscapesAmpersandOnce()
        {
            Assert.Equal("a&amp;lt;&lt;", PasswordHepler.ValidatePassword("a&lt;<"));
        }

        [Fact]
        public void NotificationWindowSpansTheWeekend()
        {
            var friday = new DateTime(2026, 12, 11, 18, 0, 0);
            Assert.True(CheckWorkDayHelper.CheckWorkDateNoti(friday, new DateTime(2026, 12, 14, 16, 0, 0)));
            Assert.False(CheckWorkDayHelper.CheckWorkDateNoti(friday, new DateTime(2026, 12, 14, 17, 0, 0)));
            var tuesdayMorning = new DateTime(2026, 12, 15, 9, 0, 0);
            Assert.True(CheckWorkDayHelper.CheckWorkDateNoti(tuesdayMorning, new DateTime(2026, 12, 14, 17, 30, 0)));
        }

        [Fact]
        public void TransactionKeyCarriesClientCode()
        {
            Assert.StartsWith("M-C001-", TransactionKeyHelper.GetStringTransactionKey("C001"));
        }
    }
}
