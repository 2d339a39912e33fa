namespace ZalsaTia.FastDynamicPropertyAccessor {

	/// <summary>
	/// Defines the interface that should have all the property accessor classes
	/// </summary>
	public interface IPropertyAccessor {
		/// <summary>
		/// Reads this accessor's property from target, and Set writes value to it.
		/// </summary>
		object Get(object target);
		void Set(object target, object value);
	}
}
