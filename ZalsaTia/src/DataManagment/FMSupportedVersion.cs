using ZalsaTia.ProcessFunctions;

namespace ZalsaTia.DataManagment {

	/// <summary>
	/// Defines the interface of a supported version
	/// </summary>
	public interface FMSupportedVersion {

		//----------------------------------------------
		// Properties
		//----------------------------------------------
		#region Properties

		/// <summary>
		/// The description of the operating system
		/// </summary>
		OSType OperatingSystem { get; }

		/// <summary>
		/// The description of the game version
		/// </summary>
		string Description { get; }

		/// <summary>
		/// The MD5 hash of the game unity3d file
		/// </summary>
		string MD5 { get; }

		/// <summary>
		/// Checks if the provided process is supported by this version or not
		/// </summary>
		/// <param name="process">The process to be veryfied</param>
		bool SupportsProcess(GameProcess process, AccessMethod method);

		/// <summary>
		/// The memory adresses for this version of FM
		/// </summary>
		FMObjectsMemoryAddresses MemoryAddresses { get; }

		/// <summary>
		/// Checks that the in-game date read at this version's address is plausible
		/// </summary>
		bool HasValidGameDate();

		/// <summary>
		/// True for a version whose addresses were found at run time
		/// </summary>
		bool GenericVersion { get; }

		#endregion

	}

}
