using System;

namespace BrineLix
{
	/// <summary>
	/// Carries the message of a rejected entry to ValueError handlers.
	/// </summary>
	public class ValueErrorEventArgs : EventArgs
	{
		public string ErrorMessage { get; set; }
	}
}
