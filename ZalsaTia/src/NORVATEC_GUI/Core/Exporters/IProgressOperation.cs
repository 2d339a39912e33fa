/*
 * Progress source for a long task: callers read title, counts and status text, call Start or
 * CancelAsync, and listen for change and completion events.
 */
using System;

namespace NORVATEC_GUI.Core.Exporters
{
	public interface IProgressOperation
	{
		string Title { get; }
        int Total { get; }
		int Current { get; }

		bool Indeterminate { get; }
		string CurrentText { get; }

		void Start();
		void CancelAsync();

		event EventHandler ProgressChanged;
		event EventHandler ProgressIndeterminateChanged;
		event EventHandler ProgressTotalChanged;
		event EventHandler Complete;
	}
}
