/*
 * Holds the inputs for one property scenario and can serialize itself to an XML string. Varied
 * interest rates are kept as a list of NameValue pairs so that XmlSerializer can write them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace Calculation
{
    [Serializable]
    public class NameValue
    {
        public object Name { get; set; }
        public object Value { get; set; }
    }
    [Serializable]
    public class Property
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public double SalePrice { get; set; }
        public double Deposit { get; set; }
        public double Fees { get; set; }

        //Interest
        public double ConstantInterestRate { get; set; }
        public bool Varied { get; set; }
        public List<NameValue> VariedInterestRate { get; set; }
        public double LoanTerm { get; set; }

        public bool InterestOnly { get; set; }
        public double InterestOnlyYears { get; set; }
        //expenses 
        public double YearlyExpenses { get; set; }
        public double WeeklyExpenses { get; set; }

        //income
        public double WeeklyRent { get; set; }
        public double WeeklyRentYearlyIncrease { get; set; }
        public double ExtraWeeklyRepayments { get; set; }

        //get as xml
        public string ToXml()
        {

            // The XML is built in memory and returned as a string, not written to a file.
            StringWriter str = new StringWriter(new StringBuilder());
            string xmlText = "";
            try
            {
                // Uses the runtime type, so a derived class is serialized with its own members as
                // well.
                XmlSerializer serialiser = new XmlSerializer(GetType());
                serialiser.Serialize(str, this);
                // A StringWriter reports UTF-16, so the serializer writes a utf-16 declaration;
                // removing it and trimming leaves only the root element.
                xmlText = str.ToString().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "").Trim();
            }
            catch(Exception)
            {
                throw;
            }
            return xmlText;
        }
    }
}
