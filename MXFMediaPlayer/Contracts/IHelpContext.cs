/*
 * Declares two ways to request help: one for a named topic, one without a topic.
 */
namespace Contracts {
	public interface IHelpContext {
		void ShowHelp(string topic);
		void ShowHelp();
	}
}
