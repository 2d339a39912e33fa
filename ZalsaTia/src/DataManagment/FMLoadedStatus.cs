namespace ZalsaTia.DataManagment {

	/// <summary>
	/// All possible situations that FM could be loaded
	/// </summary>
	public enum FMLoadedStatus { ProcessNotFound, Loaded, UnsupportedVersion, NotLoaded, NotLoaded_RequiresElevation, SupportedButNotLoaded }
}
