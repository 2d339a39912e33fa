/*
 * A key for a list of dynamic properties in hash-based lookups: two keys are equal when their
 * names and types match position by position, and the hash is computed once at construction.
 */
using System.Collections.Generic;
using System.Linq;

namespace System.Linq.Dynamic
{
    internal class Signature : IEquatable<Signature>
    {
        public DynamicProperty[] properties;
        public int hashCode;

        public Signature(IEnumerable<DynamicProperty> properties)
        {
            this.properties = properties.ToArray();
            hashCode = 0;
            foreach (DynamicProperty p in properties)
            {
                // XOR ignores order, so the same properties in another order share a hash but fail
                // Equals; no properties give 0.
                hashCode ^= p.Name.GetHashCode() ^ p.Type.GetHashCode();
            }
        }

        public override int GetHashCode()
        {
            return hashCode;
        }

        public override bool Equals(object obj)
        {
            // Null, or any object that is not a Signature, is unequal.
            if (!(obj is Signature))
            {
                return false;
            }

            return Equals((Signature)obj);
        }

        public bool Equals(Signature other)
        {
            if (this.properties.Length != other.properties.Length) return false;
            for (int i = 0; i < this.properties.Length; i++)
            {
                if (this.properties[i].Name != other.properties[i].Name ||
                    this.properties[i].Type != other.properties[i].Type) return false;
            }

            return true;
        }
    }
}
