using CalraTra.Commons;
namespace CalraTra.Commons
{

	public interface IAgentListener
	{
		void onAvailable(string campaignId);
	
		void onUnavailable();
	
		void onFound();
	
		void onError(string message);

	}
}
