/*
 * Holds team-layout positions in public static fields that seven setters overwrite. setFM_12_0_1
 * and setMAC_FM_12_0_1 delegate to 11.x setters. Every versioned setter assigns every field, so it
 * fully defines its layout. setDefaultValues skips ManagerStatus, so that field stays -1 until a
 * versioned setter runs and then keeps that setter's value even after setDefaultValues.
 */
using System;

namespace ZalsaTia.Offsets
{
    public sealed class TeamOffsets
    {
        public static void setDefaultValues()
        {
            Id = 0x14;
            ClubAddress = 0x1C;
            Type = 0x28;
            LeagueAddress = 0x44;
            StadiumAddress = 0x5C;
            Reputation = 0x60;
            ManagerAddress = 0x68;
            PhysioAddress = 0x9C;
            // Each count sits four bytes after its matching address in every layout. For example,
            // PhysioAddress and NumberOfPhysio are 0x9C and 0xA0 here, and 0xA8 and 0xAC in 11.x.
            NumberOfPhysio = 0xA0;
            PlayersAddress = 0xA8;
            NumberOfPlayers = 0xAC;
            StaffAddress = 0xB8;
            NumberOfStaff = 0xBC;

            // CountryTeamLength is always ClubTeamLength plus 0x48: 0x184 and 0x1CC here, 0x188
            // and 0x1D0 in 10.x, 0x198 and 0x1E0 in 11.x.
            ClubTeamLength = 0x184;
            CountryTeamLength = 0x1cc;

            CompetitionsAddress = 0x108;
        }

        /// <summary>
        /// From 10.2.0 on, the staff list comes before the player list (StaffAddress 0xA0,
        /// PlayersAddress 0xAC), the reverse of the default order.
        /// </summary>
        public static void setFM_10_2_0()
        {
            Id = 0x14;
            ClubAddress = 0x1C;
            Type = 0x28;
            LeagueAddress = 0xF4;
            StadiumAddress = 0x104;
            Reputation = 0x134;
            ManagerAddress = 0x108;
            PhysioAddress = 0x98;
            NumberOfPhysio = 0x9C;
            PlayersAddress = 0xAC;
            NumberOfPlayers = 0xB0;
            StaffAddress = 0xA0;
            NumberOfStaff = 0xA4;

            ClubTeamLength = 0x188;
            CountryTeamLength = 0x1d0;

            CompetitionsAddress = 0x80;

            // ManagerStatus sits six bytes past Reputation in every versioned layout: 0x134 to
            // 0x13A here, 0x144 to 0x14A in 10.3.0, and 0x154 to 0x15A in 11.x.
            ManagerStatus = 0x13A;
        }


        /// <summary>
        /// Against setFM_10_2_0, LeagueAddress, StadiumAddress, ManagerAddress, PlayersAddress and
        /// NumberOfPlayers are each four lower, Reputation and ManagerStatus are 0x10 higher, and
        /// everything else is the same.
        /// </summary>
        public static void setFM_10_3_0()
        {
            Id = 0x14;
            ClubAddress = 0x1C;
            Type = 0x28;
            LeagueAddress = 0xF0;
            StadiumAddress = 0x100;
            Reputation = 0x144;
            ManagerAddress = 0x104;
            PhysioAddress = 0x98;
            NumberOfPhysio = 0x9C;
            PlayersAddress = 0xA8;
            NumberOfPlayers = 0xAC;
            StaffAddress = 0xA0;
            NumberOfStaff = 0xA4;

            ClubTeamLength = 0x188;
            CountryTeamLength = 0x1d0;

            CompetitionsAddress = 0x80;

            ManagerStatus = 0x14A;
        }

        /// <summary>
        /// setFM_11_2_0 and setMAC_FM_11_2_1 assign exactly these numbers, so all three setters
        /// produce the same layout.
        /// </summary>
        public static void setFM_11_0_0()
        {
            Id = 0x14;
            ClubAddress = 0x1C;
            Type = 0x28;
            CompetitionsAddress = 0x90;
            PhysioAddress = 0xA8;
            NumberOfPhysio = 0xAC;
            StaffAddress = 0xB0;
            NumberOfStaff = 0xB4;
            PlayersAddress = 0xB8;
            NumberOfPlayers = 0xBC;
            LeagueAddress = 0x100;
            StadiumAddress = 0x110;
            ManagerAddress = 0x114;
            Reputation = 0x154;
            ManagerStatus = 0x15A;

            ClubTeamLength = 0x198;
            CountryTeamLength = 0x1e0;
        }

        public static void setFM_11_2_0()
        {
            Id = 0x14;
            ClubAddress = 0x1C;
            Type = 0x28;
            CompetitionsAddress = 0x90;
            PhysioAddress = 0xA8;
            NumberOfPhysio = 0xAC;
            StaffAddress = 0xB0;
            NumberOfStaff = 0xB4;
            PlayersAddress = 0xB8;
            NumberOfPlayers = 0xBC;
            LeagueAddress = 0x100;
            StadiumAddress = 0x110;
            ManagerAddress = 0x114;
            Reputation = 0x154;
            ManagerStatus = 0x15A;

            ClubTeamLength = 0x198;
            CountryTeamLength = 0x1e0;
        }

        public static void setMAC_FM_11_2_1()
        {
            Id = 0x14;
            ClubAddress = 0x1C;
            Type = 0x28;
            CompetitionsAddress = 0x90;
            PhysioAddress = 0xA8;
            NumberOfPhysio = 0xAC;
            StaffAddress = 0xB0;
            NumberOfStaff = 0xB4;
            PlayersAddress = 0xB8;
            NumberOfPlayers = 0xBC;
            LeagueAddress = 0x100;
            StadiumAddress = 0x110;
            ManagerAddress = 0x114;
            Reputation = 0x154;
            ManagerStatus = 0x15A;

            ClubTeamLength = 0x198;
            CountryTeamLength = 0x1e0;
        }

        public static void setFM_12_0_1()
        {
            // No 12.x team layout is known; the latest earlier one (11.2.0) applies.
            setFM_11_2_0();
        }

        public static void setMAC_FM_12_0_1()
        {
            // No 12.x Mac team layout is known; the latest earlier Mac one (11.2.1) applies.
            setMAC_FM_11_2_1();
        }

        //Shared
        public static byte Id = 0x14;
        /// <summary>
        /// The initializers equal what setDefaultValues assigns, ManagerStatus aside. Byte fields
        /// stay below 0x100 in every layout, while each short field reaches 0x100 or more in at
        /// least one.
        /// </summary>
        public static byte ClubAddress = 0x1C;
        public static byte Type = 0x28;
        public static short LeagueAddress = 0x44;
        public static short StadiumAddress = 0x5C;
        public static short Reputation = 0x60;
        public static short ManagerAddress = 0x68;
        public static byte PhysioAddress = 0x9C;
        public static byte NumberOfPhysio = 0xA0;
        public static byte PlayersAddress = 0xA8;
        public static byte NumberOfPlayers = 0xAC;
        public static byte StaffAddress = 0xB8;
        public static byte NumberOfStaff = 0xBC;
        public static short CompetitionsAddress = 0x108;
        public static short ClubTeamLength = 0x184;
        public static short CountryTeamLength = 0x1cc;
        //Not safe to set any number to 0
        public static short ManagerStatus = -1;
    }
}
