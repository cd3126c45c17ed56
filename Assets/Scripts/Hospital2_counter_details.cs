/*
 * Turns saved upgrade levels into the numbers that a hospital counter, room or player cart uses.
 * Each public method reads one PlayerPrefs key, picks values by level and appends them to the
 * caller's list. Food methods append four ints through add_get_counter_details, room methods
 * append two through room_deatils_add, and Player_fn appends two strings. The private fields are
 * scratch space that every call overwrites, so one instance can serve many calls in any order.
 * Callers read the values in the order they were appended.
 */
using UnityEngine;
using System.Collections.Generic;

public class Hospital2_counter_details
{
	/// <summary>
	/// Seconds a counter makes the customer wait: 0 everywhere except Food4_fn, where it is 5, 3 or
	/// 2 by level.
	/// </summary>
	int waiting_time_in_sec;
	int food_price;
	int health_val;
	int upgrade_value;
	float Player_speed;
	int player_cart_health;
	public Hospital2_counter_details ()
	{

	}


	/// <summary>
	/// Appends two strings: speed, then cart health. Speed is 4.5 at every level; only cart health
	/// grows, with 3 at level 1, 4 at level 2 and 5 otherwise.
	/// </summary>
	public void Player_fn (ref List<string> Player_detail_list)
	{


		// GetInt returns 0 for a key that was never saved, so a fresh save lands in the else
		// branch and gets the largest cart health.
		if (PlayerPrefs.GetInt ("Hospital2player_upgrade") == 1) {
			Player_speed = 4.5f;
			player_cart_health = 3;
		} 
		else if (PlayerPrefs.GetInt ("Hospital2player_upgrade") == 2) {

			Player_speed = 4.5f;
			player_cart_health = 4;
		} 
		else{
			Player_speed = 4.5f;
			player_cart_health = 5;
		}

		Player_detail_list.Add (Player_speed.ToString ());
		Player_detail_list.Add (player_cart_health.ToString ());

	}

	/// <summary>
	/// Level 1 gives health 3, level 2 gives 6, and level 3 gives 9 while upgrade_value stays 2.
	/// Any other level, including an unsaved key read as 0, gives 15 with upgrade_value 3. The
	/// price is a static cost read from Hospital2_Level_manager_resort.
	/// </summary>
	public void Food1_fn (ref List<int> get_counter_details)
	{
		waiting_time_in_sec = 0;
		food_price = Hospital2_Level_manager_resort.Glucose_Cost;


		if (PlayerPrefs.GetInt ("Hospital2Food1_upgrade") == 1) {
			health_val = 3;
			upgrade_value = 1;
		} else if (PlayerPrefs.GetInt ("Hospital2Food1_upgrade") == 2) {
			health_val = 6;
			upgrade_value = 2;
		} else if (PlayerPrefs.GetInt ("Hospital2Food1_upgrade") == 3) {
			health_val = 9;
			upgrade_value = 2;
		} else {
			health_val = 15;
			upgrade_value = 3;
		}
		add_get_counter_details (upgrade_value, health_val, waiting_time_in_sec, food_price, ref get_counter_details);
	}

	/// <summary>
	/// Uses the same level table as Food1_fn; only the key and the price differ.
	/// </summary>
	public void Food2_fn (ref List<int> get_counter_details)
	{
		waiting_time_in_sec = 0;
		food_price = Hospital2_Level_manager_resort.Injection_Cost;


		if (PlayerPrefs.GetInt ("Hospital2Food2_upgrade") == 1) {
			health_val = 3;
			upgrade_value = 1;
		} else if (PlayerPrefs.GetInt ("Hospital2Food2_upgrade") == 2) {
			health_val = 6;
			upgrade_value = 2;
		} else if (PlayerPrefs.GetInt ("Hospital2Food2_upgrade") == 3) {
			health_val = 9;
			upgrade_value = 2;
		} else {
			health_val = 15;
			upgrade_value = 3;
		}
		add_get_counter_details (upgrade_value, health_val, waiting_time_in_sec, food_price, ref get_counter_details);
	}

