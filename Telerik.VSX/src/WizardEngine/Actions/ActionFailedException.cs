using System;

namespace Telerik.VSX.WizardEngine.Actions
{
	/// <summary>
	/// Represents an exception that occured during Action processing.
	/// </summary>
	public class ActionFailedException : Exception
	{
		/// <summary>
		/// Keeps the underlying error as the inner exception of the failure.
		/// </summary>
		public ActionFailedException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
