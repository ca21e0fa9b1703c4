namespace Contracts
{
	using System;

	/// <summary>
	/// Base of the cancel dialogs: A raises the cancel to whoever listens.
	/// </summary>
	public class B : System.Windows.Forms.Form
	{
		public event EventHandler Canceled;

		protected virtual void A(EventArgs e)
		{
			if (Canceled != null)
			{
				Canceled(this, e);
			}
		}
	}
}
