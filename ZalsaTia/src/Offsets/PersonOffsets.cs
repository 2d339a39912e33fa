/*
 * Holds one shared, static set of offsets into person records, and each set method overwrites them
 * in place for one memory layout. Whichever method ran last therefore decides every later read. A
 * method assigns only the fields it lists, so the rest keep their previous value, and all fields
 * start at 0. The methods without MAC in their names assign whole PersonOffset values through an
 * implicit conversion from int. The setMAC_ methods assign the Player and Staff parts separately.
 */
using System;

namespace ZalsaTia.Offsets
{
    /// <summary>
    /// Statically stores the offsets for each version of the game, which stores the offset of all the personal datas.
    /// </summary>
    public sealed class PersonOffsets
    {
        /// <summary>
        /// Static variables to indicate your ID in the game.
        /// </summary>
        public static PersonOffset ID = 0;
        /// <summary>
        /// Static variables to indicate your firstname address.
        /// </summary>
        public static PersonOffset FirstName = 0;
        /// <summary>
        /// Static variables to indicate your lastname address.
        /// </summary>
        public static PersonOffset LastName = 0;
        /// <summary>
        /// Static variables to indicate your nickname address.
        /// </summary>
        public static PersonOffset NickName = 0;
        /// <summary>
        /// Static variables to indicate your fullname address.
        /// </summary>
        public static PersonOffset FullName = 0;
        /// <summary>
        /// Static variables to indicate your sex.
        /// </summary>
        public static PersonOffset Sex = 0;
        /// <summary>
        /// Static variables to indicate if you are a player or an staff.
        /// </summary>
        public static PersonOffset Type = 0;
        /// <summary>
        /// Static variables to indicate your race.
        /// </summary>
        public static PersonOffset Ethnicity = 0;
        /// <summary>
        /// Static variables to indicate your skin color.
        /// </summary>
        public static PersonOffset SkinColour = 0;
        /// <summary>
        /// Static variables to indicate your hair color.
        /// </summary>
        public static PersonOffset HairColour = 0;
        /// <summary>
        /// Static variables to indicates your date of birth.
        /// </summary>
        public static PersonOffset DateOfBirth = 0;
        /// <summary>
        /// Static variables to indicates your birth city.
        /// </summary>
        public static PersonOffset CityOfBirth = 0;
        /// <summary>
        /// Static variables to indicates your nationality.
        /// </summary>
        public static PersonOffset Nationality = 0;
        /// <summary>
        /// Static variables to indicates your internationals caps.
        /// </summary>
        public static PersonOffset InternationalCaps = 0;
        /// <summary>
        /// Static variables to indicates your under 21 internationals caps.
        /// </summary>
        public static PersonOffset U21InternationalCaps = 0;
        /// <summary>
        /// Static variables to indicates your number of internationals goals.
        /// </summary>
        public static PersonOffset InternationalGoals = 0;
        /// <summary>
        /// Static variables to indicates your number of under 21 internationals goals.
        /// </summary>
        public static PersonOffset U21InternationalGoals = 0; 
        /// <summary>
        /// Static variables to indicates the languages spoken.
        /// </summary>
        public static PersonOffset LanguagesSpoken = 0;
        /// <summary>
        /// Static variables to indicates if the person is retiring.
        /// </summary>
        public static PersonOffset IsRetirng = 0;
        /// <summary>
        /// Static variables to indicate the agent address
        /// </summary>
        public static short AgentAddress = 0;

        /// <summary>
        /// Method that sets default values.
        /// </summary>
        public static void setDefaultValues()
        {
            // ID is 0x14, and Sex and Type are 0, in every layout without MAC in its name.
            // LanguagesSpoken and IsRetirng are not assigned here, so they keep whatever an
            // earlier call left.
            ID = 0x14;
            // The four name fields are consecutive 4-byte slots, here 0x2C to 0x38, and every
            // layout keeps them in that order 4 bytes apart.
            FirstName = 0x2C;
            LastName = 0x30;
            NickName = 0x34;
            FullName = 0x38;
            Sex = 0x0;
            Type = 0x0;
            // Ethnicity, hair colour and skin colour are adjacent single bytes, 0x70 to 0x72, with
            // hair before skin.
            Ethnicity = 0x70;
            SkinColour = 0x72;
            HairColour = 0x71;
            DateOfBirth = 0x6C;
            Nationality = 0x44;
            // Caps and goals are four adjacent single bytes, 0xEC to 0xEF, in the same order in
            // every layout.
            InternationalCaps = 0xEC;
            U21InternationalCaps = 0xED;
            InternationalGoals = 0xEE;
            U21InternationalGoals = 0xEF;
            // CityOfBirth sits at 0x134 here, far past the other fields, whereas the later layouts
            // place it right after FullName.
            CityOfBirth = 0x134;
        }

