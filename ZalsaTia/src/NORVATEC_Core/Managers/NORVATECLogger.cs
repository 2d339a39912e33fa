/*
 * Appends a crash report for an exception to error.log in the application's base directory. The
 * report text is first built in a StringBuilder from the assembly version, the active skin path,
 * the OS version and the exception details. The file is then opened in append mode while the
 * thread's cultures are temporarily forced to en-US, and the code writes a banner, a timestamp and
 * the built text. Any exception raised while building or writing the entry is caught and shown in
 * a message box instead of being rethrown. The one-argument overload forwards with an empty title.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Globalization;
using System.Threading;
using System.Reflection;
using ZalsaTia.Settings;
using ZalsaTia.Exceptions;

namespace NORVATEC_Core.Managers
{
    public class NORVATECLogger
    {
        public static string CurrentThemePath
        {
            get
            {
                // A null or empty SkinInUse falls back to the default folder; otherwise the
                // setting is appended after the "Skins\" prefix, so "Blue" yields "Skins\Blue".
                if (NORVATECSettings.Config.SkinInUse == null || NORVATECSettings.Config.SkinInUse == "")
                    return "Skins\\Default_Dark";
                else
                    return "Skins\\" + NORVATECSettings.Config.SkinInUse;
            }
        }

        /// <summary>
        /// The version comes from the assembly that contains this class, not from the entry
        /// assembly, and is formatted as its four dotted parts.
        /// </summary>
        private static string getNORVATECVersion()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            return assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// A failure anywhere in the body is handled by the outer catch, so a missing skin setting
        /// or an unwritable file cannot raise an exception out of logging.
        /// </summary>
        public static void createErrorLog(Exception exp, string title)
        {
            try
            {
                String filePath = AppDomain.CurrentDomain.BaseDirectory + "\\" + "error.log";

                StringBuilder content = new StringBuilder();

                string version = getNORVATECVersion();

                content.AppendLine("NORVATEC Version: " + version);
                content.AppendLine("Skin in use: " + CurrentThemePath);
                content.AppendLine("Windows: " + Environment.OSVersion.VersionString);
                content.AppendLine("Windows Service Pack: " + Environment.OSVersion.ServicePack);

                // An empty title omits the Title block entirely, which is what the one-argument
                // overload relies on.
                if (title != String.Empty)
                {
                    content.AppendLine("Title: " + "\n" + title);
                }

                // For NORVATEC_Exception only the message is logged. Type, source, stack trace and
                // inner exceptions are recorded only for other exception types.
                if (exp is NORVATEC_Exception)
                {
                    content.AppendLine("Message: " + "\n" + ((NORVATEC_Exception)exp).Message);
                }
                else
                {
                    content.AppendLine("Message: " + "\n" + exp.Message);

                    if (exp.InnerException != null)
                    {
                        // Concatenating the inner exception itself writes its ToString, which
                        // already carries its own type, message, stack trace and any deeper inner
                        // exceptions. The lines that follow repeat selected parts as separate
                        // labelled fields.
                        content.AppendLine("InnerException: " + "\n" + exp.InnerException);
                        content.AppendLine("InnerException Type: " + exp.InnerException.GetType());
                        content.AppendLine("InnerException Source: " + "\n" + exp.InnerException.Source);
                        content.AppendLine("InnerException Message: " + "\n" + exp.InnerException.Message);

                        // Only two levels are broken out into labelled fields; deeper levels
                        // appear only inside the ToString text written above.
                        if (exp.InnerException.InnerException != null)
                        {
                            content.AppendLine("InnerException.InnerException: " + "\n" + exp.InnerException.InnerException);
                            content.AppendLine("InnerException.InnerException Type: " + exp.InnerException.InnerException.GetType());
                            content.AppendLine("InnerException.InnerException.Source: " + "\n" + exp.InnerException.InnerException.Source);
                            content.AppendLine("InnerException.InnerException Message: " + "\n" + exp.InnerException.InnerException.Message);
                        }
                    }
                    content.AppendLine("Exception Type: " + exp.GetType());
                    content.AppendLine("Source: " + "\n" + exp.Source);
                    content.AppendLine("StackTrace: " + "\n" + exp.StackTrace);
                    content.AppendLine("TargetSite: " + "\n" + exp.TargetSite);
                    content.AppendLine("HelpLink: " + "\n" + exp.HelpLink);
                    content.AppendLine("Data: " + "\n" + exp.Data);
                }

                // The thread's cultures are saved before switching to en-US and restored even when
                // writing fails. The time and date in the entry header then use one format
                // whatever the user's locale.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;

                try
                {
                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

                    // FileMode.Append creates the file if it is missing and positions the stream
                    // at its end, so each call adds a new entry after the earlier ones.
                    using (FileStream fs = new FileStream(filePath, FileMode.Append))
                    {
                        using (StreamWriter writer = new StreamWriter(fs))
                        {
                            writer.WriteLine("----------------------------------------------------------------");
                            writer.WriteLine("QuaroRia Soft - Football Manager 2011 Real Time Editor - ERROR LOG");
                            writer.WriteLine("----------------------------------------------------------------");
                            writer.WriteLine("");
                            // The time appears first in parentheses and the date follows it, both
                            // in en-US short format because of the culture switch made above.
                            writer.WriteLine("(" + DateTime.Now.ToShortTimeString() + ") " + DateTime.Now.ToShortDateString());
                            writer.WriteLine("");
                            writer.WriteLine(content.ToString());
                            writer.WriteLine("");
                            writer.Close();
                            fs.Close();
                        }
                    }
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                    Thread.CurrentThread.CurrentUICulture = uiCulture;
                }
            }
            catch (Exception error)
            {
                // This catch covers the report building as well as the file write, so the message
                // reports whichever step failed.
                MessageBox.Show("ERROR - Creating Error Log File, Message: " + error.Message);
            }
        }

        /// <summary>
        /// Equivalent to calling the two-argument form with String.Empty, so no Title section is
        /// written.
        /// </summary>
        public static void createErrorLog(Exception exp)
        {
            createErrorLog(exp, "");
        }
    }
}
