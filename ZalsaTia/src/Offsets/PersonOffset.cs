/*
 * Holds one memory offset per kind of person, a staff offset and a player offset. A single field
 * can therefore sit at different places in staff records and player records. A plain Int16
 * converts into a PersonOffset with both offsets equal. The get method picks the right one for a
 * given object.
 */
using System;
using ZalsaTia.GameObjects;

namespace ZalsaTia.Offsets
{
    /// <summary>
    /// Represents a <see cref="Object"/> which contains a certain amount of offsets,
    /// specific to a person
    /// </summary>
    public struct PersonOffset
    {
        /// <summary>
        /// Represents the staff person offset
        /// </summary>
        public Int16 Staff;

        /// <summary>
        /// Represents the player offset
        /// </summary>
        public Int16 Player;

        /// <summary>
        /// Initializes a new instance of the <see cref="PersonOffset"/> struct
        /// with the same offset for staff and player
        /// </summary>
        /// <param name="v">A <see cref="Int16"/> which represents the full offset for
        /// staff and player</param>
        private PersonOffset(Int16 v)
        {
            this.Staff = v;
            // Both fields get the same value. For example, assigning 0x20 yields Staff = 0x20 and
            // Player = 0x20, so get returns 0x20 for any object. Different offsets need the public
            // fields set separately.
            this.Player = v;
        }

        /// <summary>
        /// Implicitly converts a single <see cref="Int16"/> into a new instnace of 
        /// the <see cref="PersonOffset"/> struct
        /// </summary>
        /// <param name="val">A <see cref="Int16"/> which represents the full offset for
        /// staff and player</param>
        /// <returns>A new instance of the <see cref="PersonOffset"/> struct</returns>
        public static implicit operator PersonOffset(Int16 val)
        {
            return new PersonOffset(val);
        }

        /// <summary>
        /// Implicitly converts a <see cref="PersonOffset"/> instance into a <see cref="Int16"/> 
        /// instance by using the <see cref="PersonOffset.Staff"/> property
        /// </summary>
        /// <param name="instance">A <see cref="PersonOffset"/> instance</param>
        /// <returns>A new instance of the <see cref="Int16"/> struct</returns>
        public static implicit operator Int16(PersonOffset instance)
        {
            // Any implicit use as an Int16, such as adding it to an address, silently takes the
            // Staff offset, even for player objects. Use get to choose by object type.
            return instance.Staff;
        }

        /// <summary>
        /// Returns an valid offset based on the object type
        /// </summary>
        /// <param name="obj">The source <see cref="BaseObject"/> instance</param>
        /// <returns>Returns <see cref="PersonOffset.Staff"/> or <see cref="PersonOffset.Player"/>,
        /// depending on the object type</returns>
        public Int16 get(BaseObject obj)
        {
            // Player and PlayerStaff objects take the Player offset. Every other object, including
            // null, falls through and takes the Staff offset.
            if (obj is GameObjects.Player || obj is PlayerStaff)
                return this.Player;

            return this.Staff;
        }
    }
}
