/*
 * Runs sixteen timed upgrades for the second hospital's counters, rooms, decor and player, plus
 * one energy-refill timer, and keeps their state in PlayerPrefs so it survives restarts. Each
 * upgrade slot i has a level in upgrade_value, a running flag in counter_timer_check and seconds
 * left in get_previous_time, and it uses notification id i + 101. On start and on focus change,
 * the remaining time is rebuilt either from a saved duration and start stamp or from the Android
 * side. The time_sub coroutine then ticks once a second, updating the on-screen counters and
 * raising the level when a timer reaches zero. NotificationCalling starts a timer and
 * stop_notification cancels the native one.
 */
using UnityEngine;

public class Hospital2_store : MonoBehaviour
{
	public const int Energy_Id = 10001;
	/// <summary>
	/// Seconds left until energy refills, filled by Energy_CallBackTimer; it keeps its old value
	/// when no energy timer was saved.
	/// </summary>
	public long get_previous_energy_time;
	/// <summary>
	/// Seconds left per upgrade slot; only indexes 0 to 15 are reached, through notification ids
	/// 101 to 116.
	/// </summary>
	public int[] get_previous_time = new int[50];
	/// <summary>
	/// Current level per slot, starting at 1; the index order matches counter_name.
	/// </summary>
	public int[] upgrade_value = new int[16];
	/// <summary>
	/// True while a slot's upgrade timer is running; the whole array is saved under
	/// counter_timer_on_hospital2 whenever an entry changes.
	/// </summary>
	public bool[] counter_timer_check = new bool[16];
	/// <summary>
	/// PlayerPrefs key for each slot's level, written alongside the combined array under
	/// Hospital2_upgrade_value_key.
	/// </summary>
	public string[] counter_name = new string[]
	{
		"Hospital2Food1_upgrade",
		"Hospital2Food2_upgrade",
		"Hospital2Food3_upgrade",
		"Hospital2Food4_upgrade",
		"Hospital2Food5_upgrade",
		"Hospital2room1_upgrade",
		"Hospital2room2_upgrade",
		"Hospital2room3_upgrade",
		"Hospital2room4_upgrade",
		"Hospital2room5_upgrade",
		"Hospital2room6_upgrade",
		"Hospital2carpet_upgrade",
		"Hospital2entry_floor_upgrade",
		"Hospital2reception_upgrade",
		"Hospital2sofa_upgrade",
		"Hospital2player_upgrade"
	};
	/// <summary>
	/// Number of timers still running after the latest tick; zero ends the countdown loop.
	/// </summary>
	private int count_on;
	public System.DateTime LastTime_Energy;
	private System.DateTime LastTime = default(System.DateTime);
	private System.DateTime currentDate;
	/// <summary>
	/// Minutes and seconds split of the remaining time, used to build the m:ss label.
	/// </summary>
	private int[] min_cal = new int[16];
	private int[] sec_cal = new int[16];
	
	private void Start()
	{
		// Keeps this object alive across scene loads so countdowns keep running while the player
		// moves between scenes.
		UnityEngine.Object.DontDestroyOnLoad(this);
		// On first launch every slot starts at level 1 and only the combined array is written; on
		// later launches each slot's own key is read, and a missing key is created with level 1.
		if (!UnityEngine.PlayerPrefs.HasKey("Hospital2_upgrade_value_key"))
		{
			for (int i = 0; i < 16; i++)
			{
				this.upgrade_value[i] = 1;
			}
			PlayerPrefsX.SetIntArray("Hospital2_upgrade_value_key", this.upgrade_value);
		}
		else
		{
			for (int j = 0; j < 16; j++)
			{
				if (!UnityEngine.PlayerPrefs.HasKey(this.counter_name[j]))
				{
					this.upgrade_value[j] = 1;
					UnityEngine.PlayerPrefs.SetInt(this.counter_name[j], 1);
				}
				else
				{
					this.upgrade_value[j] = UnityEngine.PlayerPrefs.GetInt(this.counter_name[j]);
				}
			}
		}
		// With no saved flags, the default all-false array is stored, so no timer is running.
		if (!UnityEngine.PlayerPrefs.HasKey("counter_timer_on_hospital2"))
		{
			PlayerPrefsX.SetBoolArray("counter_timer_on_hospital2", this.counter_timer_check);
		}
		else
		{
			this.counter_timer_check = PlayerPrefsX.GetBoolArray("counter_timer_on_hospital2");
		}
		// Settles timers that ran out while the game was closed, then starts the per-second
		// countdown.
		this.check_time();
	}
	
