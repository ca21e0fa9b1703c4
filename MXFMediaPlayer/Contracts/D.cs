namespace Contracts
{
	/// <summary>
	/// A dialog whose caption and message its caller sets.
	/// </summary>
	public interface D
	{
		/// <summary>Sets the caption.</summary>
		void A(string caption);
		/// <summary>Sets the message.</summary>
		void a(string message);
	}
}
