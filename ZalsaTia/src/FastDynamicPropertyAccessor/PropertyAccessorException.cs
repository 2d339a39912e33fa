/*
 * Exception type that carries only a message string, which it passes unchanged to the base
 * Exception.
 */
using System;

namespace ZalsaTia.FastDynamicPropertyAccessor
{
    public class PropertyAccessorException : Exception
    {
        public PropertyAccessorException(string message) : base(message)
        {
        }
    }
}
