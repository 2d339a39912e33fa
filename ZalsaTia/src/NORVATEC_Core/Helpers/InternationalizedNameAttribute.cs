/*
 * Names the language-file key under which a property's label is translated.
 */
using System;

namespace NORVATEC_Core.Helpers
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public class InternationalizedNameAttribute : Attribute
    {
        public InternationalizedNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