	/// <summary>
	/// Doubles Food1_fn's health table: 6, 12, 18, else 30.
	/// </summary>
	public void Food3_fn (ref List<int> get_counter_details)
	{
		waiting_time_in_sec = 0;
		food_price = Hospital2_Level_manager_resort.Tablet_Cost;


		if (PlayerPrefs.GetInt ("Hospital2Food3_upgrade") == 1) {
			health_val = 6;
			upgrade_value = 1;
		} else if (PlayerPrefs.GetInt ("Hospital2Food3_upgrade") == 2) {
			health_val = 12;
			upgrade_value = 2;
		} else if (PlayerPrefs.GetInt ("Hospital2Food3_upgrade") == 3) {
			health_val = 18;
			upgrade_value = 2;
		} else {
			health_val = 30;
			upgrade_value = 3;
		}
		add_get_counter_details (upgrade_value, health_val, waiting_time_in_sec, food_price, ref get_counter_details);
	}

	/// <summary>
	/// This is the only food whose wait varies. Each branch sets waiting_time_in_sec itself, so
	/// there is no reset to 0 first. Level 1 gives a 5 s wait and health 1, level 2 gives 3 s and
	/// 4, and anything else gives 2 s and 6.
	/// </summary>
	public void Food4_fn (ref List<int> get_counter_details)
	{
		
		food_price = Hospital2_Level_manager_resort.Soup_Cost;


		if (PlayerPrefs.GetInt ("Hospital2Food4_upgrade") == 1) {
			waiting_time_in_sec = 5;
			health_val = 1;
			upgrade_value = 1;
		} else if (PlayerPrefs.GetInt ("Hospital2Food4_upgrade") == 2) {
			waiting_time_in_sec = 3;
			health_val = 4;
			upgrade_value = 2;
		} else {
			waiting_time_in_sec = 2;
			health_val = 6;
			upgrade_value = 3;
		}
		add_get_counter_details (upgrade_value, health_val, waiting_time_in_sec, food_price, ref get_counter_details);
	}

	/// <summary>
	/// Has three levels only: health 3, then 6, else 9.
	/// </summary>
	public void Food5_fn (ref List<int> get_counter_details)
	{
		waiting_time_in_sec = 0;
		food_price = Hospital2_Level_manager_resort.Newspaper_Cost;


		if (PlayerPrefs.GetInt ("Hospital2Food5_upgrade") == 1) {
			health_val = 3;
			upgrade_value = 1;
		} else if (PlayerPrefs.GetInt ("Hospital2Food5_upgrade") == 2) {
			health_val = 6;
			upgrade_value = 2;
		} else {
			health_val = 9;
			upgrade_value = 3;
		}
		add_get_counter_details (upgrade_value, health_val, waiting_time_in_sec, food_price, ref get_counter_details);
	}

	/// <summary>
	/// Room methods add no price or health, only a wait of 0 and the level mapped to 1, 2, else 3.
	/// </summary>
	public void room1_fn (ref List<int> get_counter_details)
	{
		waiting_time_in_sec = 0;


		if (PlayerPrefs.GetInt ("Hospital2room1_upgrade") == 1) {

			upgrade_value = 1;
		} else if (PlayerPrefs.GetInt ("Hospital2room1_upgrade") == 2) {

			upgrade_value = 2;
		} else {

			upgrade_value = 3;
		}
		// Arguments go in by position, so the list receives waiting_time_in_sec (0) first and
		// upgrade_value second; for example, level 2 appends 0 then 2.
		room_deatils_add (waiting_time_in_sec, upgrade_value, ref get_counter_details);
	}

	/// <summary>
	/// room2_fn through room7_fn repeat room1_fn, each with its own PlayerPrefs key.
	/// </summary>
	public void room2_fn (ref List<int> get_counter_details)
	{
		waiting_time_in_sec = 0;


		if (PlayerPrefs.GetInt ("Hospital2room2_upgrade") == 1) {

			upgrade_value = 1;
		} else if (PlayerPrefs.GetInt ("Hospital2room2_upgrade") == 2) {

			upgrade_value = 2;
		} else {

			upgrade_value = 3;
		}

		room_deatils_add (waiting_time_in_sec, upgrade_value, ref get_counter_details);
	}

