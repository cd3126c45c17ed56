using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Builds one level's patient queue, time limit and money numbers. level_details refills every list
/// from scratch, so calling it again for a new level leaves no leftovers.
/// </summary>
public class Hospital_Level_manager_resort : MonoBehaviour
{

    public int total_customer; // To Store Number of Customers

    #region ITEM COST DECLARATION
    public const int Food1_Cost = 90;
    public const int Food2_Cost = 60;
    public const int Food3_Cost = 35;
    public const int Food4_Cost = 10;
    public const int Food5_Cost = 35;
    public int Room_Bonus = 10;
    public const int X_Ray_Cost = 100;
    #endregion ITEM COST DECLARATION

    public int level_target; // To Store Money Target To Complete An Level
    public int max_money; // To Store Maximum Money you Can Earn In An Level
    public int level_time; // To Store Time Limit of A Level

    public Sprite teeth_Disease;
    public Sprite lungs_Disease;
    public Sprite kidney_Disease;
    public Sprite brain_Disease;
    public Sprite xray_Disease;
    public Sprite heart_Disease;

    public List<int> custType = new List<int>(); // 1 walk-in, 2 sofa, 3 couple, 4 old (wheelchair), in arrival order
    public List<int> custOrderNO = new List<int>(); // Orders of each walk-in and couple patient
    public List<string> custItemNO = new List<string>(); // Items of the counters with stock, in request order
    public List<string> custItemNO_Unlimited = new List<string>(); // Soup and the Food5 counter
    public List<string> custItemNO_XRay = new List<string>();
    public List<Sprite> DiseaseType = new List<Sprite>();

    // To Initialize All declared Variable To Zero
    void intial_value()
    {
        // Room_Bonus is not reset here; level_details sets it again before max_money reads it.
        level_target = max_money = level_time = total_customer = 0;
        custType.Clear();
        custOrderNO.Clear();
        custItemNO.Clear();
        custItemNO_Unlimited.Clear();
        custItemNO_XRay.Clear();
        DiseaseType.Clear();
    }

    // To Generate Level Details: every level follows one rule. Patients come in turn to the rooms
    // open at that level (11, 12; 14 from 5, 18 from 12, X-ray 19 from 19, 16 from 25) and ask for
    // the items of the counters open at that level (Food3, Food5; Food2 from 9, Food1 from 15,
    // Food4 from 21). Sofa patients come from level 4, couples from 5, one old patient from 25.
    public void level_details(int level_no)
    {
        intial_value();
        // Integer division keeps early levels short: level 10 gives 3 + 9*50/250 = 4 patients, and
        // level 25 gives 3 + 24*65/250 = 9.
        total_customer = 3 + (level_no - 1) * (level_no + 40) / 250;
        // Sixty seconds plus twelve per patient, so 9 patients get 168.
        level_time = 60 + 12 * total_customer;

        List<Sprite> rooms = new List<Sprite>() { teeth_Disease, lungs_Disease };
        if (level_no >= 5) rooms.Add(kidney_Disease);
        if (level_no >= 12) rooms.Add(brain_Disease);
        if (level_no >= 19) rooms.Add(xray_Disease);
        if (level_no >= 25) rooms.Add(heart_Disease);
        List<string> items = new List<string>() { "Food3" };
        if (level_no >= 9) items.Add("Food2");
        if (level_no >= 15) items.Add("Food1");

        int item_money = 0;
        bool after_xray = false;
        for (int i = 0; i < total_customer; i++)
        {
            Sprite disease = rooms[i % rooms.Count];
            DiseaseType.Add(disease);
            if (disease == xray_Disease)
            {
                // An X-ray patient adds nothing to custType, custOrderNO or custItemNO, so those
                // lists do not line up index for index with DiseaseType.
                custItemNO_XRay.Add("Food10");
                item_money += X_Ray_Cost;
                after_xray = true;
                continue;
            }
            // An X-ray patient shows the next patient's prefab: after one, a walk-in comes.
            int type = 1;
            if (after_xray) after_xray = false;
            else if (level_no >= 25 && i == 1) type = 4;
            else if (level_no >= 5 && i % 3 == 2) type = 3;
            else if (level_no >= 4 && i % 3 == 1) type = 2;
            custType.Add(type);
            int orders = 1;
            // Walk-in order counts cycle from 1 up to min(3, 1 + level_no/5): levels 1-4 always
            // give 1, and level 10 cycles 1, 2, 3.
            if (type == 1) orders = 1 + custOrderNO.Count % System.Math.Min(3, 1 + level_no / 5);
            if (type == 2) orders = 2;
            if (type == 3) orders = 2 + custOrderNO.Count % 2;
            if (type == 1 || type == 3) custOrderNO.Add(orders);
            for (int order = 1; order <= orders; order++)
            {
                // Counters are taken in turn across every order of every patient, not per patient.
                string item = items[custItemNO.Count % items.Count];
                custItemNO.Add(item);
                if ((type == 2 || type == 3) && order == 2)
                {
                    // A sofa or couple patient's second order (served on the sofa) is soup or Food5; it still takes an item from the stock list.
                    string unlimited = level_no >= 21 && custItemNO_Unlimited.Count % 2 == 0 ? "Food4" : "Food5";
                    custItemNO_Unlimited.Add(unlimited);
                    item_money += unlimited == "Food4" ? Food4_Cost : Food5_Cost;
                }
                else
                {
                    item_money += item == "Food1" ? Food1_Cost : item == "Food2" ? Food2_Cost : Food3_Cost;
                }
            }
        }
        // A patient coming after the last walk-in or couple shows the walk-in prefab.
        custType.Add(1);
        // Below level 4 no sofa or couple patient comes, so this keeps the list from being empty.
        if (custItemNO_Unlimited.Count == 0) custItemNO_Unlimited.Add("Food5");

        if (level_no < 41)
            Room_Bonus = 10;
        else if (level_no < 61)
            Room_Bonus = 15;
        else
            Room_Bonus = 20;
        // At level 1, three walk-ins take one Food3 each: 3*35 + 10*3 = 135.
        max_money = item_money + Room_Bonus * total_customer;

        // Level 1 has a fixed target. The other tiers truncate, so 50% of 135 would give 67.
        if (level_no == 1)
            level_target = 30;
        else if (level_no <= 10)
            level_target = (int)(0.5f * max_money);
        else if (level_no <= 20)
            level_target = (int)(0.6f * max_money);
        else
            level_target = (int)(0.7f * max_money);
    }
}
