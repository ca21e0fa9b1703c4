namespace Contracts
{
	/// <summary>
	/// A dialog whose caption and message its caller sets.
	/// </summary>
	public interface IMessageDialog
	{
		/// <summary>Sets the caption.</summary>
		void SetCaption(string caption);
		/// <summary>Sets the message.</summary>
		void SetMessage(string message);
	}
}
