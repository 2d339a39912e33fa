/*
 * Keeps person offsets in PersonOffset pairs, so one field can give players and staff different
 * offsets. Most setters assign a plain short, which the implicit conversion copies into both
 * halves, so both kinds of person read the same offset. setMAC_FM_11_2_1 instead writes each half
 * separately. Readers call get with the object to pick the right half, while converting a field to
 * short always yields the staff half.
 */
using System;
using ZalsaTia.GameObjects;

namespace ZalsaTia.Offsets
{
    public struct PersonOffset
    {
        public short Staff, Player;

        private PersonOffset(short v)
        {
            this.Staff = v;
            this.Player = v;
        }

        public static implicit operator PersonOffset(short val)
        {
            return new PersonOffset(val);
        }

        /// <summary>
        /// Returns only Staff, so code that uses a field as a plain short reads the staff offset
        /// even for a player. For example, after setMAC_FM_11_2_1 FirstName converts to 72, while
        /// get on a Player returns -180.
        /// </summary>
        public static implicit operator short(PersonOffset instance)
        {
            return instance.Staff;
        }

        /// <summary>
        /// Player and PlayerStaff objects take the Player half; any other object, including null,
        /// takes Staff.
        /// </summary>
        public short get(BaseObject obj)
        {
            if (obj is Player || obj is PlayerStaff)
            {
                return Player;
            }

            return Staff;
        }
    }

    public sealed class PersonOffsets
    {
        public static PersonOffset ID = 0;
        public static PersonOffset FirstName = 0;
        public static PersonOffset LastName = 0;
        public static PersonOffset NickName = 0;
        public static PersonOffset FullName = 0;
        public static PersonOffset Sex = 0;
        public static PersonOffset Type = 0;
        public static PersonOffset Ethnicity = 0;
        public static PersonOffset SkinColour = 0;
        public static PersonOffset HairColour = 0;
        public static PersonOffset DateOfBirth = 0;
        public static PersonOffset CityOfBirth = 0;
        public static PersonOffset Nationality = 0;
        public static PersonOffset InternationalCaps = 0;
        public static PersonOffset U21InternationalCaps = 0;
        public static PersonOffset InternationalGoals = 0;
        public static PersonOffset U21InternationalGoals = 0;

        /// <summary>
        /// This is a plain Int16, not a pair, and no setter in this class assigns it, so it keeps
        /// its initial 0 here.
        /// </summary>
        public static Int16 AgentAddress = 0;

        public static void setDefaultValues()
        {
            ID = 20;
            FirstName = 44;
            LastName = 48;
#pragma warning disable 0612
            NickName = 52;
#pragma warning restore 0612
            FullName = 56;
            Sex = 0;
            Type = 0;
            Ethnicity = 112;
            SkinColour = 114;
            HairColour = 113;
            DateOfBirth = 108;
            Nationality = 68;
            InternationalCaps = 236;
            U21InternationalCaps = 237;
            InternationalGoals = 238;
            U21InternationalGoals = 239;
            CityOfBirth = 308;

        } // setDefaultValues

        /// <summary>
        /// Same values as setFM_11_1_0. Compared with the default layout, the name fields move 40
        /// later (FirstName goes from 44 to 84) and DateOfBirth moves from 108 to 56.
        /// </summary>
        public static void setFM_11_0_0()
        {
            ID = 20;

            FirstName = 84;
            LastName = 88;
#pragma warning disable 0612
            NickName = 92;
#pragma warning restore 0612
            FullName = 96;
            Sex = 0;
            Type = 0;
            Ethnicity = 116;
            HairColour = 117;
            SkinColour = 118;
            DateOfBirth = 56;
            CityOfBirth = 100;
            Nationality = 104;
            InternationalCaps = 256;
            U21InternationalCaps = 257;
            InternationalGoals = 258;
            U21InternationalGoals = 259;
        }

        public static void setFM_11_1_0 ()
        {
            ID = 20;

            FirstName = 84;
            LastName = 88;
#pragma warning disable 0612
            NickName = 92;
#pragma warning restore 0612
            FullName = 96;
            Sex = 0;
            Type = 0;
            Ethnicity = 116;
            HairColour = 117;
            SkinColour = 118;
            DateOfBirth = 56;
            CityOfBirth = 100;
            Nationality = 104;
            InternationalCaps = 256;
            U21InternationalCaps = 257;
            InternationalGoals = 258;
            U21InternationalGoals = 259;
        }

        public static void setMAC_FM_11_2_1()
        {
            // Assigning a member of a struct held in a static field changes the stored value in
            // place, so each line here updates one half and keeps the other. The player half uses
            // negative offsets, for example FirstName at -180, while the staff half stays
            // positive.
            ID.Player = 20;
            FirstName.Player = -180;
            LastName.Player = -176;
            NickName.Player = -172;
            FullName.Player = -168;
            Sex.Player = 0;
            Type.Player = 0;
            Ethnicity.Player = -148;
            HairColour.Player = -147;
            SkinColour.Player = -146;
            DateOfBirth.Player = -204;
            CityOfBirth.Player = -164;
            Nationality.Player = -160;
            InternationalCaps.Player = -8;
            U21InternationalCaps.Player = -7;
            InternationalGoals.Player = -6;
            U21InternationalGoals.Player = -5;

            // No staff half is written for Sex, Type, Ethnicity, HairColour, SkinColour or
            // DateOfBirth, so those keep the staff offset the previous setter stored.
            ID.Staff = 8;
            FirstName.Staff = 72;
            LastName.Staff = 76;
            NickName.Staff = 80;
            FullName.Staff = 84;
            CityOfBirth.Staff = 88;
            Nationality.Staff = 92;
            InternationalCaps.Staff = 244;
            U21InternationalCaps.Staff = 245;
            InternationalGoals.Staff = 246;
            U21InternationalGoals.Staff = 247;
        }
    }
}
