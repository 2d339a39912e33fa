namespace ZalsaTia.Converters {

	/// <summary>
	/// Distance type Meters or Yards
	/// </summary>
	public enum Distance { Meters, Yards };
}
