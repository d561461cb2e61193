using System;

namespace Calculation
{
    public class Mortgage
    {
        /// <summary>
        /// Years cancels out, so this is rate/100 × amount / 52. Example: 5% on 400000 gives 20000
        /// a year, about 384.62 a week.
        /// </summary>
        public static decimal WeeklyInterest(decimal interestRate, decimal years, decimal Amount) => (interestRate * 0.01m * years * Amount) / (52m * years);
        //Monthly payment
        //r = Interest divided by 100 then divided by 12 (months)
        //n = Loan length times by 12 (months)
        public static decimal MonthlyRepayments(decimal interestRate, decimal mortgageLength, decimal mortgageAmount)
        {
            // Rate is a percentage per year, turned into a monthly fraction.
            decimal r = interestRate / 100 / 12;
            decimal n = mortgageLength * 12;
            if (r == 0) return mortgageAmount / n;
            decimal M = mortgageAmount * ( (r * (decimal)Math.Pow(1 + (double)r, (double)(n)))/((decimal)Math.Pow(1 + (double)r, (double)(n))-1));
            return M;
        }
        public static decimal FortnightlyRepayments(decimal interestRate, decimal mortgageLength, decimal mortgageAmount)
        {
            decimal M = MonthlyRepayments(interestRate, mortgageLength, mortgageAmount);
            // Spreads twelve monthly payments over 26 fortnights rather than amortising
            // fortnightly.
            return M * 12 / 26;
        }
        public static decimal WeeklyRepayments(decimal interestRate, decimal mortgageLength, decimal mortgageAmount)
        {
            decimal M = MonthlyRepayments(interestRate, mortgageLength, mortgageAmount);
            // Twelve monthly payments spread over 52 weeks.
            return M * 12 / 52;
        }
    }
}
