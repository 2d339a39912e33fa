/*
 * Marks whether a property or method is offered in the user interface.
 */
using System;

namespace NORVATEC_Core.Helpers
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public class ShowInGUIAttribute : Attribute
    {
        public ShowInGUIAttribute(bool show)
        {
            Show = show;
        }

        public bool Show { get; private set; }
    }
}
