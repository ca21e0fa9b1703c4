namespace Contracts
{
	using System;

	/// <summary>
	/// Base of the cancel dialogs: OnCanceled raises the cancel to whoever listens.
	/// </summary>
	public class CancelDialogBase : System.Windows.Forms.Form
	{
		public event EventHandler Canceled;

		protected virtual void OnCanceled(EventArgs e)
		{
			if (Canceled != null)
			{
				Canceled(this, e);
			}
		}
	}
}
