/*
 * Builds the setup for one numbered level: level_details(level_no) zeroes the private counters,
 * fills them from a fixed table of 80 cases, prices the items into max_money and derives
 * level_target, then fills the public lists that describe customers and items. The private
 * counters are the shared state; the switch writes them and the three arrange methods read them
 * afterwards. arrangeDiseaseType must run before arrangeCustomerType, because it appends one code
 * string to custDetail and one sprite to DiseaseType per diseased customer. arrangeCustomerType
 * then adds type suffixes to those codes and shuffles codes and sprites together;
 * arrangeCustomerItemNo turns item counts into name strings and shuffles two of the three item
 * lists.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A MonoBehaviour, so its public fields (sprites, lists, Room_Bonus) are serialized and can be set
/// in the Unity Inspector. The other values it exposes are rebuilt by each call to level_details.
/// </summary>
public class Hospital2_Level_manager_resort : MonoBehaviour
{

    /// <summary>
    /// Set by each level case and also multiplied by Room_Bonus when max_money is priced, so every
    /// customer adds a flat bonus to the level's maximum earnings.
    /// </summary>
    public int total_customer; // To Store Number of Customers

    #region ITEM COST DECLARATION
    /// <summary>
    /// Unit prices, used only in the max_money sum in level_details. Each is multiplied by the
    /// matching count: tablet, newspaper, syrup is not counted anywhere, injection, glucose and
    /// soup. Tablet and soup share the price 35.
    /// </summary>
    public const int Tablet_Cost = 35;
    public const int Newspaper_Cost = 10;
    public const int Syrup_Cost = 35;
    public const int Injection_Cost = 60;
    public const int Glucose_Cost = 90;
    public const int Soup_Cost = 35;
    /// <summary>
    /// Per-customer bonus; unlike the prices it is a mutable, serialized field. level_details sets
    /// it to 5, 10 or 15 for level numbers up to 80, and for larger numbers it keeps its previous
    /// value.
    /// </summary>
    public int Room_Bonus = 5;
    /// <summary>
    /// Charged once per skelton_count entry in max_money, not per xray_count disease entry.
    /// </summary>
    public const int X_Ray_Cost = 100;

    #endregion ITEM COST DECLARATION

    /// <summary>
    /// Written at the end of level_details as a fixed 30 or a truncated fraction of max_money. The
    /// tier is chosen by home_script.mode4_level_no.
    /// </summary>
    public int level_target; // To Store Money Target To Complete An Level
    /// <summary>
    /// Derived after the switch as the sum of each item count times its price, plus Room_Bonus
    /// times total_customer; it is not read from the table.
    /// </summary>
    public int max_money; // To Store Maximum Money you Can Earn In An Level
    /// <summary>
    /// Taken directly from the chosen case. Values in the table range from 84 up to 540, and the
    /// unit is whatever the reader of this field uses.
    /// </summary>
    public int level_time; // To Store Time Limit of A Level

    // For Determining Required Items In An Level
    private int total_item;
    /// <summary>
    /// Item counts for the level. In arrangeCustomerItemNo each unit becomes one list entry:
    /// glucose "Food1", injection "Food2", tablet "Food3", soup "Food4", newspaper "Food5" and
    /// skelton "Food10".
    /// </summary>
    private int glucose_count;
    private int injection_count;
    private int tablet_count;
    private int newspaper_count;
    private int soup_count;
    private int skelton_count;

    /// <summary>
    /// Counts of customers per type. arrangeCustomerType hands out type suffixes in the order type
    /// 1, 2, 3, 4, so these counts must not sum to more than custDetail holds.
    /// </summary>
    int customer_type1_count; // To Determine Number Of Type 1 Customers
    int customer_type2_count; // To Determine Number Of Type 2 Customers
    int customer_type3_count; // To Determine Number Of Type 3 Customers
    int customer_type4_count; // To Determine Number Of Type 4 Customers

    /// <summary>
    /// Counts of customers per disease. Each unit adds one sprite to DiseaseType and one code
    /// string to custDetail in arrangeDiseaseType.
    /// </summary>
    private int teeth_count;
    private int lungs_count;
    private int kidney_count;
    private int brain_count;
    private int xray_count;
    private int heart_count;


    /// <summary>
    /// One sprite per disease kind. It is copied into DiseaseType once per customer with that
    /// disease, so the same sprite reference repeats in the list.
    /// </summary>
    public Sprite teeth_Disease;
    public Sprite lungs_Disease;
    public Sprite kidney_Disease;
    public Sprite brain_Disease;
    public Sprite xray_Disease;
    public Sprite heart_Disease;

    /// <summary>
    /// Holds the "Food1", "Food2" and "Food3" entries from glucose, injection and tablet counts.
    /// arrangeCustomerItemNo shuffles it after adding them.
    /// </summary>
    public List<string> custItemNO = new List<string>(); // To Store Required Item Set For An Level
    /// <summary>
    /// Holds the "Food4" (soup) and "Food5" (newspaper) entries. It is the list that intial_value
    /// empties before each level, and it is shuffled on its own after being filled.
    /// </summary>
    public List<string> custItemNO_Unlimited = new List<string>(); // To Set Unlimited Customer Items.

    /// <summary>
    /// Receives one "Food10" per skelton_count. It is not shuffled, since all of its entries are
    /// the same string.
    /// </summary>
    public List<string> custItemNO_XRay = new List<string>();

    /// <summary>
    /// One entry per customer. It starts as a disease code from arrangeDiseaseType and grows to
    /// code + "_type" + "_box", for example "19_1_1". It is kept index-aligned with DiseaseType.
    /// </summary>
    public List<string> custDetail = new List<string>(); // To Store Customer Arrange Set.
    /// <summary>
    /// Parallel to custDetail: index k holds the sprite for the customer whose code is
    /// custDetail[k], and both lists are shuffled with the same swaps.
    /// </summary>
    public List<Sprite> DiseaseType = new List<Sprite>();



    // To Initialize All declared Variable To Zero
    void intial_value()
    {
        // Resetting every counter first means a level_no that matches no case leaves all counts at
        // zero, and then the arrange methods add no entries for it.
        level_target = 0;
        level_time = 0;
        total_customer = 0;
        // Zeroing the item counters matters because they are also the multipliers in max_money;
        // any stale count would be both priced and turned into list entries.
        glucose_count = injection_count = tablet_count = soup_count = newspaper_count = skelton_count = 0;
        customer_type1_count = customer_type2_count = customer_type3_count = customer_type4_count = 0;
        teeth_count = lungs_count = kidney_count = heart_count = xray_count = brain_count = 0;
        // Clear empties the list and TrimExcess then releases its unused capacity. The arrange
        // step refills it from scratch for the new level.
        custItemNO_Unlimited.Clear();
        custItemNO_Unlimited.TrimExcess();

    }

    // To Generate Level Details
    public void level_details(int level_no)
    {
        // Must run before the switch, so that every field a case does not set is zero rather than
        // a leftover from an earlier call.
        intial_value();
        #region LEVEL DETAILS
        // Each case from 1 to 80 sets level_time, total_customer, six item counts, four customer
        // type counts and six disease counts. In every case the type counts and the disease counts
        // each sum to total_customer, and arrangeCustomerType relies on that.
        switch (level_no)
        {
            //----------------------------------level 1
            case 1:

                // Level 1 has three tablets and three type 1 customers (two teeth, one lungs).
                // With Room_Bonus 5 the later sum gives max_money = 3*35 + 5*3 = 120.
                level_time = 99;
                total_customer = 3;

                tablet_count = 3;
                newspaper_count = 0;
                injection_count = 0;
                glucose_count = 0;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 3;
                customer_type2_count = 0;
                customer_type3_count = 0;
                customer_type4_count = 0;

                teeth_count = 2;
                lungs_count = 1;
                kidney_count = 0;
                heart_count = 0;
                brain_count = 0;
                xray_count = 0;

                break;

            //----------------------------------level 2
            case 2:

                // Same items and customer types as level 1, so max_money is again 120; only the
                // time limit and the teeth/lungs split differ.
                level_time = 84;
                total_customer = 3;

                tablet_count = 3;
                newspaper_count = 0;
                injection_count = 0;
                glucose_count = 0;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 3;
                customer_type2_count = 0;
                customer_type3_count = 0;
                customer_type4_count = 0;

                teeth_count = 1;
                lungs_count = 2;
                kidney_count = 0;
                heart_count = 0;
                brain_count = 0;
                xray_count = 0;
                break;

            //----------------------------------level 3
            case 3:

                // Identical counts to level 1 apart from level_time 90, giving max_money 120.
                level_time = 90;
                total_customer = 3;

                tablet_count = 3;
                newspaper_count = 0;
                injection_count = 0;
                glucose_count = 0;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 3;
                customer_type2_count = 0;
                customer_type3_count = 0;
                customer_type4_count = 0;

                teeth_count = 2;
                lungs_count = 1;
                kidney_count = 0;
                heart_count = 0;
                brain_count = 0;
                xray_count = 0;

                break;

            //----------------------------------level 4
            case 4:

                // First case with a type 2 customer. Four tablets make max_money 4*35 + 5*3 = 155.
                level_time = 91;
                total_customer = 3;

                tablet_count = 4;
                newspaper_count = 0;
                injection_count = 0;
                glucose_count = 0;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 2;
                customer_type2_count = 1;
                customer_type3_count = 0;
                customer_type4_count = 0;

                teeth_count = 2;
                lungs_count = 1;
                kidney_count = 0;
                heart_count = 0;
                brain_count = 0;
                xray_count = 0;

                break;

            //----------------------------------level 5
            case 5:

                // First newspaper and first type 3 customer. The newspaper becomes one "Food5" in
                // custItemNO_Unlimited and max_money = 5*35 + 1*10 + 5*4 = 205.
                level_time = 129;
                total_customer = 4;

                tablet_count = 5;
                newspaper_count = 1;
                injection_count = 0;
                glucose_count = 0;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 3;
                customer_type2_count = 0;
                customer_type3_count = 1;
                customer_type4_count = 0;

                teeth_count = 2;
                lungs_count = 1;
                kidney_count = 1;
                heart_count = 0;
                brain_count = 0;
                xray_count = 0;
                break;

            //----------------------------------level 6
            case 6:

                // max_money = 9*35 + 5*6 = 345; the disease counts 1+3+2 and the type counts 3+3
                // both equal the six customers.
                level_time = 150;
                total_customer = 6;

                tablet_count = 9;
                newspaper_count = 0;
                injection_count = 0;
                glucose_count = 0;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 3;
                customer_type2_count = 3;
                customer_type3_count = 0;
                customer_type4_count = 0;

                teeth_count = 1;
                lungs_count = 3;
                kidney_count = 2;
                heart_count = 0;
                brain_count = 0;
                xray_count = 0;

                break;

            //----------------------------------level 7
            case 7:

                // max_money = 8*35 + 5*5 = 305.
                level_time = 156;
                total_customer = 5;

                tablet_count = 8;
                newspaper_count = 0;
                injection_count = 0;
                glucose_count = 0;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 2;
                customer_type2_count = 3;
                customer_type3_count = 0;
                customer_type4_count = 0;

                teeth_count = 1;
                lungs_count = 2;
                kidney_count = 2;
                heart_count = 0;
                brain_count = 0;
                xray_count = 0;

                break;

            //----------------------------------level 8
            case 8:

                // max_money = 9*35 + 5*5 = 340; one type 1 customer followed by four type 2.
                level_time = 140;
                total_customer = 5;

                tablet_count = 9;
                newspaper_count = 0;
                injection_count = 0;
                glucose_count = 0;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 1;
                customer_type2_count = 4;
                customer_type3_count = 0;
                customer_type4_count = 0;

                teeth_count = 3;
                lungs_count = 1;
                kidney_count = 1;
                heart_count = 0;
                brain_count = 0;
                xray_count = 0;
                break;

            //----------------------------------level 9
            case 9:

                // First case with injections, added as "Food2". max_money = 8*35 + 3*60 + 5*6 =
                // 490.
                level_time = 133;
                total_customer = 6;

                tablet_count = 8;
                newspaper_count = 0;
                injection_count = 3;
                glucose_count = 0;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 1;
                customer_type2_count = 5;
                customer_type3_count = 0;
                customer_type4_count = 0;

                teeth_count = 2;
                lungs_count = 2;
                kidney_count = 2;
                heart_count = 0;
                brain_count = 0;
                xray_count = 0;

                break;

            //----------------------------------level 10
            case 10:

                // skelton_count is assigned before the other item counts here; the order inside a
                // case does not matter because every assignment is an independent constant.
                // max_money = 6*35 + 3*60 + 5*6 = 420.
                level_time = 130;
                total_customer = 6;
                skelton_count = 0;

                tablet_count = 6;
                newspaper_count = 0;
                injection_count = 3;
                glucose_count = 0;
                soup_count = 0;

                customer_type1_count = 3;
                customer_type2_count = 3;
                customer_type3_count = 0;
                customer_type4_count = 0;

                teeth_count = 1;
                lungs_count = 2;
                kidney_count = 3;
                heart_count = 0;
                brain_count = 0;
                xray_count = 0;
                break;

            //----------------------------------level 11
            case 11:

                // No type 1 customers, so the first loop in arrangeCustomerType does nothing and
                // the five "_2_2" suffixes start at custDetail[0]. max_money = 8*35 + 2*60 + 5*5 =
                // 425.
                level_time = 110;
                total_customer = 5;
                skelton_count = 0;

                tablet_count = 8;
                newspaper_count = 0;
                injection_count = 2;
                glucose_count = 0;
                soup_count = 0;

                customer_type1_count = 0;
                customer_type2_count = 5;
                customer_type3_count = 0;
                customer_type4_count = 0;

                teeth_count = 2;
                lungs_count = 1;
                kidney_count = 2;
                heart_count = 0;
                brain_count = 0;
                xray_count = 0;

                break;

            //----------------------------------level 12
            case 12:

                // First case with brain disease, coded "18" in custDetail. max_money = 9*35 + 3*60
                // + 5*7 = 530.
                level_time = 140;
                total_customer = 7;

                tablet_count = 9;
                newspaper_count = 0;
                injection_count = 3;
                glucose_count = 0;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 2;
                customer_type2_count = 5;
                customer_type3_count = 0;
                customer_type4_count = 0;

                teeth_count = 1;
                lungs_count = 2;
                kidney_count = 2;
                heart_count = 0;
                brain_count = 2;
                xray_count = 0;

                break;

            //----------------------------------level 13
            case 13:

                // All six customers are type 2. max_money = 10*35 + 2*60 + 5*6 = 500.
                level_time = 110;
                total_customer = 6;

                tablet_count = 10;
                newspaper_count = 0;
                injection_count = 2;
                glucose_count = 0;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 0;
                customer_type2_count = 6;
                customer_type3_count = 0;
                customer_type4_count = 0;

                teeth_count = 1;
                lungs_count = 2;
                kidney_count = 1;
                heart_count = 0;
                brain_count = 2;
                xray_count = 0;

                break;

            //----------------------------------level 14
            case 14:

                // lungs_count is 0, so arrangeDiseaseType adds no "12" entries. max_money = 11*35
                // + 3*60 + 5*7 = 600.
                level_time = 150;
                total_customer = 7;

                tablet_count = 11;
                newspaper_count = 0;
                injection_count = 3;
                glucose_count = 0;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 0;
                customer_type2_count = 7;
                customer_type3_count = 0;
                customer_type4_count = 0;

                teeth_count = 2;
                lungs_count = 0;
                kidney_count = 3;
                heart_count = 0;
                brain_count = 2;
                xray_count = 0;

                break;

            //----------------------------------level 15
            case 15:

                // First case with glucose ("Food1"). max_money = 7*35 + 3*10 + 3*60 + 3*90 + 5*7 =
                // 760.
                level_time = 150;
                total_customer = 7;

                tablet_count = 7;
                newspaper_count = 3;
                injection_count = 3;
                glucose_count = 3;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 1;
                customer_type2_count = 3;
                customer_type3_count = 3;
                customer_type4_count = 0;

                teeth_count = 1;
                lungs_count = 3;
                kidney_count = 2;
                heart_count = 0;
                brain_count = 1;
                xray_count = 0;

                break;

            //----------------------------------level 16
            case 16:

                // max_money = 8*35 + 2*10 + 2*60 + 3*90 + 5*8 = 730.
                level_time = 150;
                total_customer = 8;

                tablet_count = 8;
                newspaper_count = 2;
                injection_count = 2;
                glucose_count = 3;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 3;
                customer_type2_count = 3;
                customer_type3_count = 2;
                customer_type4_count = 0;

                teeth_count = 2;
                lungs_count = 1;
                kidney_count = 2;
                heart_count = 0;
                brain_count = 3;
                xray_count = 0;

                break;

            //----------------------------------level 17
            case 17:

                // 152 + 23 is a constant expression, so level_time is 175. max_money = 7*35 + 5*10
                // + 5*60 + 3*90 + 5*8 = 905.
                level_time = 152 + 23;
                total_customer = 8;

                tablet_count = 7;
                newspaper_count = 5;
                injection_count = 5;
                glucose_count = 3;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 1;
                customer_type2_count = 2;
                customer_type3_count = 5;
                customer_type4_count = 0;

                teeth_count = 2;
                lungs_count = 2;
                kidney_count = 2;
                heart_count = 0;
                brain_count = 2;
                xray_count = 0;
                break;

            //----------------------------------level 18
            case 18:

                // max_money = 8*35 + 4*10 + 5*60 + 3*90 + 5*9 = 935.
                level_time = 173;
                total_customer = 9;

                tablet_count = 8;
                newspaper_count = 4;
                injection_count = 5;
                glucose_count = 3;
                soup_count = 0;
                skelton_count = 0;

                customer_type1_count = 2;
                customer_type2_count = 3;
                customer_type3_count = 4;
                customer_type4_count = 0;

                teeth_count = 2;
                lungs_count = 2;
                kidney_count = 3;
                heart_count = 0;
                brain_count = 2;
                xray_count = 0;

                break;

            //----------------------------------level 19
            case 19:

                // First case with skelton_count and xray_count, both 2. This adds two "Food10"
                // entries and 2*100 to the price, for max_money = 280 + 20 + 240 + 270 + 200 + 50
                // = 1060.
                level_time = 200;
                total_customer = 10;

                tablet_count = 8;
                newspaper_count = 2;
                injection_count = 4;
                glucose_count = 3;
                soup_count = 0;
                skelton_count = 2;

                customer_type1_count = 3;
                customer_type2_count = 5;
                customer_type3_count = 2;
                customer_type4_count = 0;

                teeth_count = 0;
                lungs_count = 3;
                kidney_count = 2;
                heart_count = 0;
                brain_count = 3;
                xray_count = 2;

                break;

            //----------------------------------level 20
            case 20:

                // No type 2 customers, so the "_3_3" suffixes follow straight after the three
                // "_1_1". max_money = 210 + 50 + 120 + 180 + 300 + 40 = 900.
                level_time = 164;
                total_customer = 8;

                tablet_count = 6;
                newspaper_count = 5;
                injection_count = 2;
                glucose_count = 2;
                soup_count = 0;
                skelton_count = 3;

                customer_type1_count = 3;
                customer_type2_count = 0;
                customer_type3_count = 5;
                customer_type4_count = 0;

                teeth_count = 0;
                lungs_count = 1;
                kidney_count = 2;
                heart_count = 0;
                brain_count = 2;
                xray_count = 3;

                break;

            //----------------------------------level 21
            case 21:

                // First case with soup, two "Food4" in custItemNO_Unlimited. max_money = 350 + 20
                // + 180 + 270 + 70 + 100 + 45 = 1035.
                level_time = 180;
                total_customer = 9;

                tablet_count = 10;
                newspaper_count = 2;
                injection_count = 3;
                glucose_count = 3;
                soup_count = 2;
                skelton_count = 1;

                customer_type1_count = 1;
                customer_type2_count = 4;
                customer_type3_count = 4;
                customer_type4_count = 0;

                teeth_count = 2;
                lungs_count = 3;
                kidney_count = 2;
                heart_count = 0;
                brain_count = 1;
                xray_count = 1;

                break;

            //----------------------------------level 22
            case 22:

                // max_money = 245 + 20 + 120 + 270 + 105 + 200 + 45 = 1005.
                level_time = 150;
                total_customer = 9;

                tablet_count = 7;
                newspaper_count = 2;
                injection_count = 2;
                glucose_count = 3;
                soup_count = 3;
                skelton_count = 2;

                customer_type1_count = 4;
                customer_type2_count = 0;
                customer_type3_count = 5;
                customer_type4_count = 0;

                teeth_count = 1;
                lungs_count = 1;
                kidney_count = 3;
                heart_count = 0;
                brain_count = 2;
                xray_count = 2;

                break;

            //----------------------------------level 23
            case 23:

                // max_money = 350 + 30 + 300 + 270 + 70 + 100 + 50 = 1170.
                level_time = 160;
                total_customer = 10;

                tablet_count = 10;
                newspaper_count = 3;
                injection_count = 5;
                glucose_count = 3;
                soup_count = 2;
                skelton_count = 1;

                customer_type1_count = 1;
                customer_type2_count = 4;
                customer_type3_count = 5;
                customer_type4_count = 0;

                teeth_count = 3;
                lungs_count = 3;
                kidney_count = 2;
                heart_count = 0;
                brain_count = 1;
                xray_count = 1;

                break;

            //----------------------------------level 24
            case 24:

                // max_money = 385 + 20 + 360 + 270 + 35 + 200 + 60 = 1330.
                level_time = 205;
                total_customer = 12;

                tablet_count = 11;
                newspaper_count = 2;
                injection_count = 6;
                glucose_count = 3;
                soup_count = 1;
                skelton_count = 2;

                customer_type1_count = 2;
                customer_type2_count = 7;
                customer_type3_count = 3;
                customer_type4_count = 0;

                teeth_count = 2;
                lungs_count = 3;
                kidney_count = 3;
                heart_count = 0;
                brain_count = 2;
                xray_count = 2;

                break;

            //----------------------------------level 25
            case 25:

                // First case with heart disease ("16") and with a type 4 customer;
                // customer_type4_count is 1 in this and every later case. max_money = 245 + 20 +
                // 240 + 450 + 105 + 200 + 55 = 1315.
                level_time = 170;
                total_customer = 11;

                tablet_count = 7;
                newspaper_count = 2;
                injection_count = 4;
                glucose_count = 5;
                soup_count = 3;
                skelton_count = 2;

                customer_type1_count = 3;
                customer_type2_count = 2;
                customer_type3_count = 5;
                customer_type4_count = 1;

                teeth_count = 2;
                lungs_count = 1;
                kidney_count = 1;
                heart_count = 2;
                brain_count = 3;
                xray_count = 2;

                break;

            //----------------------------------level 26
            case 26:

                // kidney_count is 0 and no type 2 customers; the eleven customers split 3 type 1,
                // 7 type 3 and 1 type 4.
                level_time = 180;
                total_customer = 11;

                tablet_count = 8;
                newspaper_count = 4;
                injection_count = 4;
                glucose_count = 5;
                soup_count = 3;
                skelton_count = 1;

                customer_type1_count = 3;
                customer_type2_count = 0;
                customer_type3_count = 7;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 2;
                kidney_count = 0;
                heart_count = 3;
                brain_count = 2;
                xray_count = 1;

                break;

            //----------------------------------level 27
            case 27:

                // max_money = 210 + 30 + 240 + 360 + 70 + 200 + 50 = 1160.
                level_time = 158;
                total_customer = 10;

                tablet_count = 6;
                newspaper_count = 3;
                injection_count = 4;
                glucose_count = 4;
                soup_count = 2;
                skelton_count = 2;

                customer_type1_count = 3;
                customer_type2_count = 1;
                customer_type3_count = 5;
                customer_type4_count = 1;

                teeth_count = 1;
                lungs_count = 2;
                kidney_count = 2;
                heart_count = 2;
                brain_count = 1;
                xray_count = 2;

                break;

            //----------------------------------level 28
            case 28:

                // Twelve customers: disease counts 3+3+2+1+2+1 and type counts 2+1+8+1 both give
                // 12.
                level_time = 203;
                total_customer = 12;

                tablet_count = 11;
                newspaper_count = 4;
                injection_count = 5;
                glucose_count = 4;
                soup_count = 4;
                skelton_count = 1;

                customer_type1_count = 2;
                customer_type2_count = 1;
                customer_type3_count = 8;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 3;
                kidney_count = 2;
                heart_count = 1;
                brain_count = 2;
                xray_count = 1;

                break;

            //----------------------------------level 29
            case 29:

                // Thirteen customers, of which three carry the x-ray code "19" and occupy
                // custDetail[0..2] before the shuffle.
                level_time = 184;
                total_customer = 13;

                tablet_count = 11;
                newspaper_count = 4;
                injection_count = 5;
                glucose_count = 2;
                soup_count = 3;
                skelton_count = 3;

                customer_type1_count = 4;
                customer_type2_count = 1;
                customer_type3_count = 7;
                customer_type4_count = 1;

                teeth_count = 2;
                lungs_count = 2;
                kidney_count = 3;
                heart_count = 1;
                brain_count = 2;
                xray_count = 3;

                break;

            //----------------------------------level 30
            case 30:

                // Twelve customers; the six disease counts are 2, 2, 1, 2, 3 and 2.
                level_time = 186;
                total_customer = 12;

                tablet_count = 8;
                newspaper_count = 4;
                injection_count = 6;
                glucose_count = 4;
                soup_count = 2;
                skelton_count = 2;

                customer_type1_count = 3;
                customer_type2_count = 2;
                customer_type3_count = 6;
                customer_type4_count = 1;

                teeth_count = 2;
                lungs_count = 2;
                kidney_count = 1;
                heart_count = 2;
                brain_count = 3;
                xray_count = 2;

                break;

            //----------------------------------level 31
            case 31:

                // Fourteen customers with type counts 4+6+3+1 and a Room_Bonus of 5 each, so 70 of
                // max_money comes from the bonus.
                level_time = 180;
                total_customer = 14;

                tablet_count = 10;
                newspaper_count = 1;
                injection_count = 5;
                glucose_count = 5;
                soup_count = 2;
                skelton_count = 3;

                customer_type1_count = 4;
                customer_type2_count = 6;
                customer_type3_count = 3;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 1;
                kidney_count = 2;
                heart_count = 3;
                brain_count = 2;
                xray_count = 3;
                break;

            //----------------------------------level 32
            case 32:

                // Fourteen customers; six injections and six glucose add 360 and 540 to max_money.
                level_time = 210;
                total_customer = 14;

                tablet_count = 10;
                newspaper_count = 2;
                injection_count = 6;
                glucose_count = 6;
                soup_count = 2;
                skelton_count = 2;

                customer_type1_count = 3;
                customer_type2_count = 6;
                customer_type3_count = 4;
                customer_type4_count = 1;

                teeth_count = 2;
                lungs_count = 3;
                kidney_count = 2;
                heart_count = 3;
                brain_count = 2;
                xray_count = 2;

                break;

            //----------------------------------level 33
            case 33:

                // teeth_count and lungs_count are both 0, so custDetail holds only x-ray, heart,
                // kidney and brain codes.
                level_time = 190;
                total_customer = 13;

                tablet_count = 10;
                newspaper_count = 2;
                injection_count = 5;
                glucose_count = 5;
                soup_count = 2;
                skelton_count = 2;

                customer_type1_count = 3;
                customer_type2_count = 5;
                customer_type3_count = 4;
                customer_type4_count = 1;

                teeth_count = 0;
                lungs_count = 0;
                kidney_count = 5;
                heart_count = 3;
                brain_count = 3;
                xray_count = 2;

                break;

            //----------------------------------level 34
            case 34:

                // Twelve tablets and fourteen customers with eight of type 2.
                level_time = 190;
                total_customer = 14;

                tablet_count = 12;
                newspaper_count = 2;
                injection_count = 6;
                glucose_count = 6;
                soup_count = 1;
                skelton_count = 1;

                customer_type1_count = 2;
                customer_type2_count = 8;
                customer_type3_count = 3;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 4;
                kidney_count = 2;
                heart_count = 2;
                brain_count = 2;
                xray_count = 1;
                break;

            //----------------------------------level 35
            case 35:

                // newspaper_count, skelton_count and xray_count are all 0, so custItemNO_Unlimited
                // gets only three "Food4" and custItemNO_XRay gets nothing.
                level_time = 190;
                total_customer = 12;

                tablet_count = 11;
                newspaper_count = 0;
                injection_count = 5;
                glucose_count = 5;
                soup_count = 3;
                skelton_count = 0;

                customer_type1_count = 2;
                customer_type2_count = 3;
                customer_type3_count = 6;
                customer_type4_count = 1;

                teeth_count = 1;
                lungs_count = 1;
                kidney_count = 4;
                heart_count = 2;
                brain_count = 4;
                xray_count = 0;
                break;

            //----------------------------------level 36
            case 36:

                // Fifteen customers and eight glucose, which alone add 8*90 = 720 to max_money.
                level_time = 220;
                total_customer = 15;

                tablet_count = 11;
                newspaper_count = 3;
                injection_count = 5;
                glucose_count = 8;
                soup_count = 3;
                skelton_count = 2;

                customer_type1_count = 3;
                customer_type2_count = 5;
                customer_type3_count = 6;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 2;
                kidney_count = 3;
                heart_count = 4;
                brain_count = 1;
                xray_count = 2;
                break;

            //----------------------------------level 37
            case 37:

                // Fourteen customers; type counts 4+6+3+1.
                level_time = 200;
                total_customer = 14;

                tablet_count = 10;
                newspaper_count = 2;
                injection_count = 5;
                glucose_count = 6;
                soup_count = 1;
                skelton_count = 2;

                customer_type1_count = 4;
                customer_type2_count = 6;
                customer_type3_count = 3;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 3;
                kidney_count = 2;
                heart_count = 1;
                brain_count = 3;
                xray_count = 2;
                break;

            //----------------------------------level 38
            case 38:

                // Seven injections and three skelton entries; fourteen customers.
                level_time = 220;
                total_customer = 14;

                tablet_count = 8;
                newspaper_count = 2;
                injection_count = 7;
                glucose_count = 5;
                soup_count = 2;
                skelton_count = 3;

                customer_type1_count = 4;
                customer_type2_count = 5;
                customer_type3_count = 4;
                customer_type4_count = 1;

                teeth_count = 2;
                lungs_count = 2;
                kidney_count = 2;
                heart_count = 3;
                brain_count = 2;
                xray_count = 3;
                break;

            //----------------------------------level 39
            case 39:

                // No type 2 customers; nine of type 3 follow the three of type 1.
                level_time = 210;
                total_customer = 13;

                tablet_count = 11;
                newspaper_count = 5;
                injection_count = 4;
                glucose_count = 6;
                soup_count = 4;
                skelton_count = 1;

                customer_type1_count = 3;
                customer_type2_count = 0;
                customer_type3_count = 9;
                customer_type4_count = 1;

                teeth_count = 2;
                lungs_count = 3;
                kidney_count = 2;
                heart_count = 2;
                brain_count = 3;
                xray_count = 1;

                break;

            //----------------------------------level 40
            case 40:

                // Last case below 41, so Room_Bonus stays 5. max_money = 350 + 20 + 300 + 630 +
                // 105 + 200 + 70 = 1675.
                level_time = 202;
                total_customer = 14;

                tablet_count = 10;
                newspaper_count = 2;
                injection_count = 5;
                glucose_count = 7;
                soup_count = 3;
                skelton_count = 2;

                customer_type1_count = 3;
                customer_type2_count = 5;
                customer_type3_count = 5;
                customer_type4_count = 1;

                teeth_count = 4;
                lungs_count = 4;
                kidney_count = 0;
                heart_count = 4;
                brain_count = 0;
                xray_count = 2;

                break;

            //----------------------------------level 41
            case 41:

                // First case with Room_Bonus 10. max_money = 385 + 20 + 240 + 630 + 70 + 300 +
                // 15*10 = 1795.
                level_time = 230;
                total_customer = 15;

                tablet_count = 11;
                newspaper_count = 2;
                injection_count = 4;
                glucose_count = 7;
                soup_count = 2;
                skelton_count = 3;

                customer_type1_count = 4;
                customer_type2_count = 6;
                customer_type3_count = 4;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 3;
                kidney_count = 2;
                heart_count = 2;
                brain_count = 2;
                xray_count = 3;

                break;

            //----------------------------------level 42
            case 42:

                // Fifteen customers; eight of type 2.
                level_time = 230;
                total_customer = 15;

                tablet_count = 12;
                newspaper_count = 2;
                injection_count = 6;
                glucose_count = 6;
                soup_count = 1;
                skelton_count = 2;

                customer_type1_count = 3;
                customer_type2_count = 8;
                customer_type3_count = 3;
                customer_type4_count = 1;

                teeth_count = 2;
                lungs_count = 1;
                kidney_count = 4;
                heart_count = 3;
                brain_count = 3;
                xray_count = 2;
                break;

            //----------------------------------level 43
            case 43:

                // Sixteen customers and fourteen tablets.
                level_time = 230;
                total_customer = 16;

                tablet_count = 14;
                newspaper_count = 1;
                injection_count = 5;
                glucose_count = 5;
                soup_count = 2;
                skelton_count = 3;

                customer_type1_count = 4;
                customer_type2_count = 8;
                customer_type3_count = 3;
                customer_type4_count = 1;

                teeth_count = 4;
                lungs_count = 2;
                kidney_count = 2;
                heart_count = 3;
                brain_count = 2;
                xray_count = 3;
                break;

            //----------------------------------level 44
            case 44:

                // Sixteen customers, eight of them type 3.
                level_time = 230;
                total_customer = 16;

                tablet_count = 14;
                newspaper_count = 5;
                injection_count = 6;
                glucose_count = 6;
                soup_count = 3;
                skelton_count = 2;

                customer_type1_count = 3;
                customer_type2_count = 4;
                customer_type3_count = 8;
                customer_type4_count = 1;

                teeth_count = 2;
                lungs_count = 4;
                kidney_count = 3;
                heart_count = 2;
                brain_count = 3;
                xray_count = 2;

                break;

            //----------------------------------level 45
            case 45:

                // teeth_count and heart_count are 0; eighteen customers.
                level_time = 245;
                total_customer = 18;

                tablet_count = 11;
                newspaper_count = 1;
                injection_count = 8;
                glucose_count = 8;
                soup_count = 1;
                skelton_count = 4;

                customer_type1_count = 5;
                customer_type2_count = 9;
                customer_type3_count = 3;
                customer_type4_count = 1;

                teeth_count = 0;
                lungs_count = 4;
                kidney_count = 5;
                heart_count = 0;
                brain_count = 5;
                xray_count = 4;

                break;

            //----------------------------------level 46
            case 46:

                // No type 2 and no lungs customers; seventeen customers in total.
                level_time = 235;
                total_customer = 17;

                tablet_count = 10;
                newspaper_count = 4;
                injection_count = 5;
                glucose_count = 8;
                soup_count = 5;
                skelton_count = 3;

                customer_type1_count = 7;
                customer_type2_count = 0;
                customer_type3_count = 9;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 0;
                kidney_count = 3;
                heart_count = 4;
                brain_count = 4;
                xray_count = 3;
                break;

            //----------------------------------level 47
            case 47:

                // Twelve type 2 customers and fifteen tablets.
                level_time = 243;
                total_customer = 18;

                tablet_count = 15;
                newspaper_count = 1;
                injection_count = 7;
                glucose_count = 8;
                soup_count = 1;
                skelton_count = 2;

                customer_type1_count = 3;
                customer_type2_count = 12;
                customer_type3_count = 2;
                customer_type4_count = 1;

                teeth_count = 4;
                lungs_count = 3;
                kidney_count = 5;
                heart_count = 2;
                brain_count = 2;
                xray_count = 2;

                break;

            //----------------------------------level 48
            case 48:

                // newspaper_count and soup_count are 0, so custItemNO_Unlimited stays empty after
                // the clear in intial_value.
                level_time = 243;
                total_customer = 15;

                tablet_count = 10;
                newspaper_count = 0;
                injection_count = 5;
                glucose_count = 7;
                soup_count = 0;
                skelton_count = 2;

                customer_type1_count = 5;
                customer_type2_count = 9;
                customer_type3_count = 0;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 2;
                kidney_count = 3;
                heart_count = 3;
                brain_count = 2;
                xray_count = 2;
                break;

            //----------------------------------level 49
            case 49:

                // Nine injections and nine glucose; eighteen customers.
                level_time = 243;
                total_customer = 18;

                tablet_count = 14;
                newspaper_count = 1;
                injection_count = 9;
                glucose_count = 9;
                soup_count = 1;
                skelton_count = 1;

                customer_type1_count = 2;
                customer_type2_count = 13;
                customer_type3_count = 2;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 5;
                kidney_count = 3;
                heart_count = 3;
                brain_count = 3;
                xray_count = 1;

                break;

            //----------------------------------level 50
            case 50:

                // max_money = 13*35 + 1*10 + 9*60 + 9*90 + 1*35 + 3*100 + 10*20 = 455 + 10 + 540 +
                // 810 + 35 + 300 + 200 = 2350.
                level_time = 330;
                total_customer = 20;

                tablet_count = 13;
                newspaper_count = 1;
                injection_count = 9;
                glucose_count = 9;
                soup_count = 1;
                skelton_count = 3;

                customer_type1_count = 5;
                customer_type2_count = 12;
                customer_type3_count = 2;
                customer_type4_count = 1;

                teeth_count = 5;
                lungs_count = 4;
                kidney_count = 2;
                heart_count = 4;
                brain_count = 2;
                xray_count = 3;
                break;

            //----------------------------------level 51
            case 51:

                // Twenty-two customers; level_time rises to 360.
                level_time = 360;
                total_customer = 22;

                tablet_count = 16;
                newspaper_count = 2;
                injection_count = 8;
                glucose_count = 7;
                soup_count = 2;
                skelton_count = 4;

                customer_type1_count = 8;
                customer_type2_count = 9;
                customer_type3_count = 4;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 5;
                kidney_count = 3;
                heart_count = 3;
                brain_count = 4;
                xray_count = 4;

                break;

            //----------------------------------level 52
            case 52:

                // Twenty-one tablets; twenty-four customers.
                level_time = 360;
                total_customer = 24;

                tablet_count = 21;
                newspaper_count = 3;
                injection_count = 8;
                glucose_count = 8;
                soup_count = 3;
                skelton_count = 3;

                customer_type1_count = 7;
                customer_type2_count = 10;
                customer_type3_count = 6;
                customer_type4_count = 1;

                teeth_count = 4;
                lungs_count = 5;
                kidney_count = 5;
                heart_count = 4;
                brain_count = 3;
                xray_count = 3;

                break;

            //----------------------------------level 53
            case 53:

                // Twenty-five customers, five of each of teeth, brain and x-ray.
                level_time = 360;
                total_customer = 25;

                tablet_count = 18;
                newspaper_count = 2;
                injection_count = 8;
                glucose_count = 9;
                soup_count = 2;
                skelton_count = 5;

                customer_type1_count = 9;
                customer_type2_count = 11;
                customer_type3_count = 4;
                customer_type4_count = 1;

                teeth_count = 5;
                lungs_count = 3;
                kidney_count = 4;
                heart_count = 3;
                brain_count = 5;
                xray_count = 5;

                break;


            //----------------------------------level 54
            case 54:

                // level_time 420; six skelton and six x-ray.
                level_time = 420;
                total_customer = 25;

                tablet_count = 20;
                newspaper_count = 2;
                injection_count = 7;
                glucose_count = 7;
                soup_count = 1;
                skelton_count = 6;

                customer_type1_count = 9;
                customer_type2_count = 12;
                customer_type3_count = 3;
                customer_type4_count = 1;

                teeth_count = 5;
                lungs_count = 3;
                kidney_count = 3;
                heart_count = 4;
                brain_count = 4;
                xray_count = 6;
                break;


            //----------------------------------level 55
            case 55:

                // Twenty-eight customers and seven x-ray entries.
                level_time = 420;
                total_customer = 28;

                tablet_count = 22;
                newspaper_count = 2;
                injection_count = 8;
                glucose_count = 8;
                soup_count = 3;
                skelton_count = 7;

                customer_type1_count = 10;
                customer_type2_count = 12;
                customer_type3_count = 5;
                customer_type4_count = 1;

                teeth_count = 4;
                lungs_count = 5;
                kidney_count = 4;
                heart_count = 4;
                brain_count = 4;
                xray_count = 7;
                break;


            //----------------------------------level 56
            case 56:

                // Twenty-seven customers; eleven each of type 1 and type 2.
                level_time = 420;
                total_customer = 27;

                tablet_count = 22;
                newspaper_count = 2;
                injection_count = 7;
                glucose_count = 7;
                soup_count = 2;
                skelton_count = 6;

                customer_type1_count = 11;
                customer_type2_count = 11;
                customer_type3_count = 4;
                customer_type4_count = 1;

                teeth_count = 5;
                lungs_count = 3;
                kidney_count = 5;
                heart_count = 5;
                brain_count = 3;
                xray_count = 6;
                break;

            //----------------------------------level 57
            case 57:

                // Five customers of each disease except teeth, which has three.
                level_time = 420;
                total_customer = 28;

                tablet_count = 24;
                newspaper_count = 3;
                injection_count = 8;
                glucose_count = 7;
                soup_count = 4;
                skelton_count = 5;

                customer_type1_count = 11;
                customer_type2_count = 9;
                customer_type3_count = 7;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 5;
                kidney_count = 5;
                heart_count = 5;
                brain_count = 5;
                xray_count = 5;

                break;

            //----------------------------------level 58
            case 58:

                // Twenty-seven tablets and twenty-nine customers.
                level_time = 420;
                total_customer = 29;

                tablet_count = 27;
                newspaper_count = 3;
                injection_count = 8;
                glucose_count = 9;
                soup_count = 3;
                skelton_count = 4;

                customer_type1_count = 9;
                customer_type2_count = 13;
                customer_type3_count = 6;
                customer_type4_count = 1;

                teeth_count = 5;
                lungs_count = 4;
                kidney_count = 6;
                heart_count = 5;
                brain_count = 5;
                xray_count = 4;

                break;

            //----------------------------------level 59
            case 59:

                // Thirty customers; seven teeth.
                level_time = 420;
                total_customer = 30;

                tablet_count = 26;
                newspaper_count = 2;
                injection_count = 9;
                glucose_count = 8;
                soup_count = 5;
                skelton_count = 6;

                customer_type1_count = 10;
                customer_type2_count = 12;
                customer_type3_count = 7;
                customer_type4_count = 1;

                teeth_count = 7;
                lungs_count = 3;
                kidney_count = 4;
                heart_count = 5;
                brain_count = 5;
                xray_count = 6;
                break;

            //----------------------------------level 60
            case 60:

                // Last case with Room_Bonus 10; its disease counts equal level 59's. max_money =
                // 735 + 10 + 540 + 810 + 35 + 600 + 300 = 3030.
                level_time = 420;
                total_customer = 30;

                tablet_count = 21;
                newspaper_count = 1;
                injection_count = 9;
                glucose_count = 9;
                soup_count = 1;
                skelton_count = 6;

                customer_type1_count = 14;
                customer_type2_count = 13;
                customer_type3_count = 2;
                customer_type4_count = 1;

                teeth_count = 7;
                lungs_count = 3;
                kidney_count = 4;
                heart_count = 5;
                brain_count = 5;
                xray_count = 6;
                break;

            //----------------------------------level 61
            case 61:

                // First case with Room_Bonus 15. max_money = 595 + 20 + 480 + 720 + 70 + 400 +
                // 15*24 = 2645.
                level_time = 360;
                total_customer = 24;

                tablet_count = 17;
                newspaper_count = 2;
                injection_count = 8;
                glucose_count = 8;
                soup_count = 2;
                skelton_count = 4;

                customer_type1_count = 10;
                customer_type2_count = 9;
                customer_type3_count = 4;
                customer_type4_count = 1;

                teeth_count = 5;
                lungs_count = 5;
                kidney_count = 3;
                heart_count = 3;
                brain_count = 4;
                xray_count = 4;

                break;

            //----------------------------------level 62
            case 62:

                // Thirty-two customers and twenty-nine tablets; level_time 430.
                level_time = 430;
                total_customer = 32;

                tablet_count = 29;
                newspaper_count = 4;
                injection_count = 8;
                glucose_count = 9;
                soup_count = 4;
                skelton_count = 7;

                customer_type1_count = 10;
                customer_type2_count = 13;
                customer_type3_count = 8;
                customer_type4_count = 1;

                teeth_count = 5;
                lungs_count = 7;
                kidney_count = 3;
                heart_count = 7;
                brain_count = 3;
                xray_count = 7;

                break;

            //----------------------------------level 63
            case 63:

                // Ten skelton and ten x-ray entries; level_time 450.
                level_time = 450;
                total_customer = 32;

                tablet_count = 26;
                newspaper_count = 3;
                injection_count = 8;
                glucose_count = 8;
                soup_count = 4;
                skelton_count = 10;

                customer_type1_count = 11;
                customer_type2_count = 13;
                customer_type3_count = 7;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 5;
                kidney_count = 5;
                heart_count = 5;
                brain_count = 4;
                xray_count = 10;

                break;

            //----------------------------------level 64
            case 64:

                // Thirteen injections; thirty-five customers.
                level_time = 450;
                total_customer = 35;

                tablet_count = 27;
                newspaper_count = 4;
                injection_count = 13;
                glucose_count = 9;
                soup_count = 4;
                skelton_count = 9;

                customer_type1_count = 11;
                customer_type2_count = 15;
                customer_type3_count = 8;
                customer_type4_count = 1;

                teeth_count = 6;
                lungs_count = 5;
                kidney_count = 3;
                heart_count = 3;
                brain_count = 9;
                xray_count = 9;
                break;

            //----------------------------------level 65
            case 65:

                // Fourteen injections; nine heart customers.
                level_time = 450;
                total_customer = 34;

                tablet_count = 24;
                newspaper_count = 1;
                injection_count = 14;
                glucose_count = 9;
                soup_count = 4;
                skelton_count = 6;

                customer_type1_count = 14;
                customer_type2_count = 14;
                customer_type3_count = 5;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 8;
                kidney_count = 3;
                heart_count = 9;
                brain_count = 5;
                xray_count = 6;

                break;

            //----------------------------------level 66
            case 66:

                // Thirty-three customers; eight kidney and eight x-ray.
                level_time = 450;
                total_customer = 33;

                tablet_count = 23;
                newspaper_count = 2;
                injection_count = 11;
                glucose_count = 9;
                soup_count = 3;
                skelton_count = 8;

                customer_type1_count = 12;
                customer_type2_count = 15;
                customer_type3_count = 5;
                customer_type4_count = 1;

                teeth_count = 6;
                lungs_count = 5;
                kidney_count = 8;
                heart_count = 3;
                brain_count = 3;
                xray_count = 8;

                break;

            //----------------------------------level 67
            case 67:

                // Each sum or difference is a constant expression, giving 29 tablets, 4
                // newspapers, 15 injections, 9 glucose, 5 soup, and disease counts 3, 5, 9, 9, 3,
                // 6. max_money = 1015 + 40 + 900 + 810 + 175 + 700 + 525 = 4165.
                level_time = 450;
                total_customer = 35;

                tablet_count = 23 + 6;
                newspaper_count = 3 + 1;
                injection_count = 10 + 5;
                glucose_count = 7 + 2;
                soup_count = 3 + 2;
                skelton_count = 7;

                customer_type1_count = 9;
                customer_type2_count = 16;
                customer_type3_count = 9;
                customer_type4_count = 1;

                teeth_count = 5 - 2;
                lungs_count = 2 + 3;
                kidney_count = 9;
                heart_count = 1 + 8;
                brain_count = 2 + 1;
                xray_count = 8 - 2;

                break;

            //----------------------------------level 68
            case 68:

                // Constant expressions give 26 tablets, 11 injections, 9 glucose and 4 soup, with
                // disease counts teeth 6, lungs 5, kidney 4, heart 3, brain 6, x-ray 7.
                level_time = 450;
                total_customer = 31;

                tablet_count = 19 + 7;
                newspaper_count = 3;
                injection_count = 10 + 1;
                glucose_count = 6 + 3;
                soup_count = 2 + 2;
                skelton_count = 7;

                customer_type1_count = 8;
                customer_type2_count = 15;
                customer_type3_count = 7;
                customer_type4_count = 1;

                teeth_count = 4 + 2;
                lungs_count = 2 + 3;
                kidney_count = 7 - 3;
                heart_count = 3;
                brain_count = 2 + 4;
                xray_count = 6 + 1;

                break;

            //----------------------------------level 69
            case 69:

                // Constant expressions give 27 tablets, 2 newspapers, 14 injections, 9 glucose, 3
                // soup, 5 skelton, and type counts 12, 16, 5, 1.
                level_time = 450;
                total_customer = 34;

                tablet_count = 23 + 4;
                newspaper_count = 4 - 2;
                injection_count = 10 + 4;
                glucose_count = 6 + 3;
                soup_count = 3 + 0;
                skelton_count = 5 + 0;

                customer_type1_count = 6 + 6;
                customer_type2_count = 15 + 1;
                customer_type3_count = 6 - 1;
                customer_type4_count = 1;

                teeth_count = 2 + 1;
                lungs_count = 2 + 6;
                kidney_count = 5;
                heart_count = 8;
                brain_count = 6 - 1;
                xray_count = 5;

                break;

            //----------------------------------level 70
            case 70:

                // Constant expressions give 25 tablets, 3 newspapers, 4 soup, 8 skelton, 13 type 1
                // customers and 8 teeth.
                level_time = 450;
                total_customer = 33;

                tablet_count = 22 + 3;
                newspaper_count = 4 - 1;
                injection_count = 12;
                glucose_count = 7;
                soup_count = 2 + 2;
                skelton_count = 5 + 3;

                customer_type1_count = 8 + 5;
                customer_type2_count = 12;
                customer_type3_count = 7;
                customer_type4_count = 1;

                teeth_count = 7 + 1;
                lungs_count = 2 + 3;
                kidney_count = 8 - 4;
                heart_count = 2 + 3;
                brain_count = 3;
                xray_count = 8;

                break;

            //----------------------------------level 71
            case 71:

                // level_time reaches 540, the value used by every case up to 80.
                level_time = 540;
                total_customer = 37;

                tablet_count = 29;
                newspaper_count = 4;
                injection_count = 15;
                glucose_count = 9;
                soup_count = 4;
                skelton_count = 7;

                customer_type1_count = 13;
                customer_type2_count = 15;
                customer_type3_count = 8;
                customer_type4_count = 1;

                teeth_count = 5;
                lungs_count = 8;
                kidney_count = 5;
                heart_count = 6;
                brain_count = 6;
                xray_count = 7;

                break;

            //----------------------------------level 72
            case 72:

                // Forty customers; eleven skelton and eleven x-ray.
                level_time = 540;
                total_customer = 40;

                tablet_count = 30;
                newspaper_count = 3;
                injection_count = 15;
                glucose_count = 9;
                soup_count = 5;
                skelton_count = 11;

                customer_type1_count = 14;
                customer_type2_count = 17;
                customer_type3_count = 8;
                customer_type4_count = 1;

                teeth_count = 7;
                lungs_count = 4;
                kidney_count = 9;
                heart_count = 2;
                brain_count = 7;
                xray_count = 11;

                break;

            //----------------------------------level 73
            case 73:

                // Thirty-eight customers, sixteen each of type 1 and type 2.
                level_time = 540;
                total_customer = 38;

                tablet_count = 29;
                newspaper_count = 3;
                injection_count = 14;
                glucose_count = 9;
                soup_count = 2;
                skelton_count = 7;

                customer_type1_count = 16;
                customer_type2_count = 16;
                customer_type3_count = 5;
                customer_type4_count = 1;

                teeth_count = 9;
                lungs_count = 8;
                kidney_count = 6;
                heart_count = 5;
                brain_count = 3;
                xray_count = 7;

                break;

            //----------------------------------level 74
            case 74:

                // 3 + 1 gives four newspapers; fourteen glucose.
                level_time = 540;
                total_customer = 40;

                tablet_count = 28;
                newspaper_count = 3 + 1;
                injection_count = 14;
                glucose_count = 14;
                soup_count = 5;
                skelton_count = 9;

                customer_type1_count = 14;
                customer_type2_count = 16;
                customer_type3_count = 9;
                customer_type4_count = 1;

                teeth_count = 5;
                lungs_count = 6;
                kidney_count = 9;
                heart_count = 5;
                brain_count = 6;
                xray_count = 9;

                break;

            //----------------------------------level 75
            case 75:

                // Fifteen glucose add 1350 to max_money.
                level_time = 540;
                total_customer = 40;

                tablet_count = 30;
                newspaper_count = 4;
                injection_count = 13;
                glucose_count = 15;
                soup_count = 4;
                skelton_count = 7;

                customer_type1_count = 14;
                customer_type2_count = 17;
                customer_type3_count = 8;
                customer_type4_count = 1;

                teeth_count = 5;
                lungs_count = 8;
                kidney_count = 5;
                heart_count = 7;
                brain_count = 8;
                xray_count = 7;

                break;

            //----------------------------------level 76
            case 76:

                // Forty-four customers, nineteen of type 1.
                level_time = 540;
                total_customer = 44;

                tablet_count = 30;
                newspaper_count = 4;
                injection_count = 15;
                glucose_count = 14;
                soup_count = 4;
                skelton_count = 9;

                customer_type1_count = 19;
                customer_type2_count = 16;
                customer_type3_count = 8;
                customer_type4_count = 1;

                teeth_count = 8;
                lungs_count = 6;
                kidney_count = 8;
                heart_count = 7;
                brain_count = 6;
                xray_count = 9;

                break;

            //----------------------------------level 77
            case 77:

                // Forty-five customers; twelve skelton and twelve x-ray.
                level_time = 540;
                total_customer = 45;

                tablet_count = 30;
                newspaper_count = 4;
                injection_count = 14;
                glucose_count = 15;
                soup_count = 4;
                skelton_count = 12;

                customer_type1_count = 18;
                customer_type2_count = 18;
                customer_type3_count = 8;
                customer_type4_count = 1;

                teeth_count = 8;
                lungs_count = 5;
                kidney_count = 6;
                heart_count = 6;
                brain_count = 8;
                xray_count = 12;
                break;

            //----------------------------------level 78
            case 78:

                // 15 + 2 gives 17 for both skelton_count and xray_count.
                level_time = 540;
                total_customer = 47;
                tablet_count = 30;
                newspaper_count = 3;
                injection_count = 15;
                glucose_count = 15;
                soup_count = 3;
                skelton_count = 15 + 2;

                customer_type1_count = 19;
                customer_type2_count = 18;
                customer_type3_count = 9;
                customer_type4_count = 1;

                teeth_count = 3;
                lungs_count = 6;
                kidney_count = 8;
                heart_count = 8;
                brain_count = 5;
                xray_count = 15 + 2;
                break;

            //----------------------------------level 79
            case 79:

                // 15 + 4 gives 19 for both skelton_count and xray_count.
                level_time = 540;
                total_customer = 47;

                tablet_count = 30;
                newspaper_count = 3;
                injection_count = 15;
                glucose_count = 15;
                soup_count = 3;
                skelton_count = 15 + 4;

                customer_type1_count = 17;
                customer_type2_count = 20;
                customer_type3_count = 9;
                customer_type4_count = 1;

                teeth_count = 8;
                lungs_count = 5;
                kidney_count = 3;
                heart_count = 5;
                brain_count = 7;
                xray_count = 15 + 4;

                break;


            //----------------------------------level 80
            case 80:

                // Largest case: fifty customers, so fifty custDetail entries. max_money = 1050 +
                // 50 + 840 + 1260 + 175 + 2000 + 15*50 = 6125.
                level_time = 540;
                total_customer = 50;

                tablet_count = 30;
                newspaper_count = 5;
                injection_count = 14;
                glucose_count = 14;
                soup_count = 5;
                skelton_count = 20;

                customer_type1_count = 21;
                customer_type2_count = 18;
                customer_type3_count = 10;
                customer_type4_count = 1;

                teeth_count = 6;
                lungs_count = 7;
                kidney_count = 5;
                heart_count = 7;
                brain_count = 5;
                xray_count = 20;

                break;
        }
        #endregion LEVEL DETAILS
        // Bonus tiers by level_no: 5 for anything below 41, including 0 and negatives, 10 for
        // 41–60 and 15 for 61–80. For 81 or more no branch runs and Room_Bonus keeps its previous
        // value.
        if (level_no < 41)
            Room_Bonus = 5;
        else if (level_no < 61)
            Room_Bonus = 10;
        else if (level_no < 81)
            Room_Bonus = 15;

        // Only item counts and customers are priced; the disease counts do not enter this sum. For
        // a level_no with no case, every count and total_customer is zero, so max_money is 0.
        max_money = tablet_count * Tablet_Cost + newspaper_count * Newspaper_Cost + injection_count * Injection_Cost + glucose_count * Glucose_Cost +
            soup_count * Soup_Cost + skelton_count * X_Ray_Cost + Room_Bonus * total_customer;

        // The tier is keyed on home_script.mode4_level_no, a static value read from another class,
        // not on the level_no argument. A value of 1 gives a fixed target of 30 whatever max_money
        // is.
        if (home_script.mode4_level_no == 1)
        {
            level_target = 30;
        }
        else if (home_script.mode4_level_no > 1 && home_script.mode4_level_no <= 10)
        {
            // The cast truncates toward zero. For example, 0.5f * 120 = 60.
            level_target = (int)(0.5f * max_money);
        }
        else if (home_script.mode4_level_no > 10 && home_script.mode4_level_no <= 20)
        {
            // For example, with max_money 905, 0.7f * 905 = 633.5 and the cast gives 633.
            level_target = (int)(0.7f * max_money);
        }
        else if (home_script.mode4_level_no > 20 && home_script.mode4_level_no <= 50)
        {
            // For example, with max_money 2350, 0.8f * 2350 gives 1880.
            level_target = (int)(0.8f * max_money);
        }
        else
        {
            // This catches every remaining value, including 0 and negatives as well as values over
            // 50. For example, 0.85f * 2350 = 1997.5, which truncates to 1997.
            level_target = (int)(0.85f * max_money);
        }

        // Order matters. arrangeDiseaseType creates the custDetail and DiseaseType entries, and
        // arrangeCustomerType appends to them by index and shuffles both lists together.
        // arrangeCustomerItemNo is independent of the other two.
        arrangeDiseaseType();
        arrangeCustomerType();
        arrangeCustomerItemNo();

    }


    /// <summary>
    /// Gives each custDetail entry a type and box suffix, then shuffles custDetail and DiseaseType
    /// with the same swaps. Before the shuffle the pairing is fixed by order. For level 25 the
    /// disease codes 19,19,16,16,14,11,11,12,18,18,18 become 19_1_1, 19_1_1, 16_1_1, 16_2_2,
    /// 14_2_2, 11_3_3, 11_3_3, 12_3_3, 18_3_3, 18_3_3, 18_4_1.
    /// </summary>
    private void arrangeCustomerType()
    {
        // i counts within one type only, while j is a single cursor that continues across all four
        // loops, so the types take consecutive slices of custDetail.
        int i = 0;
        int j = 0;
        #region ARANGE CUSTOMER DETAILS
        // To Store Type 1 Custumer Details Like Type , Medicine Box
        for (i = 0; i < customer_type1_count; i++)
        {
            // Appends to an existing entry, for example "11" becomes "11_1_1". The List indexer
            // throws ArgumentOutOfRangeException if j reaches custDetail.Count, so the type counts
            // must not sum past the entries already added.
            custDetail[j] = custDetail[j] + "_1" + "_1";
            j = j + 1;
        }

        // To Store Type 2 Custumer Details Like Type , Medicine Box
        for (i = 0; i < customer_type2_count; i++)
        {
            // Type 2 uses "2" for both the type and the box part.
            custDetail[j] = custDetail[j] + "_2" + "_2";
            j = j + 1;
        }

        // To Store Type 3 Custumer Details Like Type , Medicine Box
        for (i = 0; i < customer_type3_count; i++)
        {
            // Type 3 uses "3" for both the type and the box part.
            custDetail[j] = custDetail[j] + "_3" + "_3";
            j = j + 1;
        }

        // To Store Type 4 Custumer Details Like Type , Medicine Box
        for (i = 0; i < customer_type4_count; i++)
        {
            // Type 4 breaks the pattern: its box part is "1", so its entry ends in "_4_1".
            custDetail[j] = custDetail[j] + "_4" + "_1";
            j = j + 1;
        }

        #endregion ARANGE CUSTOMER DETAILS

        // To Sort Customer Details In Random Way.
        int n = custDetail.Count;
        // Fisher–Yates shuffle. Unity's integer Random.Range excludes its upper bound, so temp1
        // lies in [i, n-1] and can equal i, which leaves that element in place. The last index
        // needs no pass, and with 0 or 1 entries the loop does not run.
        for (i = 0; i < n - 1; i++)
        {
            // The same temp1 drives both swaps, so each code keeps its sprite. This requires
            // DiseaseType to be at least as long as custDetail, which holds while
            // arrangeDiseaseType adds to both lists in pairs.
            int temp1 = UnityEngine.Random.Range(i, n);
            string temp = custDetail[i];
            custDetail[i] = custDetail[temp1];
            custDetail[temp1] = temp;

            // Mirrors the string swap above on the sprite list, so DiseaseType[k] still belongs to
            // custDetail[k] after the shuffle.
            Sprite DiseaseSprite = DiseaseType[i];
            DiseaseType[i] = DiseaseType[temp1];
            DiseaseType[temp1] = DiseaseSprite;
        }

    }

    /// <summary>
    /// Turns item counts into name strings across three lists, then shuffles custItemNO and
    /// custItemNO_Unlimited separately. For level 19 it adds three "Food1", four "Food2" and eight
    /// "Food3" to custItemNO, two "Food5" to the unlimited list and two "Food10" to the x-ray list.
    /// </summary>
    private void arrangeCustomerItemNo()
    {
        #region ARANGE CUSTOMER ITEM NO

        // To Count Glucose Items And Assign It.
        for (int i = 0; i < glucose_count; i++)
        {
            // Glucose units are added first, then injections, with tablets last. The order only
            // matters until the shuffle below mixes custItemNO.
            custItemNO.Add("Food1");
        }

        // To Count Injection Items And Assign It.
        for (int i = 0; i < injection_count; i++)
        {
            // Injection units go into the same list as glucose and tablets.
            custItemNO.Add("Food2");
        }

        // To Count Soup Items And Assign It.
        for (int i = 0; i < soup_count; i++)
        {
            // Soup goes into the separate unlimited list, which intial_value empties before each
            // level.
            custItemNO_Unlimited.Add("Food4");
        }

        // To Count News Paper Items And Assign It.
        for (int i = 0; i < newspaper_count; i++)
        {
            // Newspapers share the unlimited list with soup and are mixed with it by the second
            // shuffle.
            custItemNO_Unlimited.Add("Food5");
        }

        // To Count Tablet Items And Assign It.
        for (int i = 0; i < tablet_count; i++)
        {
            // Tablets are appended after glucose and injections.
            custItemNO.Add("Food3");
        }

        // One "Food10" per skelton_count unit, in its own list that neither shuffle touches.
        for (int i = 0; i < (skelton_count); i++)
        {
            custItemNO_XRay.Add("Food10");
        }


        #endregion ARANGE CUSTOMER ITEM NO

        // To Sort Customer Item ID List In Random Way
        int n = custItemNO.Count;
        // Same Fisher–Yates scheme as in arrangeCustomerType. n is read after all additions, so
        // every entry currently in custItemNO takes part.
        for (int i = 0; i < n - 1; i++)
        {
            // Random.Range(i, n) with integers never returns n, so each index stays in range.
            int temp1 = UnityEngine.Random.Range(i, n);
            string temp = custItemNO[i];
            custItemNO[i] = custItemNO[temp1];
            custItemNO[temp1] = temp;


        }

        // To Sort Customer Unlimited Item ID List In Random Way
        n = custItemNO_Unlimited.Count;
        // Shuffles soup and newspaper entries together. With fewer than two entries the loop does
        // not run.
        for (int j = 0; j < n - 1; j++)
        {
            // temp2 lies in [j, n-1], following the same rule as the item shuffle above.
            int temp2 = UnityEngine.Random.Range(j, n);
            string temp = custItemNO_Unlimited[j];
            custItemNO_Unlimited[j] = custItemNO_Unlimited[temp2];
            custItemNO_Unlimited[temp2] = temp;
        }


    }
    /// <summary>
    /// Appends one sprite to DiseaseType and one code string to custDetail per diseased customer,
    /// always in both lists at once so their indices stay paired. Kinds are grouped in this order:
    /// x-ray "19", heart "16", kidney "14", teeth "11", lungs "12", brain "18".
    /// </summary>
    private void arrangeDiseaseType()
    {
        #region ARANGE DISEASE TYPES
        // To Store X-Ray Disease Customers
        for (int i = 0; i < xray_count; i++)
        {
            // Adds the x-ray group first, so these entries get the first type suffixes in
            // arrangeCustomerType, which here means type 1 whenever there are enough type 1
            // customers.
            DiseaseType.Add(xray_Disease);
            custDetail.Add("19");
        }

        // To Store Heart Disease Customers
        for (int i = 0; i < heart_count; i++)
        {
            // Heart entries follow the x-ray entries; the table has no heart customers before
            // level 25.
            DiseaseType.Add(heart_Disease);
            custDetail.Add("16");
        }

        // To Store Kidney Disease Customers
        for (int i = 0; i < kidney_count; i++)
        {
            // Kidney entries come third in the grouping.
            DiseaseType.Add(kidney_Disease);
            custDetail.Add("14");
        }

        // To Store Teeth Disease Customers
        for (int i = 0; i < teeth_count; i++)
        {
            // Teeth entries come fourth, after x-ray, heart and kidney.
            DiseaseType.Add(teeth_Disease);
            custDetail.Add("11");
        }

        // To Store Lungs Disease Customers
        for (int i = 0; i < lungs_count; i++)
        {
            // Lungs entries come fifth in the grouping.
            DiseaseType.Add(lungs_Disease);
            custDetail.Add("12");
        }

        // To Store Brain Disease Customers
        for (int i = 0; i < brain_count; i++)
        {
            // Brain entries are added last, so before the shuffle they take the final type
            // suffixes, including "_4_1" whenever brain_count is positive and there is a type 4
            // customer.
            DiseaseType.Add(brain_Disease);
            custDetail.Add("18");
        }
        #endregion ARANGE DISEASE TYPES
    }
}
