/*
 * Tracks timed upgrades for sixteen hospital counters and an energy refill timer. Their state
 * lives in PlayerPrefs, and unless gamelogic_engine.isnotification_block is set, the countdown is
 * handed to Android local notifications. Start loads levels, timer flags and timestamps, then
 * CallBackTimer checks each running timer against elapsed real time, finishes any that expired,
 * and starts the time_sub coroutine. time_sub ticks once a second and restarts itself while any
 * timer is on. Counter slot i is tied to notification id i + 101, used both as a PlayerPrefs key
 * and as the Android notification number, and NotificationCalling starts a timer's clock.
 */
using UnityEngine;
using System.Collections;
using System;

public class Hospital_store : MonoBehaviour
{
    /// <summary>
    /// Remaining seconds of each counter's upgrade timer, indexed like counter_name; the loops
    /// below only use the first counter_name.Length slots.
    /// </summary>
    public int[] get_previous_time = new int[50];
    /// <summary>
    /// Upgrade level per counter, starting at 1 and raised by one each time that counter's timer
    /// reaches zero.
    /// </summary>
    public int[] upgrade_value = new int[16];
    /// <summary>
    /// True while a counter's upgrade timer is running; it is saved as a bool array so timers carry
    /// over between sessions.
    /// </summary>
    public bool[] counter_timer_check = new bool[16];
    /// <summary>
    /// Seconds left until energy refills, as computed by Energy_CallBackTimer; zero when the timer
    /// is done.
    /// </summary>
    public long get_previous_energy_time;
    /// <summary>
    /// Holds the energy timestamp saved by the previous session, read before Start overwrites the
    /// stored value with the current time.
    /// </summary>
    public System.DateTime LastTime_Energy;


    /// <summary>
    /// PlayerPrefs keys holding each counter's upgrade level; this order defines the slot index
    /// used by every per-counter array and the notification id i + 101.
    /// </summary>
    public string[] counter_name = new string[] { "HospitalFood1_upgrade", "HospitalFood2_upgrade", "HospitalFood3_upgrade", "HospitalFood4_upgrade",
    "HospitalFood5_upgrade", "Hospitalroom1_upgrade", "Hospitalroom2_upgrade", "Hospitalroom3_upgrade", "Hospitalroom4_upgrade",
    "Hospitalroom5_upgrade", "Hospitalroom6_upgrade", "Hospitalcarpet_upgrade", "Hospitalentry_floor_upgrade",
    "Hospitalreception_upgrade", "Hospitalsofa_upgrade", "Hospitalplayer_upgrade" };

    private System.DateTime LastTime;
    private System.DateTime currentDate;
    /// <summary>
    /// Minute and second parts of the remaining time, split only to build the countdown label.
    /// </summary>
    private int[] min_cal = new int[16];
    private int[] sec_cal = new int[16];
    /// <summary>
    /// Number of running timers seen in the latest tick; zero ends the ticker loop.
    /// </summary>
    private int count_on;

    /// <summary>
    /// Notification id and PlayerPrefs key for the energy timer, outside the counter id range 101
    /// to 116.
    /// </summary>
    public const int Energy_Id = 10001;



