/*
 * An immutable name and type pair that describes one dynamic property; the constructor rejects
 * null for either, so Name and Type never return null.
 */
namespace System.Linq.Dynamic
{
    public class DynamicProperty
    {
        private string name;
        private Type type;

        public DynamicProperty(string name, Type type)
        {
            if (name == null) throw new ArgumentNullException("name");
            if (type == null) throw new ArgumentNullException("type");
            this.name = name;
            this.type = type;
        }

        public string Name
        {
            get { return name; }
        }

        public Type Type
        {
            get { return type; }
        }
    }

}
