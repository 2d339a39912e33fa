/*
 * Turns a year and a zero-based day offset from 1 January into a month and day, e.g. 2020 and 59
 * give 2 and 29.
 */
using System;

namespace ZalsaTia.Converters
{
    public class DateConverter
    {
        public static void dataCalculation(int ano, int diaMes, out int mes, out int dia)
        {
            // Both outputs stay 0 when the year or the resulting date is outside DateTime's range,
            // because the exception is swallowed.
            mes = dia = 0;
            try
            {
                DateTime data = new DateTime(ano, 1, 1);
                data = data.AddDays(diaMes);
                mes = data.Month;
                dia = data.Day;
            }
            catch (Exception)
            {
            }
        }
    }
}