    void Start()
    {
        // Keeps this object, and with it the time_sub ticker and the loaded arrays, alive across
        // scene loads.
        DontDestroyOnLoad(this);

        if (!PlayerPrefs.HasKey("last_time_hospitalplay"))
        {
            LastTime = System.DateTime.Now;
            PlayerPrefs.SetString("last_time_hospitalplay", LastTime.ToBinary() + "");
        }
        else
        {
            // Timestamps are stored as the string form of DateTime.ToBinary and restored with
            // FromBinary.
            long temp = Convert.ToInt64(PlayerPrefs.GetString("last_time_hospitalplay"));
            LastTime = System.DateTime.FromBinary(temp);
        }

        // First run: every counter starts at level 1 and only the array key is written; the
        // per-name keys are created by the else branch on a later start.
        if (!PlayerPrefs.HasKey("Hospital_upgrade_value_key"))
        {
            for (int i = 0; i < upgrade_value.Length; i++)
            {
                upgrade_value[i] = 1;
            }
            PlayerPrefsX.SetIntArray("Hospital_upgrade_value_key", upgrade_value);

        }
        else
        {
            // Later runs read each level from its per-name key, defaulting a missing one to 1 and
            // writing that back.
            for (int i = 0; i < upgrade_value.Length; i++)
            {
                if (!PlayerPrefs.HasKey(counter_name[i]))
                {
                    upgrade_value[i] = 1;
                    PlayerPrefs.SetInt(counter_name[i], 1);
                }
                else
                {
                    upgrade_value[i] = PlayerPrefs.GetInt(counter_name[i]);

                }
            }
        }


        // On first run every flag is false, so no timer is running.
        if (!PlayerPrefs.HasKey("counter_timer_on_hospital"))
        {
            PlayerPrefsX.SetBoolArray("counter_timer_on_hospital", counter_timer_check);

        }
        else
        {
            counter_timer_check = PlayerPrefsX.GetBoolArray("counter_timer_on_hospital");
        }

        /// energy
        if (!PlayerPrefs.HasKey("Hospital_first_time_energy_set"))
        {
            LastTime_Energy = System.DateTime.Now;
            PlayerPrefs.SetString("Hospital_first_time_energy_set", LastTime_Energy.ToBinary() + "");
        }
        else
        {
            // The previous session's energy timestamp goes into LastTime_Energy, then the stored
            // value is replaced by now, so the next start measures from this session.
            long temp = Convert.ToInt64(PlayerPrefs.GetString("Hospital_first_time_energy_set"));
            LastTime_Energy = System.DateTime.FromBinary(temp);
            PlayerPrefs.SetString("Hospital_first_time_energy_set", System.DateTime.Now.ToBinary() + "");
        }
        // Reconciles timers with elapsed time before anything reads them.
        check_time();
    }
    void check_time()
    {

        CallBackTimer();
        save_time();


    }


