/*
 * A display currency: name, symbol and rate, where Value is how many units of it one pound buys
 * (Pound 1.00). Game amounts are in pounds; the two helpers convert to and from the currency.
 */
using System;

namespace NORVATEC_Core.Managers
{
    [Serializable]
    public class Currency
    {
        public string Name { get; set; }

        /// <summary>Units of this currency per pound.</summary>
        public double Value { get; set; }

        public string Symbol { get; set; }

        /// <summary>Pounds to this currency: val * c.Value.</summary>
        public static double poundToCurrency(double val, Currency c)
        {
            return val * RateOf(c);
        }

        /// <summary>This currency to pounds: value / c.Value.</summary>
        public static double CurrencyToPound(double value, Currency c)
        {
            return value / RateOf(c);
        }

        // A missing currency or a rate that is not a positive finite number would give wrong
        // amounts (or Infinity) that end up written to the game, so it throws instead.
        private static double RateOf(Currency c)
        {
            if (c == null)
                throw new ArgumentNullException("c", "No currency is selected.");
            if (double.IsNaN(c.Value) || double.IsInfinity(c.Value) || c.Value <= 0)
                throw new ArgumentOutOfRangeException("c", c.Value, "Currency '" + c.Name + "' has an invalid rate.");
            return c.Value;
        }
    }
}
