/*
 * Maps a training record and its linked lists onto properties that read memory through
 * ProcessManager on each access. Gamer and Club follow stored pointers. Coach assignments and
 * schedules each use a pointer field followed, 4 bytes later, by a count byte; the pointer leads
 * to an array of 4-byte pointers, and the list getters wrap these one by one. CoachesAssignment
 * exposes its coach pointer, and Schedule adds nothing beyond its address.
 */
using System;
using System.Collections.Generic;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.StaticObjects;

namespace ZalsaTia.GameObjects
{
    public class Training : BaseObject
    {
        public Training(int memoryAddress)
            : base(memoryAddress)
        {
        }

        public Gamer Gamer
        {
            get
            {
                // The stored pointer addresses the person part of the gamer, so subtracting
                // GamerOffsets.PersonMemoryAddress reaches the start of the Gamer record; a
                // pointer of 0x2040 with an offset of 0x40 would give 0x2000.
                return new Gamer(
                    ProcessManager.ReadInt32(MemoryAddress + TrainingOffsets.Gamer)
                    - GamerOffsets.PersonMemoryAddress);
            }
        }
        public Club Club
        {
            get
            {
                Int32 clubAddress = ProcessManager.ReadInt32(MemoryAddress +
                    TrainingOffsets.Club);
                // A zero or negative pointer gives null.
                if(clubAddress > 0)
                {
                    return new Club(clubAddress);
                }
                return null;
            }
        }

        public Byte NumberOfCoachesAssignments
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress +
                    TrainingOffsets.CoachesAssignments + 4);
            }
        }
        public List<CoachesAssignment> CoachesAssignments
        {
            get
            {
                Int32 numberOfCoachesAssignments = NumberOfCoachesAssignments;
                
                // A count of 100 or more produces null rather than a list; a count of 0 gives an
                // empty list.
                if (numberOfCoachesAssignments < 100)
                {
                    Int32 StartAddress = ProcessManager.ReadInt32(MemoryAddress +
                                                    TrainingOffsets.CoachesAssignments);
                    List<CoachesAssignment> result = new List<CoachesAssignment>();
                    for (int i = 0; i < numberOfCoachesAssignments; i++)
                    {
                        // Entry i is read at StartAddress + 4 * i, so the third assignment comes
                        // from StartAddress + 8.
                        Int32 coachesAssignmentAdd = 
                            ProcessManager.ReadInt32(StartAddress + 4 * i);
                        result.Add(new CoachesAssignment(coachesAssignmentAdd));
                    }
                    return result;
                }
                return null;
            }
        }

        public Byte NumberOfSchedules
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress +
                    TrainingOffsets.SchedulesAddress + 4);
            }
        }
        public Int32 SchedulesAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress +
                    TrainingOffsets.SchedulesAddress);
            }
        }
        public List<Schedule> Schedules
        {
            get
            {
                Int32 numberOfSchedules = NumberOfSchedules;

                if (numberOfSchedules < 100)
                {
                    Int32 StartAddress = SchedulesAddress;
                    List<Schedule> result = new List<Schedule>();
                    for (int i = 0; i < numberOfSchedules; i++)
                    {
                        Int32 scheduleAdd = ProcessManager.ReadInt32(StartAddress + 4 * i);
                        result.Add(new Schedule(scheduleAdd));
                    }
                    return result;
                }
                return null;
            }
        }
    }
    public class Schedule : BaseObject
    {
        public Schedule(int memoryAddress)
            : base(memoryAddress)
        {
        }
    }
    public class CoachesAssignment : BaseObject
    {
        public CoachesAssignment(int memoryAddress)
            : base(memoryAddress)
        {
        }
        public Staff Coach
        {
            get
            {
                // The word at offset 0 is the coach's person address; zero or negative gives null,
                // otherwise StaffOffsets.PersonMemoryAddress is subtracted to reach the Staff
                // record.
                Int32 coachAdd = ProcessManager.ReadInt32(MemoryAddress);
                if (coachAdd > 0)
                {
                    return new Staff(coachAdd - StaffOffsets.PersonMemoryAddress);
                }
                return null;
            }
            set
            {
                // Stores value.PersonMemoryAddress, the form the getter subtracts the offset from;
                // value must not be null.
                ProcessManager.WriteInt32(value.PersonMemoryAddress,MemoryAddress);
            }
        }
    }
}