        /// <summary>
        /// Method that sets default values. Used for FM_11_0_0
        /// </summary>
        public static void setFM_11_0_0()
        {
            // Every value matches setFM_11_1_0 below. Compared with setDefaultValues, DateOfBirth
            // moves ahead of the names to 0x38 and the names start at 0x54.
            ID = 0x14;
            FirstName = 0x54;
            LastName = 0x58;
            NickName = 0x5C;
            FullName = 0x60;
            Sex = 0x0;
            Type = 0x0;
            Ethnicity = 0x74;
            HairColour = 0x75;
            // Here hair colour comes before skin colour: 0x75, then 0x76.
            SkinColour = 0x76;
            DateOfBirth = 0x38;
            // CityOfBirth is the slot right after FullName (0x60 + 4), and Nationality follows at
            // 0x68.
            CityOfBirth = 0x64;
            Nationality = 0x68;
            // Caps and goals move to 0x100 to 0x103.
            InternationalCaps = 0x100;
            U21InternationalCaps = 0x101;
            InternationalGoals = 0x102;
            U21InternationalGoals = 0x103;
        }

        /// <summary>
        /// Method that sets default values. Used for FM_11_1_0
        /// </summary>
        public static void setFM_11_1_0()
        {
            // Same table as setFM_11_0_0, value for value, and it also leaves LanguagesSpoken and
            // IsRetirng untouched.
            ID = 0x14;
            FirstName = 0x54;
            LastName = 0x58;
            NickName = 0x5C;
            FullName = 0x60;
            Sex = 0x0;
            Type = 0x0;
            Ethnicity = 0x74;
            HairColour = 0x75;
            SkinColour = 0x76;
            DateOfBirth = 0x38;
            CityOfBirth = 0x64;
            Nationality = 0x68;
            InternationalCaps = 0x100;
            U21InternationalCaps = 0x101;
            InternationalGoals = 0x102;
            U21InternationalGoals = 0x103;
        }

        /// <summary>
        /// Method that sets default values. Used for FM_12_0_1
        /// </summary>
        public static void setFM_12_0_1()
        {
            // This is the first layout without MAC in its name that assigns LanguagesSpoken and
            // IsRetirng.
            Sex = 0x0;
            Type = 0x0;
            ID = 0x14;
            // DateOfBirth moves 4 bytes up from setFM_11_0_0 (0x38 to 0x3C), while the names,
            // city, nationality and colours each move 8, for example FirstName from 0x54 to 0x5C.
            DateOfBirth = 0x3C;
            FirstName = 0x5C;
            LastName = 0x60;
            NickName = 0x64;
            FullName = 0x68;
            CityOfBirth = 0x6C;
            Nationality = 0x70;
            Ethnicity = 0x7C;
            SkinColour = 0x7E;
            HairColour = 0x7D;
            // Caps and goals move up by 0x44 compared with setFM_11_0_0, from 0x100 to 0x144.
            InternationalCaps = 0x144;
            U21InternationalCaps = 0x145;
            InternationalGoals = 0x146;
            U21InternationalGoals = 0x147;
            LanguagesSpoken = 0xC8;
            IsRetirng = 0x0020;
        }

        /// <summary>
        /// Method that sets default values. Used for FM_12_1_0
        /// </summary>
        public static void setFM_12_1_0()
        {
            // Compared with setFM_12_0_1, DateOfBirth moves from 0x3C to 0x50 while the names stay
            // at 0x5C to 0x68.
            Sex = 0x0;
            Type = 0x0;
            ID = 0x14;
            IsRetirng = 0x0020;
            DateOfBirth = 0x50;
            FirstName = 0x5C;
            LastName = 0x60;
            NickName = 0x64;
            FullName = 0x68;
            CityOfBirth = 0x68;
            // Nationality, the colour bytes, languages and caps each sit 4 bytes lower than in
            // setFM_12_0_1, for example Nationality moves from 0x70 to 0x6C.
            Nationality = 0x6C;
            Ethnicity = 0x78;
            HairColour = 0x79;
            SkinColour = 0x7A;
            LanguagesSpoken = 0xC4;
            InternationalCaps = 0x140;
            U21InternationalCaps = 0x141;
            InternationalGoals = 0x142;
            U21InternationalGoals = 0x143;
        }

