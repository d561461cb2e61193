using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calculation;
using Xunit;

public class CalculationTests
{
    // Loan of 50000 (sale 100000 less deposit 50000) over 10 years at 5%, rent 1000 a week, no expenses.
    static List<double> Project(double rentIncrease, bool varied, Hashtable rates, out int weeks, out int paidOff, out double interest, out List<double> balances) =>
        Cashflow.ExtraPaymentsCashflow(100000, 50000, 0, 0, 0, 10, 5, 1000, rentIncrease, 0, false, 0, varied, rates, out weeks, out paidOff, out interest, out balances);

    [Fact]
    public void Repayments()
    {
        // 5% over 30 years on 400000: 2147.29 a month; twelve of those over 26 fortnights or 52 weeks.
        Assert.Equal(2147.29m, Math.Round(Mortgage.MonthlyRepayments(5, 30, 400000), 2));
        Assert.Equal(991.06m, Math.Round(Mortgage.FortnightlyRepayments(5, 30, 400000), 2));
        Assert.Equal(495.53m, Math.Round(Mortgage.WeeklyRepayments(5, 30, 400000), 2));
        // 20000 a year over 52 weeks.
        Assert.Equal(384.62m, Math.Round(Mortgage.WeeklyInterest(5, 30, 400000), 2));
    }

    [Fact]
    public void Repayments_AtZeroRateRepayInEqualParts()
    {
        Assert.Equal(1000m, Mortgage.MonthlyRepayments(0, 10, 120000));
        Assert.Equal(1000m * 12 / 52, Mortgage.WeeklyRepayments(0, 10, 120000));
    }

    [Fact]
    public void WeeklyCashFlow_PrincipalAndInterestOrInterestOnly()
    {
        // Loan 400000; rent 700 less 5200/52 and 50 of expenses, less 495.53 or 384.62.
        Assert.Equal(54.47, Cashflow.WeeklyCashFlow(500000, 100000, 0, 5200, 50, 30, 5, 700, false), 2);
        Assert.Equal(165.38, Cashflow.WeeklyCashFlow(500000, 100000, 0, 5200, 50, 30, 5, 700, true), 2);
    }

    [Fact]
    public void Projection_RunsTheTermWithRentGrowth()
    {
        List<double> flows = Project(10, false, null, out _, out int paidOff, out double interest, out List<double> balances);

        Assert.Equal(520, flows.Count);
        Assert.Equal(519, paidOff);
        Assert.Equal(519, balances.Count);
        // Week 0: 1000 less a weekly repayment of 530.33 × 12 / 52 = 122.38; the balance falls by
        // that less 50000 × 5% / 52 = 48.08 of interest.
        Assert.Equal(877.62, flows[0], 2);
        Assert.Equal(49925.69, balances[0], 2);
        // Rent grows 10% (100 a week) from week 52.
        Assert.Equal(100, flows[52] - flows[51], 2);
        // What was repaid beyond the loan is the interest.
        double repaid = flows.Select((flow, i) => 1000 * Math.Pow(1.1, i / 52) - flow).Sum();
        Assert.Equal(repaid - 50000, interest, 0);
    }

    [Fact]
    public void Projection_VariedRateHoldsFromItsYear()
    {
        var rates = new Hashtable { { "1", 5.0 }, { "3", "6" } };
        List<double> flows = Project(0, true, rates, out _, out _, out _, out List<double> balances);

        // Year 3 starts at week 104: 41878.40 over the 8 years left costs 530.17 a month at 5%
        // and 550.34 at 6%, so the weekly flow falls by about 20.17 × 12 / 52 = 4.65.
        Assert.Equal(41878.40, balances[103], 2);
        Assert.Equal(4.65, flows[103] - flows[104], 2);
    }

    [Fact]
    public void Projection_InterestOnlyLastsItsYears()
    {
        Cashflow.ExtraPaymentsCashflow(500000, 100000, 0, 0, 0, 30, 5, 400, 0, 0, true, 2, false, null, out _, out _, out _, out List<double> balances);

        Assert.Equal(400000, balances[103], 6);
        Assert.True(balances[104] < 400000);
    }

    [Fact]
    public void Projection_FirstPositiveWeek()
    {
        Project(0, false, null, out int weeks, out _, out _, out _);
        Assert.Equal(0, weeks);

        Cashflow.ExtraPaymentsCashflow(100000, 50000, 0, 0, 0, 10, 5, 0, 0, 0, false, 0, false, null, out weeks, out _, out _, out _);
        Assert.Equal(-1, weeks);
    }

    [Fact]
    public void ToXml_WritesThePropertyAndItsVariedRates()
    {
        var property = new Property
        {
            Name = "Home",
            SalePrice = 500000,
            VariedInterestRate = new List<NameValue> { new NameValue { Name = "3", Value = 6.0 } },
        };

        string xml = property.ToXml();

        Assert.StartsWith("<Property", xml);
        Assert.Contains("<Name>Home</Name>", xml);
        Assert.Contains("<SalePrice>500000</SalePrice>", xml);
        Assert.Contains("<Name xsi:type=\"xsd:string\">3</Name>", xml);
        Assert.Contains("<Value xsi:type=\"xsd:double\">6</Value>", xml);
    }
}