    /// <summary>
    /// Recomputes remaining seconds for running timers without finishing any: an expired timer is
    /// left at 0 with its flag still on, and the next time_sub tick completes it.
    /// </summary>
    void only_get_time()
    {

        // The ticker is stopped first so it cannot decrement values while they are being replaced.
        StopCoroutine("time_sub");
        if (gamelogic_engine.isnotification_block)
        {
            string[] time_update = new string[16];
            long[] time_update_long = new long[16];
            for (int i = 0; i < counter_name.Length; i++)
            {
                if (counter_timer_check[i])
                {
                    // Block mode: key "<id>" holds the total seconds and "Date_<id>" the start
                    // time, so remaining time is total minus elapsed.
                    time_update[i] = PlayerPrefs.GetString(((i + 1) + 100).ToString());
                    time_update_long[i] = Convert.ToInt64(PlayerPrefs.GetString("Date_" + (i + 1 + 100)));
                    System.DateTime counter_time = System.DateTime.FromBinary(time_update_long[i]);
                    System.DateTime currentDate = System.DateTime.Now;
                    System.TimeSpan difference = currentDate.Subtract(counter_time);
                    int sec_diff = (int)difference.TotalSeconds;
                    if (int.Parse(time_update[i]) > sec_diff)
                    {
                        int tim = int.Parse(time_update[i]) - sec_diff;
                        get_previous_time[i] = tim;
                    }
                    else
                    {
                        get_previous_time[i] = 0;
                    }
                }
            }
        }
        else
        {
            using (AndroidJavaClass up1 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject up2 = up1.GetStatic<AndroidJavaObject>("ctx"))
                {
                    string[] time_update = new string[16];
                    for (int i = 0; i < counter_name.Length; i++)
                    {
                        if (counter_timer_check[i])
                        {
                            {
                                // Without the block flag, the Android side owns the countdown and
                                // returns the remaining seconds as a string.
                                time_update[i] = up2.Call<string>("getCallBackOfNotification", new object[] { (i + 1 + 100) });
                                get_previous_time[i] = int.Parse(time_update[i]);
                            }
                        }
                    }
                }
            }
        }
        StartCoroutine("time_sub");
    }
    /// <summary>
    /// Same reconciliation as only_get_time, but an expired timer is finished here: level raised,
    /// flag cleared, both level stores and the flag array saved, a server save requested, and the
    /// timer's stored keys or Android notification removed.
    /// </summary>
    public void CallBackTimer()
    {
        StopCoroutine("time_sub");
        if (gamelogic_engine.isnotification_block)
        {
            string[] time_update = new string[16];
            long[] time_update_long = new long[16];

            for (int i = 0; i < counter_name.Length; i++)
            {
                if (counter_timer_check[i])
                {
                    time_update[i] = PlayerPrefs.GetString(((i + 1) + 100).ToString());
                    time_update_long[i] = Convert.ToInt64(PlayerPrefs.GetString("Date_" + (i + 1 + 100)));
                    System.DateTime counter_time = System.DateTime.FromBinary(time_update_long[i]);
                    System.DateTime currentDate = System.DateTime.Now;
                    System.TimeSpan difference = currentDate.Subtract(counter_time);
                    int sec_diff = (int)difference.TotalSeconds;
                    // Example: 300 seconds stored and 120 elapsed leaves 180; with 400 elapsed the
                    // else branch completes the upgrade.
                    if (int.Parse(time_update[i]) > sec_diff)
                    {
                        int tim = int.Parse(time_update[i]) - sec_diff;
                        get_previous_time[i] = tim;
                    }
                    else
                    {
                        get_previous_time[i] = 0;
                        counter_timer_check[i] = false;
                        upgrade_value[i]++;
                        PlayerPrefsX.SetIntArray("Hospital_upgrade_value_key", upgrade_value);
                        Hospital_SaveData.isSaveDataOnServer = true;
                        PlayerPrefs.SetInt(counter_name[i], upgrade_value[i]);
                        PlayerPrefsX.SetBoolArray("counter_timer_on_hospital", counter_timer_check);
                        if (PlayerPrefs.HasKey("" + ((i + 1) + 100)))
                            PlayerPrefs.DeleteKey("" + ((i + 1) + 100));
                        if (PlayerPrefs.HasKey("Date_" + (i + 1 + 100)))
                            PlayerPrefs.DeleteKey("Date_" + (i + 1 + 100));


                    }
                }
            }
        }
        else
        {
            using (AndroidJavaClass up1 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject up2 = up1.GetStatic<AndroidJavaObject>("ctx"))
                {
                    string[] time_update = new string[16];
                    for (int i = 0; i < counter_name.Length; i++)
                    {
                        if (counter_timer_check[i])
                        {
                            // A value of zero or less from Android means the timer has run out.
                            time_update[i] = up2.Call<string>("getCallBackOfNotification", new object[] { (i + 1 + 100) });
                            if (int.Parse(time_update[i]) > 0)
                            {

                                get_previous_time[i] = int.Parse(time_update[i]);

                            }
                            else
                            {
                                get_previous_time[i] = 0;
                                counter_timer_check[i] = false;
                                upgrade_value[i]++;
                                PlayerPrefsX.SetIntArray("Hospital_upgrade_value_key", upgrade_value);
                                Hospital_SaveData.isSaveDataOnServer = true;
                                PlayerPrefs.SetInt(counter_name[i], upgrade_value[i]);
                                PlayerPrefsX.SetBoolArray("counter_timer_on_hospital", counter_timer_check);
                                stop_notification(i + 1 + 100);

                            }
                        }
                    }
                }
            }
        }
        // Stopping before starting leaves a single ticker running, even if one was already going.
        StopCoroutine("time_sub");
        StartCoroutine("time_sub");
    }
    /// <summary>
    /// Each tick waits one second and then takes one second off every running timer. A timer that
    /// reaches zero is completed as in CallBackTimer and its counter view is reset; otherwise its
    /// label shows m:ss.
    /// </summary>
    IEnumerator time_sub()
    {
        yield return new WaitForSeconds(1f);
        count_on = 0;
        for (int i = 0; i < counter_name.Length; i++)
        {
            if (counter_timer_check[i])
            {
                count_on++;
                // The decrement comes before the check, so a timer left at 0 by only_get_time
                // finishes on the next tick.
                get_previous_time[i]--;
                if (get_previous_time[i] <= 0)
                {
                    min_cal[i] = 0;
                    sec_cal[i] = 0;
                    get_previous_time[i] = 0;
                    counter_timer_check[i] = false;
                    upgrade_value[i]++;
                    PlayerPrefsX.SetIntArray("Hospital_upgrade_value_key", upgrade_value);
                    PlayerPrefs.SetInt(counter_name[i], upgrade_value[i]);
                    PlayerPrefsX.SetBoolArray("counter_timer_on_hospital", counter_timer_check);
                    Hospital_SaveData.isSaveDataOnServer = true;

                    if (PlayerPrefs.HasKey("" + ((i + 1) + 100)))
                        PlayerPrefs.DeleteKey("" + ((i + 1) + 100));
                    if (PlayerPrefs.HasKey("Date_" + (i + 1 + 100)))
                        PlayerPrefs.DeleteKey("Date_" + (i + 1 + 100));

                    // UI updates run only while an object named "resort_upgrade" exists; counter
                    // i's view is found at "all_counters/counter<i+1>".
                    if (GameObject.Find("resort_upgrade") != null)
                    {
                        GameObject.Find("UI Root").GetComponent<Hospital_upgrade_ui>().finish_now_stop_prompt();
                        GameObject.Find("all_counters/counter" + (i + 1)).transform.Find("timer_on/timer_value").GetComponent<TextMesh>().text = "0:00";
                        GameObject.Find("all_counters/counter" + (i + 1)).transform.Find("timer_on").gameObject.SetActive(false);

                        if (GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital_upgrade_detail>() != null)
                        {
                            GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital_upgrade_detail>().min_remaining = 0;
                            GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital_upgrade_detail>().timer_on = false;
                            GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital_upgrade_detail>().current_upgrade = upgrade_value[i];
                            GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital_upgrade_detail>().show_effect();
                            GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital_upgrade_detail>().set_updated_counter();

                        }
                    }
                    // On Android, the counter's scheduled notification is cancelled once the
                    // upgrade completes in game.
                    if (!gamelogic_engine.isnotification_block)
                    {
                        stop_notification(i + 1 + 100);
                    }
                }
                else
                {

                    // Example: 125 seconds gives 2 minutes and 5 seconds, shown as "2:05" because
                    // seconds below 10 get a leading zero.
                    min_cal[i] = get_previous_time[i] / 60;
                    sec_cal[i] = get_previous_time[i] % 60;


                    if (GameObject.Find("resort_upgrade") != null)
                    {
                        if (GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital_upgrade_detail>() != null)
                        {
                            GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital_upgrade_detail>().timer_on = true;
                            GameObject.Find("all_counters/counter" + (i + 1)).GetComponent<Hospital_upgrade_detail>().min_remaining = min_cal[i];
                        }


                        GameObject.Find("all_counters/counter" + (i + 1)).transform.Find("timer_on").gameObject.SetActive(true);
                        if (GameObject.Find("all_counters/counter" + (i + 1)).transform.Find("upgrade_anim") != null)
                        {
                            GameObject.Find("all_counters/counter" + (i + 1)).transform.Find("upgrade_anim").gameObject.SetActive(false);
                        }

                        if (sec_cal[i] < 10)
                            GameObject.Find("all_counters/counter" + (i + 1)).transform.Find("timer_on/timer_value").GetComponent<TextMesh>().text = min_cal[i] + ":0" + sec_cal[i];
                        else
                            GameObject.Find("all_counters/counter" + (i + 1)).transform.Find("timer_on/timer_value").GetComponent<TextMesh>().text = min_cal[i] + ":" + sec_cal[i];
                    }

                }
            }
        }


        // Starting a fresh copy here makes the one-second loop repeat; with no running timers the
        // loop ends until CallBackTimer or only_get_time starts it again.
        if (count_on == 0)
            StopCoroutine("time_sub");
        else
            StartCoroutine("time_sub");

    }
    /// <summary>
    /// Starts a counter's timer: local_gems_amount is taken as minutes, with 0 meaning 3, so 5
    /// gives 300 seconds. notification_no maps back to slot notification_no - 101, e.g. 105 is slot
    /// 4. counter_timer_check is not set and time_sub is not restarted here.
    /// </summary>
    public void NotificationCalling(int notification_no, string counter_name, int local_gems_amount)
    {
        StopCoroutine("time_sub");
        if (local_gems_amount == 0)
        {
            local_gems_amount = 3;
        }
        get_previous_time[notification_no - 1 - 100] = local_gems_amount * 60;
        if (gamelogic_engine.isnotification_block)
        {
            PlayerPrefs.SetString(notification_no.ToString(), get_previous_time[notification_no - 1 - 100] + "");
            PlayerPrefs.SetString("Date_" + notification_no, System.DateTime.Now.ToBinary() + "");
        }
        else
        {
            using (AndroidJavaClass opener1 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject opener2 = opener1.GetStatic<AndroidJavaObject>("ctx"))
                {
                    // Any notification already scheduled under this id is cancelled before the new
                    // one is set up.
                    opener2.Call("cancleNotification", new object[] { "Doctor Dash : Hospital Game", "Some items in your store are updated now",
			(long)get_previous_time[notification_no - 1 - 100], notification_no, false, true, false, false, true, null });
                }
            }

            using (AndroidJavaClass opener1 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject opener2 = opener1.GetStatic<AndroidJavaObject>("ctx"))
                {
                    opener2.Call("setupNotification", new object[] { "Doctor Dash : Hospital Game", "Some items in your store are updated now", (long)get_previous_time[notification_no - 1 - 100],
			notification_no, false, true, false, false, true, null });
                }
            }
        }
    }



    /// <summary>
    /// Zeroes the slot's remaining time and cancels its Android notification, calling Android
    /// whatever the block flag says.
    /// </summary>
    public void stop_notification(int notification_no)
    {
        get_previous_time[notification_no - 1 - 100] = 0;
        using (AndroidJavaClass opener1 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject opener2 = opener1.GetStatic<AndroidJavaObject>("ctx"))
            {
                opener2.Call("cancleNotification", new object[] { "Doctor Dash : Hospital Game", "Some items in your store are updated now",
			(long)get_previous_time[notification_no - 1 - 100], notification_no, false, true, false, false, true, null });
            }
        }
    }

    /// <summary>
    /// Records now as the last play time, in the same ToBinary string format Start reads.
    /// </summary>
    public void save_time()
    {
        PlayerPrefs.SetString("last_time_hospitalplay", System.DateTime.Now.ToBinary() + "");
    }

    /// <summary>
    /// Refreshes remaining times through only_get_time whenever Unity delivers this focus callback.
    /// </summary>
    void OnApplicationFocus()
    {
        only_get_time();
    }
    /// <summary>
    /// Starts the energy timer for time seconds, truncated to a whole number, using the same two
    /// storage paths as NotificationCalling under Energy_Id.
    /// </summary>
    public void Energy_NotificationCalling(double time)
    {     
            
            if (gamelogic_engine.isnotification_block)
	    {
	        PlayerPrefs.SetString(Energy_Id.ToString(), ((long)time).ToString());
	        PlayerPrefs.SetString("Date_" + Energy_Id,System.DateTime.Now.ToBinary() + "");
	    }
	    else
	    {
	        using (AndroidJavaClass opener1 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
	        {
	            using (AndroidJavaObject opener2 = opener1.GetStatic<AndroidJavaObject>("ctx"))
	            {
	                opener2.Call("cancleNotification", new object[] { "Doctor Dash : Hospital Game", "your energy is full .Come and cure patients",
			(long)time, Energy_Id, false, true, false, false, true, null });
	            }
	        }

	        using (AndroidJavaClass opener1 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
	        {
	            using (AndroidJavaObject opener2 = opener1.GetStatic<AndroidJavaObject>("ctx"))
	            {
	                opener2.Call("setupNotification", new object[] { "Doctor Dash : Hospital Game", "your energy is full .Come and cure patients", (long)time,
			Energy_Id, false, true, false, false, true, null });
	            }
	        }
	    }
    }


    /// <summary>
    /// Sets get_previous_energy_time to the seconds left on the energy timer, clamped at zero. In
    /// block mode, if either stored key is missing the field keeps its previous value.
    /// </summary>
    public void Energy_CallBackTimer()
    {


        if (gamelogic_engine.isnotification_block)
        {
            if (PlayerPrefs.HasKey(Energy_Id.ToString()) && PlayerPrefs.HasKey("Date_"+Energy_Id))
            {
                string time_update1 = PlayerPrefs.GetString(Energy_Id.ToString());
                long time_update_long1 = Convert.ToInt64(PlayerPrefs.GetString("Date_" + Energy_Id));
                System.DateTime counter_time1 = System.DateTime.FromBinary(time_update_long1);
                System.DateTime currentDate1 = System.DateTime.Now;
                System.TimeSpan difference1 = currentDate1.Subtract(counter_time1);
                int sec_diff1 = (int)difference1.TotalSeconds;
                // Example: 600 stored and 650 elapsed gives 0.
                if (int.Parse(time_update1) > sec_diff1)
                {
                    int tim1 = int.Parse(time_update1) - sec_diff1;
                    get_previous_energy_time = tim1;
                }
                else
                {
                    get_previous_energy_time = 0;
                }

            }
        }
        else
        {
            using (AndroidJavaClass energy1 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject energy2 = energy1.GetStatic<AndroidJavaObject>("ctx"))
                {

                    string time_update1 = energy2.Call<string>("getCallBackOfNotification", new object[] { Energy_Id });
                    get_previous_energy_time = Convert.ToInt64(time_update1);
                    if (get_previous_energy_time <= 0)
                    {
                        get_previous_energy_time = 0;
                    }
                }
            }
        }
    }




}
