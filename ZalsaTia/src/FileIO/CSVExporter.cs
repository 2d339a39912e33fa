/*
 * Exports an object's byte and sbyte properties to a new text file as name;=;value lines, writing
 * name, CA and PA first when the object is a Player. writePropertiesToStream walks the top-level
 * values and one level of nested objects by reflection.
 */
using ZalsaTia.GameObjects;
using System;
using System.IO;
using System.Reflection;
using System.Windows;

namespace ZalsaTia.FileIO
{
    public static class CSVExporter
    {

        public static bool ExportPropertiesToCSV(string filename, object obj)
        {
            try
            {
                // CreateNew turns an existing file into an IOException, so nothing is overwritten;
                // that error and any other shows a message box and returns false.
                using (var stream = new FileStream(filename, FileMode.CreateNew, FileAccess.Write))
                {
                    writePropertiesToStream(obj, stream);
                    stream.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR");
                return false;
            }
        }

        public static void writePropertiesToStream(object obj, FileStream fs)
        {
            // The writer is flushed but not closed, so the caller keeps ownership of the stream.
            // Each line starts with a newline, so the output opens with an empty line.
            StreamWriter writer = new StreamWriter(fs);

            Type objType = obj.GetType();
            if (obj is Player)
            {
                Player player = obj as Player;
                writer.Write("\nName;=;" + player.DisplayedName);

                writer.Write("\nCA;=;" + player.CA);
                writer.Write("\nPA;=;" + player.PA);
            }
            writer.Write("\n     " + obj.GetType().Name);
            foreach (PropertyInfo prop in objType.GetProperties())
            {
                // These names are excluded whatever their type; properties that are not byte,
                // sbyte or an expandable class are skipped without output.
                if (prop.Name != "Nation" && prop.Name != "Contract"
                    && prop.Name != "LoanContract"
                    && prop.Name != "IntCaps" && prop.Name != "IntGoals"
                    && prop.Name != "U21Caps" && prop.Name != "U21Goals"
                    && prop.Name != "Morale" && prop.Name != "RelationsTotal"
                    && prop.Name != "Rating")
                {
                    // Only classes whose direct base type is BaseObject, or PlayerRating itself,
                    // are expanded one level. Each writes its property name as a section line,
                    // followed by that object's byte and sbyte values; an absent object, such as
                    // the injury of a fit player, leaves the section empty.
                    if (prop.PropertyType.IsClass && (prop.PropertyType.BaseType == typeof(BaseObject) || prop.PropertyType == typeof(NORVATEC.GameClasses.PlayerRating)))
                    {
                        writer.Write("\n" + prop.Name);
                        object subObj = prop.GetValue(obj, null);
                        if (subObj != null)
                        foreach (PropertyInfo subProp in prop.PropertyType.GetProperties())
                        {
                            if (subProp.PropertyType.Name == "Byte" || subProp.PropertyType.Name == "SByte")
                                writer.Write("\n" + subProp.Name + ";=;" + subProp.GetValue(subObj, null));
                        }
                    }
                    else if (prop.PropertyType.Name == "Byte" || prop.PropertyType.Name == "SByte")
                    {
                        writer.Write("\n" + prop.Name + ";=;" + prop.GetValue(obj, null));
                    }
                }
            }

            writer.Flush();
        }
    }
}