        /// <summary>
        /// Player and Staff parts get separate offsets here, so the two kinds of record can differ.
        /// Staff parts for Sex, Type, Ethnicity, the colours and DateOfBirth are not assigned, and
        /// neither is any part of LanguagesSpoken or IsRetirng.
        /// </summary>
        public static void setMAC_FM_11_2_1()
        {
            ID.Player = 0x14;
            // Player offsets here are negative, from FirstName at -0xB4 to FullName at -0xA8,
            // still 4 bytes apart.
            FirstName.Player = -0x00B4;
            LastName.Player = -0x00B0;
            NickName.Player = -0x00AC;
            FullName.Player = -0x00A8;
            Sex.Player = 0x0;
            Type.Player = 0x0;
            // The colour bytes follow the default order, with hair at -0x93 before skin at -0x92.
            Ethnicity.Player = -0x0094;
            SkinColour.Player = -0x0092;
            HairColour.Player = -0x0093;
            DateOfBirth.Player = -0x00CC;
            Nationality.Player = -0x00A0;
            // Caps and goals are the four bytes just below zero, -8 to -5.
            InternationalCaps.Player = -0x0008;
            U21InternationalCaps.Player = -0x0007;
            InternationalGoals.Player = -0x0006;
            U21InternationalGoals.Player = -0x0005;
            CityOfBirth.Player = -0x00A4;

            // Staff ID is 0x8 here, while every other layout uses 0x14.
            ID.Staff = 0x8;
            FirstName.Staff = 0x48;
            LastName.Staff = 0x4C;
            NickName.Staff = 0x50;
            FullName.Staff = 0x54;
            // Staff caps and goals are the four bytes 0xF4 to 0xF7.
            InternationalCaps.Staff = 0xF4;
            U21InternationalCaps.Staff = 0xF5;
            InternationalGoals.Staff = 0xF6;
            U21InternationalGoals.Staff = 0xF7;
            CityOfBirth.Staff = 0x58;
            Nationality.Staff = 0x5C;
        }
        
        /// <summary>
        /// Assigns more fields in both parts than setMAC_FM_11_2_1, including 0 for the Staff
        /// colours, Sex, Type and LanguagesSpoken and for LanguagesSpoken.Player. IsRetirng is
        /// still not assigned.
        /// </summary>
        public static void setMAC_FM_12_0_1()
        {
            // Player fields sit further below zero than in setMAC_FM_11_2_1, for example FirstName
            // moves from -0xB4 to -0xD0, and DateOfBirth still comes first.
            DateOfBirth.Player = -0x00E8;
            FirstName.Player = -0x00D0;
            LastName.Player = -0x00CC;
            NickName.Player = -0x00C8;
            FullName.Player = -0x00C4;
            CityOfBirth.Player = -0x00C0;
            Nationality.Player = -0x00BC;
            Ethnicity.Player = -0x00B0;
            HairColour.Player = -0x00AF;
            SkinColour.Player = -0x00AE;
            // Caps and goals keep the same -8 to -5 as setMAC_FM_11_2_1.
            InternationalCaps.Player = -0x0008;
            U21InternationalCaps.Player = -0x0007;
            InternationalGoals.Player = -0x0006;
            U21InternationalGoals.Player = -0x0005;
            Sex.Player = 0x0;
            Type.Player = 0x0;
            LanguagesSpoken.Player = 0x0;
            ID.Player = 0x14;

            Ethnicity.Staff = 0x0;
            HairColour.Staff = 0x0;
            SkinColour.Staff = 0x0;
            Sex.Staff = 0x0;
            Type.Staff = 0x0;
            LanguagesSpoken.Staff = 0x0;
            // Staff ID moves to 0x14 from 0x8, and the staff names shift 4 bytes up, from 0x48 to
            // 0x4C.
            ID.Staff = 0x14;
            DateOfBirth.Staff = 0x34;
            FirstName.Staff = 0x4C;
            LastName.Staff = 0x50;
            NickName.Staff = 0x54;
            FullName.Staff = 0x58;
            CityOfBirth.Staff = 0x5C;
            Nationality.Staff = 0x60;
            // Staff caps and goals are the four bytes 0x114 to 0x117.
            InternationalCaps.Staff = 0x0114;
            U21InternationalCaps.Staff = 0x0115;
            InternationalGoals.Staff = 0x0116;
            U21InternationalGoals.Staff = 0x0117;
        }
    }
}
