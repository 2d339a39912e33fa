/*
 * Treats its own address as a player's person address and looks up matching entries in
 * ObjectManager's TransfInfo and TransfDate lists; IsValid is true only when both lookups find
 * one.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class Transfer : BaseObject
    {
        public Transfer(int memoryAddress)
            : base(memoryAddress)
        {
        }


        public bool IsValid()
        {
            if(Details != null && Date != null)
            {
                return true;
            }
            return false;
        }
        public TransferInfo Details
        {
            get
            {
                if(ObjectManager.TransfInfo != null)
                {
                    // Only an entry with status CONTRACT_ACCEPTED counts here, while Date matches
                    // on the player alone; each returns null when its list is null or nothing
                    // matches.
                    return ObjectManager.TransfInfo.Find(p => p.Player.PersonMemoryAddress == MemoryAddress
                        && p.Status == TransferStage.CONTRACT_ACCEPTED);
                }
                return null;
            }
        }
        public TransferDate Date
        {
            get
            {
                if (ObjectManager.TransfDate != null)
                {
                    return ObjectManager.TransfDate.Find(p => p.Player.PersonMemoryAddress == MemoryAddress);
                }
                return null;
            }
        }
    }
}
