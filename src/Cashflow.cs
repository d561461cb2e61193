/*
 * Projects a property loan week by week. ExtraPaymentsCashflow runs for up to LoanTerm times 52
 * weeks and calls WeeklyCashFlow each week, passing the running balance as the price with zero
 * deposit and fees. Along the way it applies yearly rent growth, per-year rate changes, the end of
 * interest-only and extra repayments.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Calculation
{
    public class Cashflow
    {
        public static double WeeklyCashFlow(double SalePrice, double Deposit, double Fees, double YearlyExpenses, double WeeklyExpenses, double LoanTerm, double LoanRate, double ExpectedIncome, bool InterestOnly)
        {
            // The borrowed sum: for example, a 400000 price plus 10000 fees minus an 80000 deposit
            // gives 330000.
            double LoanAmount = SalePrice + Fees - Deposit;
            double Repayment = (InterestOnly ? (double)Mortgage.WeeklyInterest((decimal)LoanRate, (decimal)LoanTerm, (decimal)LoanAmount) : (double)Mortgage.WeeklyRepayments((decimal)LoanRate, (decimal)LoanTerm, (decimal)LoanAmount));
            // Annual costs are spread evenly over the weeks, so 5200 a year plus 50 a week comes
            // to 150 a week.
            double OtherExpenses = YearlyExpenses / 52 + WeeklyExpenses;
            return ExpectedIncome - Repayment - OtherExpenses;
        }
        public static List<double> ExtraPaymentsCashflow(double SalePrice, double Deposit, double Fees, double YearlyExpenses, double WeeklyExpenses, double LoanTerm, double LoanRate, double ExpectedIncome, double YearlyIncrease, double ExtraRepayments, bool InterestOnly, double InterestOnlyYears, bool varied,Hashtable variedValues, out int weeks, out int paidOff,out double interest, out List<double> MortgageBalance)
        {
            List<double> Cashflow = new List<double>();
            MortgageBalance = new List<double>();
            double LoanAmount = SalePrice - Deposit + Fees;
            decimal years = (decimal)LoanTerm;
            weeks = -1;
            paidOff = 0;
            interest = 0;
            for (int i = 0; i < LoanTerm * 52; i++)
            {
                //go through years 
                if (Math.IEEERemainder(i,52) == 0 && i != 0)
                {
                    // Rent rises once per completed year, so 500 at a 3 percent increase becomes
                    // 515 from week 52.
                    ExpectedIncome = ExpectedIncome + ExpectedIncome * (YearlyIncrease / 100);
                }
                //By year 
                int year = (i/52) + 1;
                if (varied && variedValues.Contains(year.ToString()))
                {
                    // A rate keyed by the year number as text, such as "2", applies from week 52
                    // and stays in force until a later year's entry replaces it.
                    LoanRate = Convert.ToDouble(variedValues[year.ToString()]);
                }
                // Interest-only ends at the year boundary once the completed years reach
                // InterestOnlyYears.
                if (InterestOnly && Math.IEEERemainder(i, 52) == 0 && i != 0 && (i / 52) >= InterestOnlyYears)
                {
                    InterestOnly = false;
                }
                //add the cash flow
                double weeklyFlow = WeeklyCashFlow(LoanAmount, 0, 0, YearlyExpenses, WeeklyExpenses, (double)years, LoanRate, ExpectedIncome, InterestOnly);
                Cashflow.Add(weeklyFlow);
                // The term cancels out here, so this is the rate percent of the current balance
                // divided by 52.
                double weeklyInterest = (double)Mortgage.WeeklyInterest((decimal)LoanRate, years, (decimal)LoanAmount);
                interest = interest + weeklyInterest;
                
                //calculate the loan
                double Repayment = (InterestOnly ? (double)Mortgage.WeeklyInterest((decimal)LoanRate, years, (decimal)LoanAmount) : (double)Mortgage.WeeklyRepayments((decimal)LoanRate, years, (decimal)LoanAmount));
                // The next week's repayment is recomputed from this new balance and the shortened
                // term.
                LoanAmount = LoanAmount - Repayment - ExtraRepayments +weeklyInterest;
                
                //one week less of the loan term
                years -= 0.019230769230m;
                
                // On payoff the loop stops after that week's flow is recorded but before its
                // balance is added, so MortgageBalance ends one entry shorter than the flow list.
                if (LoanAmount <= 0)
                {
                    paidOff = i;
                    break;
                }
                // Stores the first week with positive cash flow; -1 while there is none.
                if (weeks == -1 && weeklyFlow > 0)
                {
                    weeks = i;
                }
                MortgageBalance.Add(LoanAmount);
            }
            return Cashflow;
        }
    }
}
