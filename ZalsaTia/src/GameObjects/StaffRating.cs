/*
 * The training ratings of one staff member, in stars from 1 to 7, under the names that the
 * window reads. Each is the matching Stars_ property of the Staff it wraps, read-only.
 */
namespace ZalsaTia.GameObjects
{
    public class StaffRating
    {
        private readonly Staff staff;

        public StaffRating(Staff staff)
        {
            this.staff = staff;
        }

        public byte Strength { get { return staff.Stars_Strength_Aerobics; } }
        public byte Aerobic { get { return staff.Stars_Strength_Aerobics; } }
        public byte Goalkeeping { get { return staff.Stars_Goalkeeper; } }
        public byte Tactics { get { return staff.Stars_Tactics; } }
        public byte BallControl { get { return staff.Stars_Ball_Control; } }
        public byte Defending { get { return staff.Stars_Defense; } }
        public byte Attacking { get { return staff.Stars_Attack; } }
        public byte Shooting { get { return staff.Stars_Shooting; } }
        public byte SetPieces { get { return staff.Stars_Set_Pieces; } }
    }
}
