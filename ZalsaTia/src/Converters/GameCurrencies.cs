namespace ZalsaTia.Converters {

	/// <summary>
	/// Currency type Euro, Dollar, or Pound
	/// </summary>
	public enum GameCurrencies { Euro, Dollar, Pound };
}
