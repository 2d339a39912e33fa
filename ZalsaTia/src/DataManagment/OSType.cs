namespace ZalsaTia.DataManagment {

	/// <summary>
	/// Enum of the supported operating systems
	/// </summary>
	public enum OSType { Windows, MacOSX }
}
