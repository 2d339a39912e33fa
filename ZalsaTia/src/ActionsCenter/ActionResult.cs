namespace ZalsaTia.ActionsCenter {

	/// <summary>
	/// The action result enum
	/// </summary>
	public enum ActionReturnType { ActionExecuted, ActionFailed, ActionFailedReadOnly }

	/// <summary>
	/// The action result enum
	/// </summary>
	public enum ActionResult { ActionExecuted, ActionNotExecuted };
}
