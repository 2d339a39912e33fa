using System;

namespace ZalsaTia.DataManagment {

	/// <summary>
	/// A supported version whose addresses are found at run time and kept as a code, so that a
	/// game build with no class of its own can be read.
	/// </summary>
	public interface FMGenericVersion : FMSupportedVersion {

		string DetectedVersion { get; set; }

		bool LoadCode(string code);

		bool LoadFromCode();

		bool LoadFromFile(string filepath);

		bool SaveToFile(bool generateCodeAgain = false);

		string GetGenericVersionCode();

		bool AutoDetect();

		bool SetIngameDate(DateTime date);

		bool SetSaveGameID(int id);

		bool SetActiveObject(int id);

		bool SetRightFinancesAndDomesticLeague();
	}
}
