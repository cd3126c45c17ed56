using System.Collections.Generic;
namespace GreedyGame.Commons
{
	/** Configuration for Ad-Mediation that GreedyGame supports*/
	public class GGAdConfig
	{
		/// <summary>
		/// Every flag starts false except crashEnable, so a new config enables no mediation and
		/// leaves crash reporting on.
		/// </summary>
		private bool ggNpa = false;
		private bool admobEnable = false;
		private bool mopubEnable = false;
		private bool fanEnable = false;
		private bool crashEnable = true;
		/// <summary>
		/// Null until setListener is called, and getListener returns it unchanged.
		/// </summary>
		private IAgentListener listener = null;
		private List<string> unitList = new List<string>();
	
		/** To Enable Admob as a Adview Provider in GreedyGame SDK*/
		public void enableAdmobMediation(bool enable)
		{
			admobEnable = enable;
		}

		/** To Enable Mopub as a Adview Provider in GreedyGame SDK*/
		public void enableMopubMediation(bool enable)
		{
			mopubEnable = enable;
		}

		/**To Enable FaceBook Audience network as a Adview Provider in GreedyGame SDK*/
		public void enableFacebookMediation(bool enable)
		{
			fanEnable = enable;
		}

		/**To Enable or Disable Crash Reporting*/
		public void enableCrashReporting(bool enable)
		{
			crashEnable = enable;
		}

		/**Set callback for Adview State response */
		public void setListener(IAgentListener list)
		{
			listener = list;
		}

		/**List of Adview type in the current scene*/
		public void addUnitList(List<string> list)
		{
			// Stores the caller's list itself, not a copy, so later changes to that list show
			// through getUnitList; null is stored as given.
			unitList = list;
		}

		/**To Enforce Non-Personalized Ads*/
		public void enableNpa(bool enforce)
		{
			ggNpa = enforce;
		}

		//GETTERS


		public bool getAdmobEnable()
		{
			return admobEnable;
		}

		public bool getMopubEnable()
		{
			return mopubEnable;
		}

		public bool getFanEnable()
		{
			return fanEnable;
		}

		public bool getCrashEnable()
		{
			return crashEnable;
		}

		public IAgentListener getListener()
		{
			return listener;
		}

		public List<string> getUnitList()
		{
			return unitList;
		}

		public bool getGgNpa()
		{
			return ggNpa;
		}
	}

}
