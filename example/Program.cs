/*
 * Builds a sample property and derives a 415000 loan from it. It then runs the Calculation
 * library's single-payment sums and its week-by-week projection on that property and prints the
 * results. The projection's varied rates are first copied into a Hashtable, the form
 * ExtraPaymentsCashflow takes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Calculation;

// Fills a property, runs the library's sums from its fields and prints them, then its XML.
var property = new Property
{
    Id = Guid.NewGuid(),
    Name = "12 Example Street",
    SalePrice = 500000,
    Deposit = 100000,
    Fees = 15000,
    ConstantInterestRate = 5,
    Varied = true,
    VariedInterestRate = new List<NameValue>
    {
        new NameValue { Name = "1", Value = 5.0 },
        new NameValue { Name = "3", Value = 6.0 },
    },
    LoanTerm = 30,
    InterestOnly = true,
    InterestOnlyYears = 2,
    YearlyExpenses = 4000,
    WeeklyExpenses = 20,
    WeeklyRent = 550,
    WeeklyRentYearlyIncrease = 3,
    ExtraWeeklyRepayments = 50,
};

// ExtraPaymentsCashflow takes the varied rates keyed by the year as a string.
var rates = new Hashtable();
// Each entry's Name becomes the key, so "1" maps to 5.0 and "3" to 6.0; a repeated Name overwrites
// the earlier value.
foreach (NameValue entry in property.VariedInterestRate)
    rates[entry.Name.ToString()] = entry.Value;

// 500000 + 15000 − 100000 = 415000: fees are borrowed, the deposit is not.
double loan = property.SalePrice + property.Fees - property.Deposit;
// Uses only the constant 5% rate, ignoring the varied and interest-only settings.
decimal monthly = Mortgage.MonthlyRepayments((decimal)property.ConstantInterestRate, (decimal)property.LoanTerm, (decimal)loan);
double firstWeek = Cashflow.WeeklyCashFlow(property.SalePrice, property.Deposit, property.Fees, property.YearlyExpenses,
    property.WeeklyExpenses, property.LoanTerm, property.ConstantInterestRate, property.WeeklyRent, property.InterestOnly);
// firstPositiveWeek comes back −1 when no projected week has positive cash flow.
List<double> flows = Cashflow.ExtraPaymentsCashflow(property.SalePrice, property.Deposit, property.Fees, property.YearlyExpenses,
    property.WeeklyExpenses, property.LoanTerm, property.ConstantInterestRate, property.WeeklyRent, property.WeeklyRentYearlyIncrease,
    property.ExtraWeeklyRepayments, property.InterestOnly, property.InterestOnlyYears, property.Varied, rates,
    out int firstPositiveWeek, out int paidOff, out double interest, out List<double> balances);

Console.WriteLine($"Monthly repayment (principal and interest): {monthly:F2}");
Console.WriteLine($"First week's cash flow: {firstWeek:F2}");
Console.WriteLine($"Weeks projected: {flows.Count}");
Console.WriteLine($"First week with positive cash flow: {firstPositiveWeek}");
Console.WriteLine($"Week the loan is paid off: {paidOff}");
Console.WriteLine($"Total interest: {interest:F2}");
Console.WriteLine($"Last balance: {balances[balances.Count - 1]:F2}");
Console.WriteLine(property.ToXml());
