/*
 * Lets Java code invoke these state callbacks on a C# subclass, via AndroidJavaProxy implementing
 * a Java interface.
 */
using UnityEngine;

namespace GreedyGame.Commons
{
	public abstract class UnityStateListener : AndroidJavaProxy
	{
		/// <summary>
		/// java is the implemented interface's full Java name.
		/// </summary>
		public UnityStateListener(string java) : base(java)
		{
		}
	
	
		public abstract void onFound();
	
		public abstract void onAvailable(string campaignId);
	
		public abstract void onUnavailable();
	
		public abstract void onError(string message);

		public abstract int hashCode();

		public abstract bool equals(AndroidJavaObject obj);
	}
}
