/*
 * Callbacks for ad state: campaign found, available by id, unavailable, or failed.
 */
namespace GreedyGame.Commons
{

	public interface IAgentListener
	{
		void onAvailable(string campaignId);
	
		void onUnavailable();
	
		void onFound();
	
		void onError(string message);

	}
}
