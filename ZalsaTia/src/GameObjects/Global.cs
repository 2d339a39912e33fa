/*
 * Holds the selected game version and uses its memory addresses to read game-wide state: the
 * current in-game date, the object open on screen and the loaded save game. setGameVersion must
 * run before the other members. Until then version is null, and each getter's catch-all returns
 * its fallback instead. ActiveObject identifies a raw object pointer either by a class value at
 * its start or by matching it against the lists ObjectManager has already loaded.
 */
using System;
using System.Linq;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public static class Global
    {
        /// <summary>
        /// Per-version memory addresses and class values that every getter here depends on.
        /// </summary>
        public static FMSupportedVersion version;

        public static void setGameVersion(FMSupportedVersion gameVer)
        {
            version = gameVer;
        }
        
        /// <summary>
        /// Counts calendar months and ignores days, so 2012-03 against 2011-11 gives (3-11)+12*1 =
        /// 4, and 31 Jan to 1 Feb counts as 1.
        /// </summary>
        public static int MonthDifference(this DateTime lValue, DateTime rValue)
        {
            return (lValue.Month - rValue.Month) + (12*(lValue.Year - rValue.Year));
        }

        /// <summary>
        /// When the read fails, 1 Jan 1900 is returned, and the ages of people born later then come
        /// out as 0.
        /// </summary>
        public static DateTime IngameDate
        {
            get
            {
                try
                {
                    return ProcessManager.ReadDateTime(version.MemoryAddresses.CurrentDateTime.Address);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }

        public static BaseObject ActiveObject
        {
            get
            {
                try
                {
                    // The pointer may need a second hop at BytesToSkip before it reaches the
                    // object itself.
                    int objAddress = ProcessManager.ReadInt32(version.MemoryAddresses.ActiveObject.Address);
                    if (version.MemoryAddresses.ActiveObject.BytesToSkip > 0)
                    {
                        objAddress = ProcessManager.ReadInt32(objAddress + version.MemoryAddresses.ActiveObject.BytesToSkip);
                    }
                    // Player, staff and agent pointers land on the embedded person block. The
                    // matching PersonMemoryAddress offset is subtracted so the wrapper gets the
                    // record's start, which its constructor adds back.
                    int classID = ProcessManager.ReadInt32(objAddress);
                    if (classID == version.MemoryAddresses.PlayerValue)
                    {
                        return new Player(objAddress - PlayerOffsets.PersonMemoryAddress);
                    }
                    if (classID == version.MemoryAddresses.PlayerStaffValue)
                    {
                        return new PlayerStaff(objAddress - PlayerStaffOffsets.PersonMemoryAddress);
                    }
                    if (classID == version.MemoryAddresses.AgentValue)
                    {
                        return new Agent(objAddress - AgentOffsets.AddressUsedInGame);
                    }
                    //else return nation / club object of a team address
                    if (ObjectManager.Teams.Where(a => a.MemoryAddress == objAddress).Count() > 0)
                    {
                        int addr = ObjectManager.Teams.Where(a => a.MemoryAddress == objAddress).Single().MemoryAddress;
                        // A team that is the first team of a nation resolves to that nation before
                        // falling back to the team's club.
                        Nation active = ObjectManager.Countries.Find(a => a.Teams != null && a.Teams.Length > 0 && a.Teams[0].MemoryAddress == addr);
                        if (active != null) return active;
                        return ObjectManager.Teams.Where(a => a.MemoryAddress == objAddress).Single().Club;
                    }
                    //else return staff object addresses
                    if (ObjectManager.NonPlayingStaff.Where(a => a.PersonMemoryAddress == objAddress).Count() > 0)
                    {
                        return ObjectManager.NonPlayingStaff.Where(a => a.PersonMemoryAddress == objAddress).Single();
                    }
                    //else return comps
                    if (ObjectManager.Competitions.Where(a => a.MemoryAddress == objAddress).Count() > 0)
                    {
                        return ObjectManager.Competitions.Where(a => a.MemoryAddress == objAddress).Single();
                    }
                    //else return officials
                    if (ObjectManager.Officials.Where(a => a.AddressUsedInGame == objAddress).Count() > 0)
                    {
                        return ObjectManager.Officials.Where(a => a.AddressUsedInGame == objAddress).Single();
                    }
                    return null;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public static int CurrentSaveGame
        {
            get
            {
                try
                {
                    // SaveGameOffset is read as an absolute address, and -1 is returned if the
                    // read fails.
                    return ProcessManager.ReadInt32(version.MemoryAddresses.SaveGameOffset);
                }
                catch
                {
                    return -1;
                }
            }
        }
    }
}