	private void check_time()
	{
		this.CallBackTimer();
	}
	
	/// <summary>
	/// Refreshes remaining seconds when app focus changes. Unlike CallBackTimer it never completes
	/// a slot: an expired slot is left at 0 or below with its flag still set, and the first tick of
	/// time_sub takes it below zero and finishes it.
	/// </summary>
	private void only_get_time()
	{
		// Stopping first means the restart below leaves a single countdown instance; two instances
		// would subtract two seconds per real second.
		base.StopCoroutine("time_sub");
		if (gamelogic_engine.isnotification_block)
		{
			string[] time_update = new string[16];
			long[] time_update_long = new long[16];
			for (int i = 0; i < 16; i++)
			{
				if (this.counter_timer_check[i])
				{
					// Key i + 101 holds the full duration in seconds and Date2_ plus that id holds
					// the start time as DateTime binary. Example: 180 stored and 50 seconds
					// elapsed gives 130 left; 200 elapsed gives 0.
					time_update[i] = UnityEngine.PlayerPrefs.GetString((i + 1 + 100).ToString());
					time_update_long[i] = System.Convert.ToInt64(UnityEngine.PlayerPrefs.GetString("Date2_" + (i + 1 + 100)));
					System.DateTime dt = System.DateTime.FromBinary(time_update_long[i]);
					System.DateTime now = System.DateTime.Now;
					System.TimeSpan timeSpan = now.Subtract(dt);
					int sec_diff = (int)timeSpan.TotalSeconds;
					if (int.Parse(time_update[i]) > sec_diff)
					{
						this.get_previous_time[i] = int.Parse(time_update[i]) - sec_diff;
					}
					else
					{
						this.get_previous_time[i] = 0;
					}
				}
			}
		}
		else
		{
			using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("ctx"))
				{
					string[] time_update = new string[16];
					for (int j = 0; j < 16; j++)
					{
						if (this.counter_timer_check[j])
						{
							// On Android the native side reports the seconds left for that
							// notification id directly.
							time_update[j] = androidJavaObject.Call<string>("getCallBackOfNotification", new object[]
							{
								j + 1 + 100
							});
							this.get_previous_time[j] = int.Parse(time_update[j]);
						}
					}
				}
			}
		}
		base.StartCoroutine("time_sub");
	}
	
	/// <summary>
	/// Same recalculation as only_get_time, but a timer found at or past zero is completed at once.
	/// Its flag is cleared, its level is raised by one, both level stores and the flag array are
	/// saved and the save flag is raised. Its timer keys are then deleted, or on Android the native
	/// notification is cancelled.
	/// </summary>
	public void CallBackTimer()
	{
		base.StopCoroutine("time_sub");
		if (gamelogic_engine.isnotification_block)
		{
			string[] time_update = new string[16];
			long[] time_update_long = new long[16];
			for (int i = 0; i < 16; i++)
			{
				if (this.counter_timer_check[i])
				{
					time_update[i] = UnityEngine.PlayerPrefs.GetString((i + 1 + 100).ToString());
					time_update_long[i] = System.Convert.ToInt64(UnityEngine.PlayerPrefs.GetString("Date2_" + (i + 1 + 100)));
					System.DateTime dt = System.DateTime.FromBinary(time_update_long[i]);
					System.DateTime now = System.DateTime.Now;
					System.TimeSpan timeSpan = now.Subtract(dt);
					int sec_diff = (int)timeSpan.TotalSeconds;
					if (int.Parse(time_update[i]) > sec_diff)
					{
						this.get_previous_time[i] = int.Parse(time_update[i]) - sec_diff;
					}
					else
					{
						this.get_previous_time[i] = 0;
						this.counter_timer_check[i] = false;
						this.upgrade_value[i]++;
						PlayerPrefsX.SetIntArray("Hospital2_upgrade_value_key", this.upgrade_value);
						Hospital_SaveData.isSaveDataOnServer = true;
						UnityEngine.PlayerPrefs.SetInt(this.counter_name[i], this.upgrade_value[i]);
						PlayerPrefsX.SetBoolArray("counter_timer_on_hospital2", this.counter_timer_check);
						if (UnityEngine.PlayerPrefs.HasKey((i + 1 + 100).ToString()))
						{
							UnityEngine.PlayerPrefs.DeleteKey((i + 1 + 100).ToString());
						}
						if (UnityEngine.PlayerPrefs.HasKey("Date2_" + (i + 1 + 100)))
						{
							UnityEngine.PlayerPrefs.DeleteKey("Date2_" + (i + 1 + 100));
						}
					}
				}
			}
		}
		else
		{
			using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("ctx"))
				{
					string[] time_update = new string[16];
					for (int i = 0; i < 16; i++)
					{
						if (this.counter_timer_check[i])
						{
							time_update[i] = androidJavaObject.Call<string>("getCallBackOfNotification", new object[]
							{
								i + 1 + 100
							});
							// A value of zero or less from the native side means the time is up.
							if (int.Parse(time_update[i]) > 0)
							{
								this.get_previous_time[i] = int.Parse(time_update[i]);
							}
							else
							{
								this.get_previous_time[i] = 0;
								this.counter_timer_check[i] = false;
								this.upgrade_value[i]++;
								PlayerPrefsX.SetIntArray("Hospital2_upgrade_value_key", this.upgrade_value);
								Hospital_SaveData.isSaveDataOnServer = true;
								UnityEngine.PlayerPrefs.SetInt(this.counter_name[i], this.upgrade_value[i]);
								PlayerPrefsX.SetBoolArray("counter_timer_on_hospital2", this.counter_timer_check);
								this.stop_notification(i + 1 + 100);
							}
						}
					}
				}
			}
		}
		// The restart is unconditional; with no slot running, the first tick sees count_on at 0
		// and does not continue.
		base.StopCoroutine("time_sub");
		base.StartCoroutine("time_sub");
	}
	
	/// <summary>
	/// One tick: it waits a second, decrements each running slot, then starts a fresh instance of
	/// itself while any slot is still running, so the loop ends by itself when the last timer
	/// finishes.
	/// </summary>
	private System.Collections.IEnumerator time_sub()
	{
		yield return new WaitForSeconds(1f);
		this.count_on = 0;
		for (int i = 0; i < 16; i++)
		{
			if (this.counter_timer_check[i])
			{
				this.count_on++;
				this.get_previous_time[i]--;
				// Completion mirrors CallBackTimer and also refreshes the upgrade screen when it
				// is open.
				if (this.get_previous_time[i] <= 0)
				{
					this.min_cal[i] = 0;
					this.sec_cal[i] = 0;
					this.get_previous_time[i] = 0;
					this.counter_timer_check[i] = false;
					this.upgrade_value[i]++;
					PlayerPrefsX.SetIntArray("Hospital2_upgrade_value_key", this.upgrade_value);
					UnityEngine.PlayerPrefs.SetInt(this.counter_name[i], this.upgrade_value[i]);
					PlayerPrefsX.SetBoolArray("counter_timer_on_hospital2", this.counter_timer_check);
					Hospital_SaveData.isSaveDataOnServer = true;
					if (UnityEngine.PlayerPrefs.HasKey((i + 1 + 100).ToString()))
					{
						UnityEngine.PlayerPrefs.DeleteKey((i + 1 + 100).ToString());
					}
					if (UnityEngine.PlayerPrefs.HasKey("Date2_" + (i + 1 + 100)))
					{
						UnityEngine.PlayerPrefs.DeleteKey("Date2_" + (i + 1 + 100));
					}
					// Scene UI is touched only when the resort_upgrade object exists; counter
					// objects are named counter1 to counter16, one past the slot index.
					if (UnityEngine.GameObject.Find("resort_upgrade") != null)
					{
						UnityEngine.GameObject.Find("UI Root").GetComponent<Hospital2_upgrade_ui>().finish_now_stop_prompt();
						UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).transform.Find("timer_on/timer_value").GetComponent<TextMesh>().text = "0:00";
						UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).transform.Find("timer_on").gameObject.SetActive(false);
						if (UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital2_upgrade_detail>() != null)
						{
							UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital2_upgrade_detail>().min_remaining = 0;
							UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital2_upgrade_detail>().timer_on = false;
							UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital2_upgrade_detail>().current_upgrade = this.upgrade_value[i];
							UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital2_upgrade_detail>().show_effect();
							UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital2_upgrade_detail>().set_updated_counter();
						}
					}
					// The native notification is cancelled only when native notifications are in
					// use.
					if (!gamelogic_engine.isnotification_block)
					{
						this.stop_notification(i + 1 + 100);
					}
				}
				else
				{
					// Example: 130 seconds gives 2 minutes and 10 seconds, shown as 2:10; 125
					// gives 2:05 through the zero-padding branch below.
					this.min_cal[i] = this.get_previous_time[i] / 60;
					this.sec_cal[i] = this.get_previous_time[i] % 60;
					if (UnityEngine.GameObject.Find("resort_upgrade") != null)
					{
						if (UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital2_upgrade_detail>() != null)
						{
							UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital2_upgrade_detail>().timer_on = true;
							UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital2_upgrade_detail>().min_remaining = this.min_cal[i];
						}
						UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).transform.Find("timer_on").gameObject.SetActive(true);
						if (UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).transform.Find("upgrade_anim") != null)
						{
							UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).transform.Find("upgrade_anim").gameObject.SetActive(false);
						}
						if (this.sec_cal[i] < 10)
						{
							UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).transform.Find("timer_on/timer_value").GetComponent<TextMesh>().text = this.min_cal[i] + ":0" + this.sec_cal[i];
						}
						else
						{
							UnityEngine.GameObject.Find("all_counters/counter" + (i + 1)).transform.Find("timer_on/timer_value").GetComponent<TextMesh>().text = this.min_cal[i] + ":" + this.sec_cal[i];
						}
					}
				}
			}
		}
		// Each tick starts the next one; with nothing running, no further tick is started.
		if (this.count_on == 0)
		{
			base.StopCoroutine("time_sub");
		}
		else
		{
			base.StartCoroutine("time_sub");
		}
		yield break;
	}
	
	/// <summary>
	/// Starts a timer for slot notification_no - 101, so ids must lie in 101 to 116. The length is
	/// local_gems_amount minutes, with 0 treated as 3, which gives 180 seconds. It stops time_sub
	/// and neither restarts it nor sets counter_timer_check.
	/// </summary>
	public void NotificationCalling(int notification_no, string counter_name, int local_gems_amount)
	{
		base.StopCoroutine("time_sub");
		if (local_gems_amount == 0)
		{
			local_gems_amount = 3;
		}
		this.get_previous_time[notification_no - 1 - 100] = local_gems_amount * 60;
		if (gamelogic_engine.isnotification_block)
		{
			// Without native notifications, the duration and start stamp are saved for later
			// recalculation in CallBackTimer and only_get_time.
			UnityEngine.PlayerPrefs.SetString(notification_no.ToString(), this.get_previous_time[notification_no - 1 - 100].ToString());
			UnityEngine.PlayerPrefs.SetString("Date2_" + notification_no, System.DateTime.Now.ToBinary().ToString());
		}
		else
		{
			using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("ctx"))
				{
					// The native notification with this id is cancelled and then scheduled again
					// with the same title, text and delay in seconds.
					androidJavaObject.Call("cancleNotification", new object[]
					{
						"Doctor Dash : Hospital Game",
						"Some items in your store are updated now",
						(long)this.get_previous_time[notification_no - 1 - 100],
						notification_no,
						false,
						true,
						false,
						false,
						true,
						null
					});
				}
			}
			using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("ctx"))
				{
					androidJavaObject.Call("setupNotification", new object[]
					{
						"Doctor Dash : Hospital Game",
						"Some items in your store are updated now",
						(long)this.get_previous_time[notification_no - 1 - 100],
						notification_no,
						false,
						true,
						false,
						false,
						true,
						null
					});
				}
			}
		}
	}
	
	/// <summary>
	/// Zeroes the slot's remaining time and cancels the native notification with this id; apart
	/// from the id, the arguments repeat those used when scheduling.
	/// </summary>
	public void stop_notification(int notification_no)
	{
		this.get_previous_time[notification_no - 1 - 100] = 0;
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("ctx"))
			{
				androidJavaObject.Call("cancleNotification", new object[]
				{
					"Doctor Dash : Hospital Game",
					"Some items in your store are updated now",
					(long)this.get_previous_time[notification_no - 1 - 100],
					notification_no,
					false,
					true,
					false,
					false,
					true,
					null
				});
			}
		}
	}
	
	/// <summary>
	/// Each focus change rebuilds the remaining times from saved or native data.
	/// </summary>
	private void OnApplicationFocus()
	{
		this.only_get_time();
	}
	
	/// <summary>
	/// The energy refill uses the fixed id 10001 and a Date_ prefix, kept apart from the slots'
	/// Date2_ keys; the cast to long drops fractional seconds.
	/// </summary>
	public void Energy_NotificationCalling(double time)
	{
		if (gamelogic_engine.isnotification_block)
		{
			UnityEngine.PlayerPrefs.SetString(Hospital2_store.Energy_Id.ToString(), ((long)time).ToString());
			UnityEngine.PlayerPrefs.SetString("Date_" + Hospital2_store.Energy_Id, System.DateTime.Now.ToBinary().ToString());
		}
		else
		{
			using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("ctx"))
				{
					androidJavaObject.Call("cancleNotification", new object[]
					{
						"Doctor Dash : Hospital Game",
						"your energy is full .Come and cure patients",
						(long)time,
						Hospital2_store.Energy_Id,
						false,
						true,
						false,
						false,
						true,
						null
					});
				}
			}
			using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("ctx"))
				{
					androidJavaObject.Call("setupNotification", new object[]
					{
						"Doctor Dash : Hospital Game",
						"your energy is full .Come and cure patients",
						(long)time,
						Hospital2_store.Energy_Id,
						false,
						true,
						false,
						false,
						true,
						null
					});
				}
			}
		}
	}
	
	/// <summary>
	/// Rebuilds the seconds until energy is full into get_previous_energy_time, clamped at 0.
	/// Example: 600 saved and 650 elapsed gives 0. Both saved keys must exist, or the value is left
	/// unchanged.
	/// </summary>
	public void Energy_CallBackTimer()
	{
		if (gamelogic_engine.isnotification_block)
		{
			if (UnityEngine.PlayerPrefs.HasKey(Hospital2_store.Energy_Id.ToString()) && UnityEngine.PlayerPrefs.HasKey("Date_" + Hospital2_store.Energy_Id))
			{
				string time_update1 = UnityEngine.PlayerPrefs.GetString(Hospital2_store.Energy_Id.ToString());
				long time_update_long1 = System.Convert.ToInt64(UnityEngine.PlayerPrefs.GetString("Date_" + Hospital2_store.Energy_Id));
				System.DateTime dt = System.DateTime.FromBinary(time_update_long1);
				System.DateTime now = System.DateTime.Now;
				System.TimeSpan timeSpan = now.Subtract(dt);
				int sec_diff1 = (int)timeSpan.TotalSeconds;
				if (int.Parse(time_update1) > sec_diff1)
				{
					this.get_previous_energy_time = int.Parse(time_update1) - sec_diff1;
				}
				else
				{
					this.get_previous_energy_time = 0L;
				}
			}
		}
		else
		{
			using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("ctx"))
				{
					string time_update1 = androidJavaObject.Call<string>("getCallBackOfNotification", new object[]
					{
						Hospital2_store.Energy_Id
					});
					this.get_previous_energy_time = System.Convert.ToInt64(time_update1);
					if (this.get_previous_energy_time <= 0L)
					{
						this.get_previous_energy_time = 0L;
					}
				}
			}
		}
	}
}
