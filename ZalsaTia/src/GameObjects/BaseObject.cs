/*
 * Gives objects read from game memory an identity based only on their memory address. Equality,
 * the == and != operators, hashing and both sort comparisons all look at MemoryAddress alone, so
 * two separate wrappers of the same address act as one item in sets, dictionaries and sorted
 * lists. Property values can also be fetched by a dotted path. GetObjectPropertyValue and the
 * string overload of GetObjectProperty split the path and hand it to the list overload, which
 * walks it by reflection and reports both the final PropertyInfo and the object that holds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NORVATEC_GUI.Core.WPFListView;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Represents a basic object implementation.
    /// </summary>
    [Serializable()]
    public class BaseObject : ListViewCustomComparer
    {
        /// <summary>
        /// Represents the memory address of the object.
        /// </summary>
        [NonSerialized()]
        public int MemoryAddress;

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseObject" /> class.
        /// </summary>
        /// <param name="memoryAddress">The memory address.</param>
        public BaseObject(int memoryAddress)
        {
            // The address is the object's whole identity. Because the field is marked
            // NonSerialized, a deserialized copy comes back with 0 here, so all such copies
            // compare and hash as equal.
            this.MemoryAddress = memoryAddress;
        }

        /// <summary>
        /// Gets the ID of the object.
        /// </summary>
        public virtual int ID {
            get
            {
                // Default for objects with no ID of their own; derived types can override this
                // virtual property.
                return -1;
            }
        }

        #region Object Comparison

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(BaseObject a, BaseObject b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                // Covers both null and the same instance, so no field is read before the null
                // checks below.
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                // Reached when exactly one side is null. The object casts in the check above make
                // it a reference test, since a == null on BaseObject operands would call this
                // operator again.
                return false;
            }

            // Return true if the contents of the fields match:
            if (a.MemoryAddress == b.MemoryAddress)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(BaseObject a, BaseObject b)
        {
            // If both are null, or both are same instance, return false.
            if (System.Object.ReferenceEquals(a, b))
            {
                return false;
            }

            // If one is null, but not both, return true.
            if ((object)a == null || (object)b == null)
            {
                // Same null handling as ==, with the results inverted, so a != b is always the
                // negation of a == b.
                return true;
            }

            // Return true if the contents of the fields differ:
            if (a.MemoryAddress != b.MemoryAddress)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Compares the objects.
        /// </summary>
        /// <param name="x">The first object.</param>
        /// <param name="y">The second object.</param>
        /// <returns>
        /// The compare result.
        /// </returns>
        public override int Compare(object x, object y)
        {
            // Both arguments are cast directly, so anything that is not a BaseObject throws
            // InvalidCastException, and a null argument throws NullReferenceException when its
            // address is read.
            BaseObject other = (BaseObject)x;
            BaseObject obj = (BaseObject)y;

            // Compare
            if (other.MemoryAddress > obj.MemoryAddress)
            {
                return 1;
            }

            // Return 0 if the contents of the fields match:
            if (other.MemoryAddress == obj.MemoryAddress)
            {
                return 0;
            }

            // Orders by ascending address: x at 100 and y at 200 gives -1, swapped gives 1, and
            // equal addresses give 0.
            return -1;
        }

        /// <summary>
        /// Compares the current instance with another object.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns>A 32-bit signed integer</returns>
        public virtual int CompareTo(object obj)
        {
            // Same ascending address ordering as Compare, with this instance as the left side.
            BaseObject obj2 = (BaseObject)obj;
            if (this.MemoryAddress > obj2.MemoryAddress)
            {
                return 1;
            }
            else if (obj2.MemoryAddress == this.MemoryAddress)
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Gets the hash code of the object.
        /// </summary>
        /// <returns>The object hash code.</returns>
        public override int GetHashCode()
        {
            // Returning the address keeps hashing consistent with Equals and ==, because equal
            // addresses always give equal hash codes.
            return this.MemoryAddress;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object" /> is equal to the current <see cref="T:System.Object" />; otherwise, false.
        /// </returns>
        public bool Equals(BaseObject obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Distinct instances are equal when they wrap the same address.
            return obj.MemoryAddress == this.MemoryAddress;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>     
        /// true if the specified <see cref="T:System.Object" /> is equal to the current
        /// <see cref="T:System.Object" />; otherwise, false.
        /// </returns>	
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Any game object, of whatever derived type, is compared by its address.
            if (!(obj is BaseObject))
            {
                return false;
            }

            return this.Equals((BaseObject)obj);
        }

        #endregion

        #region Attribute Methods

        /// <summary>
        /// Gets the object property value.
        /// </summary>
        /// <param name="attributesPath">The attributes path.</param>
        /// <returns>The object property value or null.</returns>
        public object GetObjectPropertyValue(string attributesPath)
        {
            object result = null;
            // Splitting "A.B" gives ["A", "B"]. Here result receives the object that owns the last
            // property, not that property's value.
            PropertyInfo prop = GetObjectProperty(this, attributesPath.Split(new char[] { '.' }).ToList(), out result);
            if (result == null || prop == null)
            {
                return null;
            }

            // Reads the final property from its owner rather than from this, so a path like A.B
            // yields the B value of this object's A.
            return prop.GetValue(result, null);
        }

        /// <summary>
        /// Gets the object property.
        /// </summary>
        /// <param name="attributesPath">The attributes path.</param>
        /// <param name="desti">The destiny.</param>
        /// <returns>The property info if found.</returns>
        public PropertyInfo GetObjectProperty(string attributesPath, out object desti)
        {
            return GetObjectProperty(this, attributesPath.Split(new char[] { '.' }).ToList(), out desti);
        }

        /// <summary>
        /// Gets the object property.
        /// </summary>
        /// <param name="origin">The origin object.</param>
        /// <param name="attributes">The attributes.</param>
        /// <param name="desti">The destiny.</param>
        /// <returns>The object property or null.</returns>
        public PropertyInfo GetObjectProperty(object origin, List<string> attributes, out object desti)
        {
            // rs tracks the object that owns the current segment and tType its runtime type. Both
            // advance only when a segment before the last is found.
            object rs = origin;
            Type tType = origin.GetType();
            PropertyInfo p = null;
            if (attributes.Count == 1)
            {
                // A one-segment path is matched only by property name, with no fallback by type
                // name.
                p = tType.GetProperty(attributes[0]);
            }
            else
            {
                for (int i = 0; i < attributes.Count; i++)
                {
                    p = tType.GetProperty(attributes[i]);
                    if (p == null)
                    {

                        // Fallback: a segment may instead name a property's type, so "X" matches
                        // the first public property whose type is named X, whatever the property
                        // itself is called.
                        foreach (PropertyInfo pi in tType.GetProperties())
                        {
                            if (pi.PropertyType.Name.Equals(attributes[i]))
                            {
                                p = pi;
                                break;
                            }
                        }
                    }

                    // The last segment is never read; its PropertyInfo is returned with its owner
                    // in desti. A segment found by neither rule leaves rs and tType unchanged, so
                    // the next segment is looked up on the same object.
                    if (i < attributes.Count - 1 && p != null)
                    {
                        // Trace for "A.B": at i = 0, A is found and its value becomes rs. At i =
                        // 1, B is looked up on the runtime type of that value, and the loop ends
                        // with p = B and rs = A's value. When A's value is null, the walk stops
                        // there with rs null, so GetObjectPropertyValue returns null.
                        rs = p.GetValue(rs, null);
                        if (rs == null)
                            break;
                        tType = rs.GetType();
                    }
                }
            }

            // desti is the owner of the returned property, or origin itself for a one-segment
            // path.
            desti = rs;
            return p;
        }

        #endregion
    }
}
