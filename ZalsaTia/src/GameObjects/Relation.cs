/*
 * Views one relation record in the game process. The record holds the address of a related object,
 * that object's kind, an info-type byte, a secondary RelationType2 byte and a value byte, all read
 * and written live at offsets from MemoryAddress. Type turns the info-type byte, and for some
 * kinds the value byte, into one RelationType, and its setter writes back the matching info type,
 * object kind and value byte. Value reads or writes a different byte depending on Type, so on a
 * record being built Type has to be set before Value. swapRelationsPosition exchanges the contents
 * of two records in place.
 */
using System;
using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    public class Relation : BaseObject
    {
        public Relation(int memoryAddress) : base(memoryAddress) { }

        /// <summary>
        /// Exchanges every field of two distinct records except Flag. It returns false when either
        /// record is null or both wrap the same address. Each pair is read into locals before
        /// either side is written, because the properties are live memory and writing relA first
        /// would lose its old value. The value byte is swapped through RealValue rather than Value,
        /// so it moves unchanged whatever Type reports.
        /// </summary>
        public static bool swapRelationsPosition(Relation relA, Relation relB)
        {
            if ((relA != null) && (relB != null))
            {
                if (relA.MemoryAddress != relB.MemoryAddress) 
                {
                    int temPos = relA.ObjectAddress;
                    int temObject = relB.ObjectAddress;
                    relA.ObjectAddress = temObject;
                    relB.ObjectAddress = temPos;

                    var objTypeA = relA.ObjectType;
                    var objTypeB = relB.ObjectType;
                    relA.ObjectType = objTypeB;
                    relB.ObjectType = objTypeA;


                    var A = relA.RelationInfoType;
                    var B = relB.RelationInfoType;
                    relA.RelationInfoType = B;
                    relB.RelationInfoType = A;

                    var A2 = relA.RelationType2;
                    var B2 = relB.RelationType2;
                    relA.RelationType2 = B2;
                    relB.RelationType2 = A2;


                    var Val = relA.RealValue;
                    var val2 = relB.RealValue;
                    relA.RealValue = val2;
                    relB.RealValue = Val;

                    return true;
                }
            }

            return false;
        }


        public int ObjectAddress { get { return ProcessManager.ReadInt32(MemoryAddress + RelationOffsets.ObjectAddress); } set { ProcessManager.WriteInt32(value, MemoryAddress + RelationOffsets.ObjectAddress); } }
        /// <summary>
        /// Flag sits at a fixed offset of 8 rather than a RelationOffsets entry, and neither the
        /// swap nor the Type setter touches it.
        /// </summary>
        public int Flag { get { return ProcessManager.ReadInt32(MemoryAddress + 8); } set { ProcessManager.WriteInt32(value, MemoryAddress + 8); } }
        public RelationObjectType ObjectType { get { return (RelationObjectType)ProcessManager.ReadByte(MemoryAddress + RelationOffsets.ObjectType); } set { ProcessManager.WriteByte((byte)value, MemoryAddress + RelationOffsets.ObjectType); } }
        public RelationInfoType RelationInfoType { get { return (RelationInfoType)ProcessManager.ReadByte(MemoryAddress + RelationOffsets.RelationInfoType); } set { ProcessManager.WriteByte((byte)value, MemoryAddress + RelationOffsets.RelationInfoType); } }
        public RelationType2 RelationType2 { get { return (RelationType2)ProcessManager.ReadByte(MemoryAddress + RelationOffsets.RelationType2); } set { ProcessManager.WriteByte((byte)value, MemoryAddress + RelationOffsets.RelationType2); } }

        public byte Value
        {
            get
            {
                switch (Type)
                {
                    // For registration types the value lives in the RelationType2 byte, because on
                    // those records the value byte holds the registration kind that Type reads.
                    case RelationType.LeagueRegistration:
                    case RelationType.UEFARegistration:
                    case RelationType.SquadRegistration:
                    case RelationType.LibertadoresRegistration:
                        return ProcessManager.ReadByte(MemoryAddress + RelationOffsets.RelationType2);
                    default:
                        return ProcessManager.ReadByte(MemoryAddress + RelationOffsets.Value);
                }
            }
            set
            {
                // What gets written depends on the current Type. Setting Type afterwards can
                // overwrite it, because the Type setter rewrites the value byte for registrations,
                // formed-at-club, likes-country and international-withdrawal types.
                switch (Type)
                {
                    case RelationType.LeagueRegistration:
                    case RelationType.UEFARegistration:
                    case RelationType.SquadRegistration:
                    case RelationType.OtherNationality:
                    case RelationType.LibertadoresRegistration:
                        // For OtherNationality nothing is written, so the EligibleForNation marker
                        // placed by the Type setter stays.
                        if (Type != RelationType.OtherNationality)
                            this.RelationType2 = (RelationType2)value;
                        break;
                    default:
                        // RelationType2 is written first, then the value byte. Example: 60 marks
                        // the record Legend and stores 60, while 50 marks it Other and stores 50.
                        if (value > 50) { 
                            this.RelationType2 = RelationType2.Legend;    
                        }
                        else {
                            this.RelationType2 = RelationType2.Other;    
                        }
                        ProcessManager.WriteByte(value, MemoryAddress + RelationOffsets.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Raw value byte, whatever Type reports. The swap uses it so that registration records
        /// keep their kind byte.
        /// </summary>
        private byte RealValue
        {
            get
            {

                return ProcessManager.ReadByte(MemoryAddress + RelationOffsets.Value);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + RelationOffsets.Value);
            }
        }

        public RelationType Type
        {
            get
            {
                // The info-type byte alone picks the branch. Competition registration,
                // formed-at-club and likes-country also read the value byte to choose a variant.
                switch ((RelationInfoType)ProcessManager.ReadByte(MemoryAddress + RelationOffsets.RelationInfoType))
                {
                  
                    case RelationInfoType.LikesPerson:
                        return RelationType.LikesPerson;
                    case RelationInfoType.DeslikesPerson:
                        return RelationType.DeslikesPerson;
                    case RelationInfoType.LikesClub:
                        return RelationType.LikesClub;
                    case RelationInfoType.DeslikesClub:
                        return RelationType.DeslikesClub;
                    case RelationInfoType.OtherNationality:
                        return RelationType.OtherNationality;
                    case RelationInfoType.RivalClub:
                        return RelationType.RivalClub;
                    case RelationInfoType.CompetitionRegistration:
                        // A registration kind other than the three listed leaves the inner switch
                        // and yields Unknown.
                        PlayerRegistrationType RegType = (PlayerRegistrationType)ProcessManager.ReadByte(MemoryAddress + RelationOffsets.Value);
                        switch (RegType)
                        {
                            case PlayerRegistrationType.UEFARegistration:
                                return RelationType.UEFARegistration;
                            case PlayerRegistrationType.SquadRegistration:
                                return RelationType.SquadRegistration;
                            case PlayerRegistrationType.LibertadoresRegistration:
                                return RelationType.LibertadoresRegistration;        
                        }
                        break;
                    case RelationInfoType.FormedAtClub:
                        byte valFormedAt = ProcessManager.ReadByte(MemoryAddress + RelationOffsets.Value);
                        // A value of 1 gives the 15_21 variant and 2 gives 0_21, and any other
                        // value falls through to Unknown. LikesCountry below uses the same
                        // mapping.
                        if (valFormedAt == 1) return RelationType.FormedAtClub_15_21;
                        if (valFormedAt == 2) return RelationType.FormedAtClub_0_21;
                        break;
                    case RelationInfoType.PlayedUEFAGame:
                        return RelationType.PlayedUEFAGame;
                    case RelationInfoType.LikesCountry:
                        byte val = ProcessManager.ReadByte(MemoryAddress + RelationOffsets.Value);
                        if (val == 1) return RelationType.LikesCountry_15_21;
                        if (val == 2) return RelationType.LikesCountry_0_21;
                        break;
                    case RelationInfoType.GamesPlayed:
                        return RelationType.GamesPlayed;
                    case RelationInfoType.InternationalStatus:
                        return RelationType.InternationalWithdrawal;
                }

                // Reached for any unlisted info type and for a variant byte that matches nothing.
                return RelationType.Unknown;
            }

            set
            {
                // Each case writes the info type first, then the object kind, and for some types a
                // value byte that the getter reads back. Types without a case write nothing. The
                // object address and the RelationType2 byte keep their values except where a case
                // sets them.
                switch (value)
                {
                    case RelationType.UEFARegistration:
                        this.RelationInfoType = RelationInfoType.CompetitionRegistration;
                        this.ObjectType = RelationObjectType.ClubV2;
                        // The getter reads this value byte through PlayerRegistrationType to
                        // choose among the three registration types, so the bytes written here
                        // have to stay in step with that enum.
                        ProcessManager.WriteByte(0, MemoryAddress + RelationOffsets.Value);
                        break;

                    case RelationType.LibertadoresRegistration:
                        this.RelationInfoType = RelationInfoType.CompetitionRegistration;
                        this.ObjectType = RelationObjectType.ClubV2;
                        ProcessManager.WriteByte(2, MemoryAddress + RelationOffsets.Value);
                        break;

                    case RelationType.SquadRegistration:
                        this.RelationInfoType = RelationInfoType.CompetitionRegistration;
                        this.ObjectType = RelationObjectType.ClubV2;
                        ProcessManager.WriteByte(8, MemoryAddress + RelationOffsets.Value);
                        break;
                    case RelationType.FormedAtClub_0_21:
                        this.RelationInfoType = RelationInfoType.FormedAtClub;
                        this.ObjectType = RelationObjectType.ClubV2;
                        // The bytes 2 and 1 match the getter's mapping, so reading Type back
                        // returns the variant that was set.
                        ProcessManager.WriteByte(2, MemoryAddress + RelationOffsets.Value);
                        break;
                    case RelationType.FormedAtClub_15_21:
                        this.RelationInfoType = RelationInfoType.FormedAtClub;
                        this.ObjectType = RelationObjectType.ClubV2;
                        ProcessManager.WriteByte(1, MemoryAddress + RelationOffsets.Value);
                        break;
                    case RelationType.LikesCountry_0_21:
                        this.RelationInfoType = RelationInfoType.LikesCountry;
                        this.ObjectType = RelationObjectType.Country;
                        ProcessManager.WriteByte(2, MemoryAddress + RelationOffsets.Value);
                        break;
                    case RelationType.LikesCountry_15_21:
                        this.RelationInfoType = RelationInfoType.LikesCountry;
                        this.ObjectType = RelationObjectType.Country;
                        ProcessManager.WriteByte(1, MemoryAddress + RelationOffsets.Value);
                        break;
                    // Like, dislike, rival, played-UEFA-game and games-played types leave the
                    // value byte alone, so an earlier Value stays.
                    case RelationType.LikesClub:
                        this.RelationInfoType = RelationInfoType.LikesClub;
                        this.ObjectType = RelationObjectType.Club;
                        break;
                    case RelationType.DeslikesClub:
                        this.RelationInfoType = RelationInfoType.DeslikesClub;
                        this.ObjectType = RelationObjectType.Club;
                        break;
                    case RelationType.LikesPerson:
                        this.RelationInfoType = RelationInfoType.LikesPerson;
                        this.ObjectType = RelationObjectType.Person;
                        break;
                    case RelationType.DeslikesPerson:
                        this.RelationInfoType = RelationInfoType.DeslikesPerson;
                        this.ObjectType = RelationObjectType.Person;
                        break;
                    case RelationType.OtherNationality:
                        this.RelationInfoType = RelationInfoType.OtherNationality;
                        this.ObjectType = RelationObjectType.Country;
                        this.RelationType2 = RelationType2.EligibleForNation;
                        break;
                    case RelationType.RivalClub:
                        this.RelationInfoType = RelationInfoType.RivalClub;
                        this.ObjectType = RelationObjectType.Club;
                        break;
                    case RelationType.PlayedUEFAGame:
                        this.RelationInfoType = RelationInfoType.PlayedUEFAGame;
                        this.ObjectType = RelationObjectType.ClubV2;
                        break;
                    case RelationType.GamesPlayed:
                        this.RelationInfoType = RelationInfoType.GamesPlayed;
                        this.ObjectType = RelationObjectType.Club;
                        break;
                    case RelationType.InternationalWithdrawal:
                        this.RelationInfoType = RelationInfoType.InternationalStatus;
                        this.ObjectType = RelationObjectType.Other;
                        // A withdrawal points at no object, so the address is cleared to 0 and the
                        // value byte is set to 50, replacing any earlier Value.
                        this.ObjectAddress = 0;
                        ProcessManager.WriteByte(50, MemoryAddress + RelationOffsets.Value);
                        break;
                }
            }
        }
    }
}
