/*
 * Holds the active game version and reads process-wide values through the addresses it supplies.
 * setGameVersion must run before any other member, since each one dereferences version.
 * ActiveObject turns the game's current selection into a wrapper: it follows a pointer, reads the
 * type tag at the target, and either builds a person wrapper directly or looks the address up in
 * ObjectManager's loaded collections.
 */
using System;
using System.Linq;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    public static class Global
    {
        public static FMSupportedVersion version;

        public static void setGameVersion(FMSupportedVersion gameVer)
        {
            version = gameVer;
        }

        public static DateTime IngameDate { 
            get { 
                // Read fresh from memory on every access; Age in GamerTraining depends on it.
                DateTime datetime = ProcessManager.ReadDateTime(version.MemoryAddresses.CurrentDateTime.Address);
                return datetime;
            } 
        }
        public static BaseObject ActiveObject
        {
            get
            {
                try
                {
                    // The configured address holds a pointer to the selected object, not the
                    // object itself.
                    Int32 objAddress = ProcessManager.ReadInt32(version.MemoryAddresses.ActiveObject.Address);

                    //could be data skipped to jump from one instance to another of an object.
                    if (version.MemoryAddresses.ActiveObject.BytesToSkip > 0)
                    {
                        objAddress = ProcessManager.ReadInt32(objAddress + version.MemoryAddresses.ActiveObject.BytesToSkip);
                    }

                    // The type tags are tested first; only when none match is the address searched
                    // for among teams, non-playing staff, competitions and officials, in that
                    // order.
                    Int32 recType = ProcessManager.ReadInt32(objAddress);

                    if (recType == version.MemoryAddresses.PlayerValue)
                    {
                        // The pointer targets the person block inside the record, so the
                        // PersonMemoryAddress offset is subtracted to reach the record start;
                        // agents are adjusted by AddressUsedInGame instead.
                        return new Player(objAddress - global::ZalsaTia.Offsets.PlayerOffsets.PersonMemoryAddress);
                    }
                    else if (recType == version.MemoryAddresses.PlayerStaffValue)
                    {
                        return new PlayerStaff(objAddress - global::ZalsaTia.Offsets.PlayerStaffOffsets.PersonMemoryAddress);
                    }
                    else if (recType == version.MemoryAddresses.AgentValue)
                    {
                        return new Agent(objAddress - global::ZalsaTia.Offsets.AgentOffsets.AddressUsedInGame);
                    }
                    else if (ObjectManager.Teams.Where(a => a.MemoryAddress == objAddress).Count() > 0)
                    {
                        int add = ObjectManager.Teams.Where(a => a.MemoryAddress == objAddress).Single().MemoryAddress;
                        Nation countryActiveObject;

                        // A nation whose first team is at this address is returned in place of the
                        // club. A nation with an empty team list is skipped.
                        if ((countryActiveObject = ObjectManager.Countries.Find(a => a.Teams != null && a.Teams.Any() && a.Teams[0].MemoryAddress == add)) != null)
                        {
                            return countryActiveObject;
                        }
                        else
                        {
                            Team tActiveObject = ObjectManager.Teams.Where(a => a.MemoryAddress == objAddress).Single();
                            // A team that is not any nation's first team resolves to its club.
                            return tActiveObject.Club;
                        }
                    }
                    else if (ObjectManager.NonPlayingStaff.Where(a => a.PersonMemoryAddress == objAddress).Count() > 0)
                    {
                        return ObjectManager.NonPlayingStaff.Where(a => a.PersonMemoryAddress == objAddress).Single();
                    }

                    else if (ObjectManager.Competitions.Where(a => a.MemoryAddress == objAddress).Count() > 0)
                    {
                        return ObjectManager.Competitions.Where(a => a.MemoryAddress == objAddress).Single();
                    }
                    else if (ObjectManager.Officials.Where(a => a.AddressUsedInGame == objAddress).Count() > 0)
                    {
                        return ObjectManager.Officials.Where(a => a.AddressUsedInGame == objAddress).Single();
                    }

                    else return null;
                }
                catch (Exception)
                {
                    // Any failure, including Single finding two matches or version not yet set,
                    // gives null rather than an exception.
                    return null;
                }

            }
        }

        public static int CurrentSaveGame
        {
            get
            {
                return ProcessManager.ReadInt32(version.MemoryAddresses.SaveGameOffset);
            }
        }
    }
}
