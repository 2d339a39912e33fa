/*
 * Fills a Player with random ability, reputation and attribute values drawn from weighted bands.
 * ImportFromXML, called by init, loads three GeneratorProbability tables and two dictionaries that
 * map general positions to lists of attribute names from settings.xml under the application base
 * directory; any failure there falls back to loadDefault. makeWonderKid collects the attribute
 * names of every position the player rates above 15 in, then walks each attribute group by
 * reflection and draws each property from the key, additional or normal table. SaveToXML writes
 * the current tables and lists back to the same file, and all of this state is static and shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaTia.GameObjects;
using System.Reflection;
using NORVATEC_Core.Managers;

namespace ZalsaTia.WonderKid_Generator
{
   public static class WonderKidGenerator
    {
       /// <summary>
       /// One shared instance supplies every draw in this class, both the band choice and the value
       /// inside the band.
       /// </summary>
       private static Random RandomNumbers = new Random();
       /// <summary>
       /// Used for every attribute not named in a key list; loadDefault leaves it alone, so without
       /// a settings file it keeps the GeneratorProbability defaults.
       /// </summary>
       public static GeneratorProbability NormalAttributesProbabilities = new GeneratorProbability();
       /// <summary>
       /// ImportFromXML replaces these two table objects with the deserialized ones, while
       /// loadDefault rewrites their ranges in place on whatever objects they hold.
       /// </summary>
       public static GeneratorProbability KeyAttributesProbabilities = new GeneratorProbability();
       public static GeneratorProbability AdditionalKeyAttributesProbabilities = new GeneratorProbability();


       /// <summary>
       /// Each string is compared with the runtime class name of an attribute group, a dot and a
       /// property name, so an entry that differs in spelling or case never matches and that
       /// attribute falls back to the normal table.
       /// </summary>
       public static Dictionary<EnumPlayerGeneralPositions, List<string>> DictionaryKeyAttributes = new Dictionary<EnumPlayerGeneralPositions, List<string>>();
       public static Dictionary<EnumPlayerGeneralPositions, List<string>> DictionaryAditionalKeyAttributes = new Dictionary<EnumPlayerGeneralPositions, List<string>>();

       private static System.Windows.Threading.DispatcherOperationCallback el;

       /// <summary>
       /// Must run before makeWonderKid; until it does, both dictionaries are empty and every
       /// attribute is drawn from the normal table.
       /// </summary>
       public static void init()
       {
            ImportFromXML();
       }

        #region Statistics Stuffs

       private static int total1 = 0;
       private static int total2 = 0;
       private static int total3 = 0;
       private static int total4 = 0;
       private static int total5 = 0;
       private static int total6 = 0;
       
       private static int valPerc = 0;

       public static void reset()
       {
           total1 = 0;
           total2 = 0;
           total3 = 0;
           total4 = 0;
           total5 = 0;
           total6 = 0;
          
           valPerc = 0;
       }

       public static void printResults(GeneratorProbability prob, int val)
       {
           reset();
       }

        #endregion

       /// <summary>
       /// Makes two draws: one from 0 to 99 chooses the band through the cumulative levels, and a
       /// second, uniform inside that band, gives the value. With the default levels 2, 5, 33, 73,
       /// 95 and 100, a first draw of 40 fails the tests against 2, 5 and 33, passes the one
       /// against 73 and returns 12, 13 or 14. The bands yield 1 to 5, 6 to 8, 9 to 11, 12 to 14,
       /// 15 to 18 and 19 to 20.
       /// </summary>
       public static byte generateValue(GeneratorProbability prob)
       {
           // Next's upper bound is exclusive, so val is 0 to 99 and each band gets as many of the
           // 100 draws as its weight: 0 and 1 are below a level of 2.
           int val = RandomNumbers.Next(0, 100);
            
           // The int draw is promoted to double for the comparison, so a level is reached only
           // when the running weight total strictly exceeds the draw.
           if (val < prob.getLevel_1)
           {
               return (byte) RandomNumbers.Next(1, 6);
           }          
           if (val < prob.getLevel_2)
           {
               return (byte) RandomNumbers.Next(6, 9);
           }          
           if (val < prob.getLevel_3)
           {
               return (byte) RandomNumbers.Next(9, 12);

           }           
           if (val < prob.getLevel_4)
           {
               return (byte)RandomNumbers.Next(12, 15);
           }
           if (val < prob.getLevel_5)
           {
               return (byte)RandomNumbers.Next(15, 19);
           }
           
           // Reached only when the draw is at least the sum of all six weights: with weights
           // summing to 90, draws 90 to 99 skip this test and yield 0.
           if (val < prob.getLevel_6)
           {
               return (byte)RandomNumbers.Next(19, 21);
           }
           return 0;    
       }

       /// <summary>
       /// Everything runs inside one try block, so a failure at any step, such as a null attribute
       /// group or a setter that does not take sbyte, stops the rest; the player keeps the values
       /// already set and the error is reported and logged.
       /// </summary>
       public static void makeWonderKid(Player p)
       {
           try
           {
               // Current ability falls in 145 to 174 and potential in current to 199, so potential
               // is never below current; since current stays under 200, the second call always has
               // valid bounds.
               byte CurrentAbility = (byte)RandomNumbers.Next(145, 175);
               byte PotentialAbility = (byte)RandomNumbers.Next(CurrentAbility, 200);

               // The maximum falls in 6800 to 7999, which is always above 2000 and 1000, so both
               // lower draws have valid bounds and always come out below the maximum.
               short maxReputation = (short)RandomNumbers.Next(6800, 8000);
               short minReputation = (short)RandomNumbers.Next(2000, maxReputation);
               short worldRep = (short)RandomNumbers.Next(1000, maxReputation);

               p.CA = CurrentAbility;
               p.PA = PotentialAbility;

               p.HomeReputation = minReputation;
               // The current reputation takes the maximum, while home and world reputation take
               // the two lower draws.
               p.CurrentReputation = maxReputation;
               p.WorldReputation = worldRep;

               // Moves Born later by the years of age above 20; for Age 23, Born moves three years
               // forward, and players aged 20 or under are left as they are.
               if (p.Age > 20)
                   p.Born = p.Born.AddYears(p.Age-20);

               // Names from every matching position are appended, so one name can appear more than
               // once; this has no effect, since the lists are only searched with Contains.
               List<String> attributesKeys = new List<string>();
               List<String> additionalKeyAttributes = new List<string>();
               List<String> val;

               EnumPlayerGeneralPositions key;

               #region KeyAbilities
               // Position tests here use strictly more than 15, while the goalkeeper group below
               // is filled at 15 or more, so a goalkeeper rating of exactly 15 fills that group
               // entirely from the normal table.
               if (p.Positions.Goalkeeper > 15)
               {
                   key = EnumPlayerGeneralPositions.GK;
                   if (DictionaryKeyAttributes.TryGetValue(key, out val))
                   {
                       attributesKeys.AddRange(val);
                   }
                   if (DictionaryAditionalKeyAttributes.TryGetValue(key, out val))
                   {
                       additionalKeyAttributes.AddRange(val);
                   }
               }              

               // Full-back needs a defender rating and a left or right rating above 15; no centre
               // rating is required.
               if (p.Positions.Defender > 15)
               {
                   if (p.Positions.Left > 15 || p.Positions.Right > 15)
                   {
                       key = EnumPlayerGeneralPositions.FB;
                       if (DictionaryKeyAttributes.TryGetValue(key, out val))
                       {
                           attributesKeys.AddRange(val);
                       }
                       if (DictionaryAditionalKeyAttributes.TryGetValue(key, out val))
                       {
                           additionalKeyAttributes.AddRange(val);
                       }
                   }
               }
               // Every player who meets this test also meets the full-back test above, so
               // wing-backs receive both the FB and the WB lists.
               if (p.Positions.Defender > 15 && p.Positions.WingBack > 15)
               {
                   if (p.Positions.Right > 15 || p.Positions.Left > 15)
                   {
                       key = EnumPlayerGeneralPositions.WB;
                       if (DictionaryKeyAttributes.TryGetValue(key, out val))
                       {
                           attributesKeys.AddRange(val);
                       }
                       if (DictionaryAditionalKeyAttributes.TryGetValue(key, out val))
                       {
                           additionalKeyAttributes.AddRange(val);
                       }
                   }
               }
               // Centre-back needs both defender and centre ratings above 15, so a centre-back who
               // also rates on a side gets the CB and FB lists together.
               if (p.Positions.Defender > 15 && p.Positions.Centre > 15)
               {
                   key = EnumPlayerGeneralPositions.CB;
                   if (DictionaryKeyAttributes.TryGetValue(key, out val))
                   {
                       attributesKeys.AddRange(val);
                   }
                   if (DictionaryAditionalKeyAttributes.TryGetValue(key, out val))
                   {
                       additionalKeyAttributes.AddRange(val);
                   }

               }

               if (p.Positions.DefensiveMidfielder > 15)
               {
                   key = EnumPlayerGeneralPositions.DM;
                   if (DictionaryKeyAttributes.TryGetValue(key, out val))
                   {
                       attributesKeys.AddRange(val);
                   }
                   if (DictionaryAditionalKeyAttributes.TryGetValue(key, out val))
                   {
                       additionalKeyAttributes.AddRange(val);
                   }
               }


               if (p.Positions.Midfielder > 15)
               {
                   key = EnumPlayerGeneralPositions.M;
                   if (DictionaryKeyAttributes.TryGetValue(key, out val))
                   {
                       attributesKeys.AddRange(val);
                   }
                   if (DictionaryAditionalKeyAttributes.TryGetValue(key, out val))
                   {
                       additionalKeyAttributes.AddRange(val);
                   }
               }


               // Attacking midfielder needs a centre rating as well, while the winger test below
               // needs a side, so one player can qualify for both.
               if (p.Positions.AttackingMidfielder > 15 && p.Positions.Centre > 15)
               {
                   key = EnumPlayerGeneralPositions.AM;
                   if (DictionaryKeyAttributes.TryGetValue(key, out val))
                   {
                       attributesKeys.AddRange(val);
                   }
                   if (DictionaryAditionalKeyAttributes.TryGetValue(key, out val))
                   {
                       additionalKeyAttributes.AddRange(val);
                   }
               }

               if (p.Positions.AttackingMidfielder > 15)
               {
                   if (p.Positions.Left > 15 || p.Positions.Right > 15)
                   {
                       key = EnumPlayerGeneralPositions.WG;
                       if (DictionaryKeyAttributes.TryGetValue(key, out val))
                       {
                           attributesKeys.AddRange(val);
                       }
                       if (DictionaryAditionalKeyAttributes.TryGetValue(key, out val))
                       {
                           additionalKeyAttributes.AddRange(val);
                       }
                   }
               }


               // One attacker rating adds the lists of both FS and TS; no other rating selects
               // them.
               if (p.Positions.Attacker > 15)
               {
                   key = EnumPlayerGeneralPositions.FS;
                   if (DictionaryKeyAttributes.TryGetValue(key, out val))
                   {
                       attributesKeys.AddRange(val);
                   }
                   if (DictionaryAditionalKeyAttributes.TryGetValue(key, out val))
                   {
                       additionalKeyAttributes.AddRange(val);
                   }
                   key = EnumPlayerGeneralPositions.TS;
                   if (DictionaryKeyAttributes.TryGetValue(key, out val))
                   {
                       attributesKeys.AddRange(val);
                   }
                   if (DictionaryAditionalKeyAttributes.TryGetValue(key, out val))
                   {
                       additionalKeyAttributes.AddRange(val);
                   }
               }
               #endregion

               // Reused for each attribute group; the runtime class name goes into the lookup
               // string, so a subclass of a group would need entries under its own name.
               Type type;

               #region Goalkeeper
               // The goalkeeper group is only written for ratings of 15 or more; otherwise its
               // values are left as they were.
               if (p.Positions.Goalkeeper >= 15)
               {
                   type = p.GoalKeeperAttributes.GetType();
                   // Every property the group declares receives a boxed sbyte; the read-only ID it
                   // inherits is left out, since SetValue on it would throw into the catch below.
                   foreach (PropertyInfo prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                   {
                       // The key list is checked first, so a name present in both lists is drawn
                       // from the key table.
                       if (attributesKeys.Contains(type.Name + "." + prop.Name))
                       {
                           // The byte result, at most 20, fits in sbyte without changing value;
                           // SetValue with a mismatched property type throws, which ends
                           // generation through the catch below.
                           prop.SetValue(p.GoalKeeperAttributes, (sbyte)generateValue(KeyAttributesProbabilities), null);
                       }
                       else if (additionalKeyAttributes.Contains(type.Name + "." + prop.Name))
                       {
                           prop.SetValue(p.GoalKeeperAttributes, (sbyte)generateValue(AdditionalKeyAttributesProbabilities), null);
                       }
                       else
                       {
                           prop.SetValue(p.GoalKeeperAttributes, (sbyte)generateValue(NormalAttributesProbabilities), null);
                       }
                   }
               }
               #endregion

               #region Technical
               // Technical, mental, physical, hidden and personality groups are filled for every
               // player, whatever the positions, using the same DeclaredOnly scan and the same
               // key, additional, normal order as the goalkeeper group.
               type = p.TechnicalAttributes.GetType();
               foreach (PropertyInfo prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
               {
                   if (attributesKeys.Contains(type.Name + "." + prop.Name))
                   {
                       prop.SetValue(p.TechnicalAttributes, (sbyte)generateValue(KeyAttributesProbabilities), null);
                   }
                   else if (additionalKeyAttributes.Contains(type.Name + "." + prop.Name))
                   {
                       prop.SetValue(p.TechnicalAttributes, (sbyte)generateValue(AdditionalKeyAttributesProbabilities), null);
                   }
                   else
                   {
                       prop.SetValue(p.TechnicalAttributes, (sbyte)generateValue(NormalAttributesProbabilities), null);
                   }
               }
               #endregion

               #region Mental
               // Unlisted mental attributes are drawn from the normal table, like those of every
               // other group.
               type = p.MentalAttributes.GetType();
               foreach (PropertyInfo prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
               {
                   if (attributesKeys.Contains(type.Name + "." + prop.Name))
                   {
                       prop.SetValue(p.MentalAttributes, (sbyte)generateValue(KeyAttributesProbabilities), null);
                   }
                   else if (additionalKeyAttributes.Contains(type.Name + "." + prop.Name))
                   {
                       prop.SetValue(p.MentalAttributes, (sbyte)generateValue(AdditionalKeyAttributesProbabilities), null);
                   }
                   else
                   {
                       prop.SetValue(p.MentalAttributes, (sbyte)generateValue(NormalAttributesProbabilities), null);
                   }
               }
               #endregion

               #region Physical
               // Each property gets its own independent draw, so two properties in one group never
               // share a value.
               type = p.PhysicalAttributes.GetType();
               foreach (PropertyInfo prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
               {
                   if (attributesKeys.Contains(type.Name + "." + prop.Name))
                   {
                       prop.SetValue(p.PhysicalAttributes, (sbyte)generateValue(KeyAttributesProbabilities), null);
                   }
                   else if (additionalKeyAttributes.Contains(type.Name + "." + prop.Name))
                   {
                       prop.SetValue(p.PhysicalAttributes, (sbyte)generateValue(AdditionalKeyAttributesProbabilities), null);
                   }
                   else
                   {
                       prop.SetValue(p.PhysicalAttributes, (sbyte)generateValue(NormalAttributesProbabilities), null);
                   }
               }
               #endregion

               #region Hidden
               // Hidden attributes use the same 1 to 20 bands as the visible groups unless the
               // settings name them in a key list.
               type = p.HiddenAttributes.GetType();
               foreach (PropertyInfo prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
               {
                   if (attributesKeys.Contains(type.Name + "." + prop.Name))
                   {
                       prop.SetValue(p.HiddenAttributes, (sbyte)generateValue(KeyAttributesProbabilities), null);
                   }
                   else if (additionalKeyAttributes.Contains(type.Name + "." + prop.Name))
                   {
                       prop.SetValue(p.HiddenAttributes, (sbyte)generateValue(AdditionalKeyAttributesProbabilities), null);
                   }
                   else
                   {
                       prop.SetValue(p.HiddenAttributes, (sbyte)generateValue(NormalAttributesProbabilities), null);
                   }
               }
               #endregion

               #region Personality
               // The last group filled; an exception before this point leaves this group and every
               // later step untouched.
               type = p.PersonalityAttributes.GetType();
               foreach (PropertyInfo prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
               {
                   if (attributesKeys.Contains(type.Name + "." + prop.Name))
                   {
                       prop.SetValue(p.PersonalityAttributes, (sbyte)generateValue(KeyAttributesProbabilities), null);
                   }
                   else if (additionalKeyAttributes.Contains(type.Name + "." + prop.Name))
                   {
                       prop.SetValue(p.PersonalityAttributes, (sbyte)generateValue(AdditionalKeyAttributesProbabilities), null);
                   }
                   else
                   {
                       prop.SetValue(p.PersonalityAttributes, (sbyte)generateValue(NormalAttributesProbabilities), null);
                   }
               }
               #endregion
           }
           catch (Exception e)
           {
               // BeginInvoke queues the message box on the application's dispatcher and returns at
               // once, so it can be called from a worker thread and the log call below runs
               // without waiting for the box.
               System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, (System.Windows.Threading.DispatcherOperationCallback)delegate
               {
                   System.Windows.MessageBox.Show("An unexpected error occurred, please send the error.log file that was created in NORVATEC folder to support@editor.example", "ERROR - Data Update Thread", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                   return null;
               }, null);
               // Logging happens after the box is queued but does not depend on the user closing
               // it.
               NORVATECLogger.createErrorLog(e);
           }
       }

       /// <summary>
       /// Copies each position list that exists in the dictionaries into the matching property of
       /// the settings object; positions with no entry leave that property at its
       /// WonderKidXMLFormat default. CB is stored as DC_ and M as MC_, and ImportFromXML reads
       /// them back under the same pairings.
       /// </summary>
       public static void SaveToXML()
       {
           try
           {
               System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(WonderKidXMLFormat));
               WonderKidXMLFormat settings = new WonderKidXMLFormat();
               List<String> val;

               if (DictionaryKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.GK, out val))
               {
                   settings.GK_KeyAttributes = val;
               }
               if (DictionaryKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.SW, out val))
               {
                   settings.SW_KeyAttributes = val;
               }
               if (DictionaryKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.CB, out val))
               {
                   settings.DC_KeyAttributes = val;
               }
               if (DictionaryKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.FB, out val))
               {
                   settings.FB_KeyAttributes = val;
               }
               if (DictionaryKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.WB, out val))
               {
                   settings.WB_KeyAttributes = val;
               }
               if (DictionaryKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.DM, out val))
               {
                   settings.DM_KeyAttributes = val;
               }
               if (DictionaryKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.M, out val))
               {
                   settings.MC_KeyAttributes = val;
               }
               if (DictionaryKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.AM, out val))
               {
                   settings.AM_KeyAttributes = val;
               }
               if (DictionaryKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.WG, out val))
               {
                   settings.WG_KeyAttributes = val;
               }
               if (DictionaryKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.FS, out val))
               {
                   settings.FS_KeyAttributes = val;
               }
               if (DictionaryKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.TS, out val))
               {
                   settings.TS_KeyAttributes = val;
               }
               if (DictionaryKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.WM, out val))
               {
                   settings.WM_KeyAttributes = val;
               }

               if (DictionaryAditionalKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.GK, out val))
               {
                   settings.GK_AdditionalAttributes = val;
               }
               if (DictionaryAditionalKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.SW, out val))
               {
                   settings.SW_AdditionalAttributes = val;
               }
               if (DictionaryAditionalKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.CB, out val))
               {
                   settings.DC_AdditionalAttributes = val;
               }
               if (DictionaryAditionalKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.FB, out val))
               {
                   settings.FB_AdditionalAttributes = val;
               }
               if (DictionaryAditionalKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.WB, out val))
               {
                   settings.WB_AdditionalAttributes = val;
               }
               if (DictionaryAditionalKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.DM, out val))
               {
                   settings.DM_AdditionalAttributes = val;
               }
               if (DictionaryAditionalKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.M, out val))
               {
                   settings.MC_AdditionalAttributes = val;
               }
               if (DictionaryAditionalKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.AM, out val))
               {
                   settings.AM_AdditionalAttributes = val;
               }
               if (DictionaryAditionalKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.WG, out val))
               {
                   settings.WG_AdditionalAttributes = val;
               }
               if (DictionaryAditionalKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.FS, out val))
               {
                   settings.FS_AdditionalAttributes = val;
               }
               if (DictionaryAditionalKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.TS, out val))
               {
                   settings.TS_AdditionalAttributes = val;
               }
               if (DictionaryAditionalKeyAttributes.TryGetValue(EnumPlayerGeneralPositions.WM, out val))
               {
                   settings.WM_AdditionalAttributes = val;
               }


               // The three tables are written as they are now, including any ranges that
               // loadDefault set.
               settings.AdditionalKeyAttributesProbabilities = AdditionalKeyAttributesProbabilities;
               settings.KeyAttributesProbabilities = KeyAttributesProbabilities;
               settings.NormalAttributesProbabilities = NormalAttributesProbabilities;
               if (settings != null)
               {
                   // The folder is built from the base directory plus a backslash-separated name
                   // and created when missing, since StreamWriter cannot create the folder itself.
                   if (!System.IO.Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\WonderKidGenerator"))
                   {
                       System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\WonderKidGenerator");
                   }
                   // This StreamWriter constructor overwrites settings.xml rather than appending
                   // to it.
                   System.IO.TextWriter textWriter = new System.IO.StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "\\WonderKidGenerator\\settings.xml");
                   serializer.Serialize(textWriter, settings);
                   textWriter.Close();
               }
           }
           catch (Exception e)
           {
               // Any failure while building, creating or writing is shown as its message, and
               // nothing is rethrown to the caller.
               System.Windows.MessageBox.Show(e.Message);
           }
       }

       /// <summary>
       /// Reads settings.xml and replaces the tables and both dictionaries with its content; any
       /// exception, such as a missing file or XML that does not parse, goes to loadDefault.
       /// </summary>
       public static void ImportFromXML()
       {
           try
           {
               System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(WonderKidXMLFormat));
               WonderKidXMLFormat settings;
               // The using block disposes the reader even if deserializing throws, before control
               // reaches the catch.
               using (System.IO.TextReader textReader = new System.IO.StreamReader(AppDomain.CurrentDomain.BaseDirectory + "\\WonderKidGenerator\\settings.xml"))
               {
                   settings = (WonderKidXMLFormat)serializer.Deserialize(textReader);
                   textReader.Close();
               }

               // The static tables now point at the deserialized objects, so later loadDefault or
               // SaveToXML calls work on these.
               AdditionalKeyAttributesProbabilities = settings.AdditionalKeyAttributesProbabilities;
               KeyAttributesProbabilities = settings.KeyAttributesProbabilities;
               NormalAttributesProbabilities = settings.NormalAttributesProbabilities;

               // Dictionary.Add throws on an existing key, so without clearing first, a second
               // import would fail here and drop into loadDefault.
               DictionaryKeyAttributes.Clear();
               DictionaryAditionalKeyAttributes.Clear();

               // Twelve positions are loaded, with CB taking the DC_ lists and M the MC_ lists to
               // match the names SaveToXML writes.
               DictionaryKeyAttributes.Add(EnumPlayerGeneralPositions.GK, settings.GK_KeyAttributes);
               DictionaryKeyAttributes.Add(EnumPlayerGeneralPositions.SW, settings.SW_KeyAttributes);
               DictionaryKeyAttributes.Add(EnumPlayerGeneralPositions.CB, settings.DC_KeyAttributes);
               DictionaryKeyAttributes.Add(EnumPlayerGeneralPositions.FB, settings.FB_KeyAttributes);
               DictionaryKeyAttributes.Add(EnumPlayerGeneralPositions.WB, settings.WB_KeyAttributes);
               DictionaryKeyAttributes.Add(EnumPlayerGeneralPositions.DM, settings.DM_KeyAttributes);
               DictionaryKeyAttributes.Add(EnumPlayerGeneralPositions.M, settings.MC_KeyAttributes);
               DictionaryKeyAttributes.Add(EnumPlayerGeneralPositions.WM, settings.WM_KeyAttributes);
               DictionaryKeyAttributes.Add(EnumPlayerGeneralPositions.WG, settings.WG_KeyAttributes);
               DictionaryKeyAttributes.Add(EnumPlayerGeneralPositions.AM, settings.AM_KeyAttributes);
               DictionaryKeyAttributes.Add(EnumPlayerGeneralPositions.FS, settings.FS_KeyAttributes);
               DictionaryKeyAttributes.Add(EnumPlayerGeneralPositions.TS, settings.TS_KeyAttributes);

               DictionaryAditionalKeyAttributes.Add(EnumPlayerGeneralPositions.GK, settings.GK_AdditionalAttributes);
               DictionaryAditionalKeyAttributes.Add(EnumPlayerGeneralPositions.SW, settings.SW_AdditionalAttributes);
               DictionaryAditionalKeyAttributes.Add(EnumPlayerGeneralPositions.CB, settings.DC_AdditionalAttributes);
               DictionaryAditionalKeyAttributes.Add(EnumPlayerGeneralPositions.FB, settings.FB_AdditionalAttributes);
               DictionaryAditionalKeyAttributes.Add(EnumPlayerGeneralPositions.WB, settings.WB_AdditionalAttributes);
               DictionaryAditionalKeyAttributes.Add(EnumPlayerGeneralPositions.DM, settings.DM_AdditionalAttributes);
               DictionaryAditionalKeyAttributes.Add(EnumPlayerGeneralPositions.M, settings.MC_AdditionalAttributes);
               DictionaryAditionalKeyAttributes.Add(EnumPlayerGeneralPositions.WM, settings.WM_AdditionalAttributes);
               DictionaryAditionalKeyAttributes.Add(EnumPlayerGeneralPositions.AM, settings.AM_AdditionalAttributes);
               DictionaryAditionalKeyAttributes.Add(EnumPlayerGeneralPositions.WG, settings.WG_AdditionalAttributes);
               DictionaryAditionalKeyAttributes.Add(EnumPlayerGeneralPositions.FS, settings.FS_AdditionalAttributes);
               DictionaryAditionalKeyAttributes.Add(EnumPlayerGeneralPositions.TS, settings.TS_AdditionalAttributes);

           }
           catch (Exception)
           {
               // When reading fails before the dictionaries are cleared, they keep their earlier
               // contents, which are empty on the first call.
               loadDefault();
           }
       }

       /// <summary>
       /// Resets the key and additional tables in place and leaves the normal table untouched. Key
       /// weights 2, 3, 10, 31, 44 and 11 give levels 2, 5, 15, 46, 90 and 101; since the draw
       /// never reaches 100, the top band gets draws 90 to 99, ten of the hundred. Additional
       /// weights 2, 3, 20, 40, 30 and 5 give levels 2, 5, 25, 65, 95 and 100.
       /// </summary>
       private static void loadDefault()
       {
           try
           {
               // These setters change whichever objects the fields hold, so tables deserialized by
               // an earlier partial import are overwritten here too.
               KeyAttributesProbabilities.Range1 = 2;
               KeyAttributesProbabilities.Range2 = 3;
               KeyAttributesProbabilities.Range3 = 10;
               KeyAttributesProbabilities.Range4 = 31;
               KeyAttributesProbabilities.Range5 = 44;
               KeyAttributesProbabilities.Range6 = 11;

               AdditionalKeyAttributesProbabilities.Range1 = 2;
               AdditionalKeyAttributesProbabilities.Range2 = 3;
               AdditionalKeyAttributesProbabilities.Range3 = 20;
               AdditionalKeyAttributesProbabilities.Range4 = 40;
               AdditionalKeyAttributesProbabilities.Range5 = 30;
               AdditionalKeyAttributesProbabilities.Range6 = 5;
           }
           catch (Exception)
           {}
       }
    }
}
