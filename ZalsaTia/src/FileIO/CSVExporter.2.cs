/*
 * Writes an object's small numeric properties to a text file as "name;=;value" lines, so the
 * values can be inspected outside the game. ExportPropertiesToCSV opens the file and passes the
 * stream to writePropertiesToStream. That method walks the object's public properties by
 * reflection, writing byte and sbyte values directly and expanding one level into nested attribute
 * objects. Any failure is shown in a message box and reported as false.
 */
using System;
using System.IO;
using System.Reflection;
using NORVATEC.GameClasses;
using ZalsaTia.Converters;
using ZalsaTia.GameObjects;

namespace ZalsaTia.FileIO
{
    /// <summary>
    /// Esta Classe Esta Está Desenhada Para Permitir Exportar Um Objeto Para Um Ficheiro Para Futura Análise Ou Partilha Com A Comunidade.
    /// </summary>
    public static class CSVExporter
    {
        #region Public Methods

        public static bool ExportPropertiesToCSV(string filename, Object obj)
        {
            try
            {
                // CreateNew makes the export fail through the catch below when the file already
                // exists, instead of overwriting it.
                using (FileStream fs = new FileStream(filename,FileMode.CreateNew,FileAccess.Write))
                {
                    writePropertiesToStream(obj, fs);
                    fs.Close();
                }
                return true;
            }
            catch (Exception e) { System.Windows.MessageBox.Show(e.Message, "ERROR"); return false; }
        }

        #endregion

        #region Private Methods

        public static void writePropertiesToStream(Object obj, FileStream fs)
        {
            // The writer is flushed at the end but not closed. Every line starts with \n, so the
            // output begins with an empty line.
            StreamWriter sw = new StreamWriter(fs);

            Type objType = obj.GetType();
            if (obj is Player)
            {

                Player p = obj as Player;
                sw.Write("\nName;=;" + p.DisplayedName);
                sw.Write("\nCA;=;" + p.CA);
                sw.Write("\nPA;=;" + p.PA);
            }
            // The type name, indented by five spaces, marks where the reflected properties start.
            // For a Player it comes after the Name, CA and PA lines.
            sw.Write("\n     " + obj.GetType().Name);
            //All Properties In Class InstanceOf Player
            foreach (var prop in objType.GetProperties())
            {
                // A class-typed property whose base type is exactly BaseObject, or whose type is
                // PlayerRating, becomes a section: its name on its own line, then each of its byte
                // or sbyte properties. For example, a nested byte Speed of 15 gives "Speed;=;15".
                // The name list is checked only for outer properties.
                if (prop.Name != "Nation" && prop.Name != "Contract" && prop.Name != "LoanContract" && prop.Name != "IntCaps" && prop.Name != "IntGoals"
                    && prop.Name != "U21Caps" && prop.Name != "U21Goals" && prop.Name != "Morale" && prop.Name != "RelationsTotal" && prop.Name != "Rating"
                    && prop.PropertyType.IsClass &&
                    (prop.PropertyType.BaseType == typeof(BaseObject) || prop.PropertyType == typeof(PlayerRating)))
                {
                    sw.Write("\n" + prop.Name);
                    Object sub = prop.GetValue(obj, null);
                    foreach (var propercoiso in prop.PropertyType.GetProperties())
                    {
                        if (propercoiso.PropertyType.Name == "Byte" || propercoiso.PropertyType.Name == "SByte")
                            sw.Write("\n" + propercoiso.Name + ";=;" + propercoiso.GetValue(sub, null));
                    }
                }
                else if (prop.Name != "Nation" && prop.Name != "Contract" && prop.Name != "LoanContract" && prop.Name != "IntCaps" && prop.Name != "IntGoals"
                    && prop.Name != "U21Caps" && prop.Name != "U21Goals" && prop.Name != "Morale" && prop.Name != "RelationsTotal" && prop.Name != "Rating" && (prop.PropertyType.Name == "Byte" || prop.PropertyType.Name == "SByte"))
                {
                    // Plain byte or sbyte properties of the object itself are written one per
                    // line.
                    sw.Write("\n" + prop.Name + ";=;" + prop.GetValue(obj, null));
                }
            }

            sw.Flush();
        }

        #endregion
    }
}
