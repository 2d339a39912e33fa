/*
 * Converts money amounts between the game's pound values and the user's chosen currency, and
 * builds the matching display symbol. For wages the game value is treated as weekly and scaled to
 * the configured monthly or yearly period. Both directions read the current settings, so a value
 * must be converted back under the same settings to round-trip.
 */
using System;
using NORVATEC_Core.Managers;
using ZalsaTia.Settings;

namespace ZalsaTia.Converters {
    public class CurrencyConverter {

        public static double OnePoundEqlEuro = 1.14999995975;
        public static double OnePoundEqlDollar = 1.649999976044075;
     

        public static string GetCurrentCurrencySymb(bool isWage = false)
        {
            if (isWage) { 
                string wageSymb = "";
                if (NORVATECSettings.Config.Wages == EnumWages.Weekly)
                {
                    wageSymb = LanguageManager.getString("/MainWindow/Settings/General/Wages/PerWeek/@Name", "PerWeek");

                }
                else if (NORVATECSettings.Config.Wages == EnumWages.Monthly)
                {
                    wageSymb = LanguageManager.getString("/MainWindow/Settings/General/Wages/PerMonth/@Name", "PerMonth");
                }
                else if (NORVATECSettings.Config.Wages == EnumWages.Yearly)
                {
                    wageSymb = LanguageManager.getString("/MainWindow/Settings/General/Wages/PerAnnum/@Name", "PerAnnum");
                }
                // If Wages matches none of the three periods, the suffix stays empty and the
                // result ends in a space.
                return NORVATECSettings.Config.Currency.Symbol + " " + wageSymb;
            }
            else return NORVATECSettings.Config.Currency.Symbol;
        }


        public static int ConvertToUsedCurrency(int value, bool isWage = false){
            double val = value;

            if (isWage)
            {
                if (NORVATECSettings.Config.Wages == EnumWages.Monthly)
                {
                    // Weekly to period: 1000 becomes 4300 per month or 52300 per year before the
                    // currency step; a weekly setting leaves it unchanged.
                    val *= 4.3d;
                }
                else if (NORVATECSettings.Config.Wages == EnumWages.Yearly)
                {
                    val *= 52.3d;
                }
            }
           return (int)Math.Round(NORVATEC_Core.Managers.Currency.poundToCurrency(val, NORVATECSettings.Config.Currency));
        }

        public static int ConvertToGameCurrency(int value, bool isWage = false) {
            try
            {
                // The steps run in the reverse order of ConvertToUsedCurrency: currency back to
                // pounds first, then division by the same period factor, so 4300 pounds monthly
                // gives 1000.
                double val = NORVATEC_Core.Managers.Currency.CurrencyToPound(value, NORVATECSettings.Config.Currency);

                if (isWage)
                {
                    if (NORVATECSettings.Config.Wages == EnumWages.Monthly)
                    {
                        val /= 4.3d;
                    }
                    else if (NORVATECSettings.Config.Wages == EnumWages.Yearly)
                    {
                        val /= 52.3d;
                    }
                }
                return (int)Math.Round(val);
            }
            catch (Exception e)
            {
                // On any failure the user sees an error box, the exception is logged, and 0 is
                // returned as the game value.
                System.Windows.MessageBox.Show("An unexpected error occurred NORVATEC will terminate, please send the error.log file that was created in NORVATEC folder to support@editor.example", "ERROR", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                NORVATECLogger.createErrorLog(e);

                return 0;
            }
        }
    }
}
