using ZalsaTia.Attributes;
using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;
using ZalsaTia.Converters;
using ZalsaTia;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Represents a euro coefficient.
    /// </summary>
    public class EuroCoefficient : BaseObject
    {
        #region Constructors
        public EuroCoefficient(int memoryAddress)
            : base(memoryAddress)
        { }
        #endregion

        #region Basic

        /// <summary>
        /// Gets or sets the euro coefficient's value.
        /// </summary>
        public float Coefficient
        {
            // The object's address points straight at the float value, with no offset added.
            get { return ProcessManager.ReadFloat(MemoryAddress); }
            set { ProcessManager.WriteFloat(value, MemoryAddress); }
        }

        #endregion

    }
}
