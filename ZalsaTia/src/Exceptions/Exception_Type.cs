namespace ZalsaTia.Exceptions {

	/// <summary>
	/// This enumerator defines the possible exceptions type
	/// </summary>
	public enum Exception_Type { ERROR, WARNING, INFORMATION };
}
