/*
 * A base class whose ToString uses reflection to list every public instance property as name=value
 * pairs in braces, e.g. {Id=3, Name=Ann}.
 */
using System.Text;
using System.Reflection;

namespace System.Linq.Dynamic
{
    public abstract class DynamicClass
    {
        public override string ToString()
        {
            PropertyInfo[] props = this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            for (int i = 0; i < props.Length; i++)
            {
                if (i > 0) sb.Append(", ");
                sb.Append(props[i].Name);
                sb.Append("=");
                // A null value appends nothing, which gives Name= with an empty value.
                sb.Append(props[i].GetValue(this, null));
            }
            sb.Append("}");
            return sb.ToString();
        }
    }
}
