/*
 * Reads a training setup from game memory: the Gamer it belongs to, an optional club, and two
 * pointer arrays, one of coach assignments and one of schedules. Each array is reached through a
 * pointer field whose element count is a byte stored four bytes later. The list properties walk
 * that many 4-byte entries and wrap each address in CoachesAssignment or Schedule. All properties
 * are read-only, and every access re-reads memory.
 */
using System.Collections.Generic;
using ZalsaTia.DataManagment;
using ZalsaTia.GameObjects;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Represents a training in FM/FMRT.
    /// </summary>
    public class Training : BaseObject
    {
        public Training(int memoryAddress)
            : base(memoryAddress)
        {
        }

        /// <summary>
        /// Gets a Gamer that is attack to this training.
        /// </summary>
        public Gamer Gamer
        {
            get
            {
                // The pointer targets the person part of the Gamer, so
                // GamerOffsets.PersonMemoryAddress is subtracted to reach its base.
                int gamerMemoryAddress = ProcessManager.ReadInt32(MemoryAddress + TrainingOffsets.Gamer) - GamerOffsets.PersonMemoryAddress;
                return new Gamer(gamerMemoryAddress);
            }
        }

        /// <summary>
        /// Gets a club that is attack to this training.
        /// </summary>
        public Club Club
        {
            get
            {
                int clubMemoryAddress = ProcessManager.ReadInt32(MemoryAddress + TrainingOffsets.Club);
                // Any pointer that is not positive yields null instead of a wrapper, so callers
                // must handle a training with no club.
                if (clubMemoryAddress > 0) {
                    return new Club(clubMemoryAddress);
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the number of coach assignments
        /// </summary>
        public byte NumberOfCoachesAssignments
        {
            get
            {
                // The count sits four bytes after the array pointer stored at
                // TrainingOffsets.CoachesAssignments.
                return ProcessManager.ReadByte(MemoryAddress + TrainingOffsets.CoachesAssignments + 4);
            }
        }

        /// <summary>
        /// Gets all the coach assignments. If there are more than 100, this property will return a null value
        /// </summary>
        public List<CoachesAssignment> CoachesAssignments
        {
            get
            {
                int numberOfAssignments = NumberOfCoachesAssignments;
                // A count of 100 or more gives null, so callers must check for null. A count of 0
                // gives an empty list.
                if (numberOfAssignments < 100)
                {
                    int coachesAssignmentsPointer = ProcessManager.ReadInt32(MemoryAddress + TrainingOffsets.CoachesAssignments);
                    List<CoachesAssignment> assignments = new List<CoachesAssignment>();
                    for (int i = 0; i < numberOfAssignments; i++)
                    {
                        // Entries are 4-byte pointers laid out back to back, so entry 2 of an
                        // array at 0x1000 is read from 0x1008.
                        int assignmentMemoryAddress = ProcessManager.ReadInt32(coachesAssignmentsPointer + (4 * i));
                        assignments.Add(new CoachesAssignment(assignmentMemoryAddress));
                    }

                    return assignments;
                }

                return null;
            }
        }

        ///<summary>
        /// Gets the number of schedules in this training
        /// </summary>
        public byte NumberOfSchedules
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + TrainingOffsets.SchedulesAddress + 4);
            }
        }

        /// <summary>
        /// Gets the an address in which all schedules are located in memory, each one with 4 bytes.
        /// </summary>
        public int SchedulesAddress
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + TrainingOffsets.SchedulesAddress);
            }
        }

        /// <summary>
        /// Gets all the schedules in this training. If there are more than 100, this property retuns a null value
        /// </summary>
        public List<Schedule> Schedules
        {
            get
            {
                int numberOfSchedules = NumberOfSchedules;
                // The same cap as CoachesAssignments applies here: 100 or more schedules returns
                // null.
                if (numberOfSchedules < 100)
                {
                    int schedulesPointer = SchedulesAddress;
                    List<Schedule> schedules = new List<Schedule>();
                    for (int i = 0; i < numberOfSchedules; i++)
                    {
                        int scheduleMemoryAddress = ProcessManager.ReadInt32(schedulesPointer + (4 * i));
                        schedules.Add(new Schedule(scheduleMemoryAddress));
                    }

                    return schedules;
                }

                return null;
            }
        }
    }
}