	public void room3_fn (ref List<int> get_counter_details)
	{
		waiting_time_in_sec = 0;


		if (PlayerPrefs.GetInt ("Hospital2room3_upgrade") == 1) {

			upgrade_value = 1;
		} else if (PlayerPrefs.GetInt ("Hospital2room3_upgrade") == 2) {

			upgrade_value = 2;
		} else {

			upgrade_value = 3;
		}

		room_deatils_add (waiting_time_in_sec, upgrade_value, ref get_counter_details);
	}

	public void room4_fn (ref List<int> get_counter_details)
	{
		waiting_time_in_sec = 0;


		if (PlayerPrefs.GetInt ("Hospital2room4_upgrade") == 1) {

			upgrade_value = 1;
		} else if (PlayerPrefs.GetInt ("Hospital2room4_upgrade") == 2) {

			upgrade_value = 2;
		} else {

			upgrade_value = 3;
		}

		room_deatils_add (waiting_time_in_sec, upgrade_value, ref get_counter_details);
	}

	public void room5_fn (ref List<int> get_counter_details)
	{
		waiting_time_in_sec = 0;


		if (PlayerPrefs.GetInt ("Hospital2room5_upgrade") == 1) {

			upgrade_value = 1;
		} else if (PlayerPrefs.GetInt ("Hospital2room5_upgrade") == 2) {

			upgrade_value = 2;
		} else {

			upgrade_value = 3;
		}

		room_deatils_add (waiting_time_in_sec, upgrade_value, ref get_counter_details);
	}

	public void room6_fn (ref List<int> get_counter_details)
	{
		waiting_time_in_sec = 0;


		if (PlayerPrefs.GetInt ("Hospital2room6_upgrade") == 1) {

			upgrade_value = 1;
		} else if (PlayerPrefs.GetInt ("Hospital2room6_upgrade") == 2) {

			upgrade_value = 2;
		} else {

			upgrade_value = 3;
		}

		room_deatils_add (waiting_time_in_sec, upgrade_value, ref get_counter_details);
	}

	public void room7_fn (ref List<int> get_counter_details)
	{
		waiting_time_in_sec = 0;


		if (PlayerPrefs.GetInt ("Hospital2room7_upgrade") == 1) {

			upgrade_value = 1;
		} else if (PlayerPrefs.GetInt ("Hospital2room7_upgrade") == 2) {

			upgrade_value = 2;
		} else {

			upgrade_value = 3;
		}

		room_deatils_add (waiting_time_in_sec, upgrade_value, ref get_counter_details);
	}




	/// <summary>
	/// Appends exactly four ints in the fixed order upgrade, health, wait, price. A reader that
	/// takes them by position depends on this order, so changing it shifts every value it reads.
	/// </summary>
	void add_get_counter_details (int upgrade_value, int health_val, int waiting_time_in_sec, int food_price, ref List<int> get_counter_details)
	{

		get_counter_details.Add (upgrade_value);
		get_counter_details.Add (health_val);
		get_counter_details.Add (waiting_time_in_sec);
		get_counter_details.Add (food_price);
	}

	/// <summary>
	/// Appends two ints in the order of its parameters; every room method passes the wait first.
	/// </summary>
	void room_deatils_add (int upgrade_value, int waiting_time_in_sec, ref List<int> get_counter_details)
	{

		get_counter_details.Add (upgrade_value);
		get_counter_details.Add (waiting_time_in_sec);
	}
    /// <summary>
    /// Health is 100 at every level; only upgrade_value changes, with 1, 2, else 3.
    /// </summary>
    public void Food10_fn(ref List<int> get_counter_details)
    {
        waiting_time_in_sec = 0;
        food_price = Hospital2_Level_manager_resort.X_Ray_Cost;


        if (PlayerPrefs.GetInt("Hospital2Food10_upgrade") == 1)
        {
            health_val = 100;
            upgrade_value = 1;
        }
        else if (PlayerPrefs.GetInt("Hospital2Food10_upgrade") == 2)
        {
            health_val = 100;
            upgrade_value = 2;
        }
        else
        {
            health_val = 100;
            upgrade_value = 3;
        }
        add_get_counter_details(upgrade_value, health_val, waiting_time_in_sec, food_price, ref get_counter_details);
    }
}
