/*
 * Fills a purchase popup's title and description labels in the language saved under
 * language_select, choosing the description text by Room_no. It runs once from Start, so the
 * labels do not change if the language changes later.
 */
using UnityEngine;

public class Hospital2_roompurchase_language : MonoBehaviour {

	public UILabel title;
	public UILabel dec;
	/// <summary>
	/// Only 14, 16, 18 and 19 have a description; any other number leaves dec unchanged while the
	/// title is still set.
	/// </summary>
	public int Room_no;

	void Start () {
		Language_set ();
	}

	void Language_set ()
	{

		string LanguageSelect = PlayerPrefs.GetString ("language_select");
		// Case labels must match the stored string exactly; a missing or unlisted language matches
		// no case and leaves both labels unchanged.
		switch (LanguageSelect) {
		case "english"     :

			title.text="Buy";
			if(Room_no==14)
			{
				dec.text="you need to buy lever room";
			}
			else if(Room_no==16)
			{
				dec.text="you need to buy pancreas room";
			}
			else if(Room_no==18)
			{
				dec.text="you need to buy cervical room";
			}
			else if(Room_no==19)
			{
				dec.text="you need to buy ultrasound room";
			}

			break;
		case "france"     :
			title.text="Acheter";
			if(Room_no==14)
			{
				dec.text="vous devez acheter une salle de levier";
			}
			else if(Room_no==16)
			{
				dec.text="vous devez acheter une salle de pancréas";
			}
			else if(Room_no==18)
			{
				dec.text="vous devez acheter une chambre cervicale";
			}
			else if(Room_no==19)
			{
				dec.text="vous devez acheter une salle d'échographie";
			}
			break;
		case "russian"  :  
			title.text="купить";
			if(Room_no==14)
			{
				dec.text="вам нужно купить рычаг";
			}
			else if(Room_no==16)
			{
				dec.text="вам нужно купить комнату поджелудочной железы";
			}
			else if(Room_no==18)
			{
				dec.text="вам нужно купить шейный отдел";
			}
			else if(Room_no==19)
			{
				dec.text="вам нужно купить УЗИ";
			}
			break;
		case "korean"   :  
			title.text="사다";
			if(Room_no==14)
			{
				dec.text="레버 실을 살 필요가있어.";
			}
			else if(Room_no==16)
			{
				dec.text="췌장 방을 살 필요가있어.";
			}
			else if(Room_no==18)
			{
				dec.text="자궁 경관을 사야 해.";
			}
			else if(Room_no==19)
			{
				dec.text="당신은 초음파 방을 살 필요가있다.";
			}
			break;
		case "japenese"  : 
			title.text="購入";
			if(Room_no==14)
			{
				dec.text="あなたはレバールームを購入する必要があります";
			}
			else if(Room_no==16)
			{
				dec.text="あなたは膵臓の部屋を購入する必要があります";
			}
			else if(Room_no==18)
			{
				dec.text="あなたは頚部の部屋を購入する必要があります";
			}
			else if(Room_no==19)
			{
				dec.text="あなたは超音波室を購入する必要があります";
			}
			break; 
		case "spanish":
			title.text="Comprar";
			if(Room_no==14)
			{
				dec.text="necesitas comprar un cuarto de palanca";
			}
			else if(Room_no==16)
			{
				dec.text="necesitas comprar la habitación del páncreas";
			}
			else if(Room_no==18)
			{
				dec.text="necesitas comprar habitación cervical";
			}
			else if(Room_no==19)
			{
				dec.text="necesitas comprar una sala de ultrasonido";
			}
			break;

		case "portuguese": title.text="Comprar";
			if(Room_no==14)
			{
				dec.text="você precisa comprar sala de alavanca";
			}
			else if(Room_no==16)
			{
				dec.text="você precisa comprar o quarto do pâncreas";
			}
			else if(Room_no==18)
			{
				dec.text="você precisa comprar o quarto cervical";
			}
			else if(Room_no==19)
			{
				dec.text="você precisa comprar um ultrassom";
			}
			break;

		case "german": title.text="Kaufen";
			if(Room_no==14)
			{
				dec.text="Sie müssen Hebelraum kaufen";
			}
			else if(Room_no==16)
			{
				dec.text="Sie müssen Pankreas Raum kaufen";
			}
			else if(Room_no==18)
			{
				dec.text="Sie müssen zervikalen Raum kaufen";
			}
			else if(Room_no==19)
			{
				dec.text="Sie müssen Ultraschallraum kaufen";
			}
			break;
		case "italian":
			title.text="Acquistare";
			if(Room_no==14)
			{
				dec.text="hai bisogno di comprare la stanza della leva";
			}
			else if(Room_no==16)
			{
				dec.text="hai bisogno di comprare la stanza del pancreas";
			}
			else if(Room_no==18)
			{
				dec.text="è necessario acquistare la camera cervicale";
			}
			else if(Room_no==19)
			{
				dec.text="è necessario acquistare una camera ad ultrasuoni";
			}
			break;
				
		}
	}
}
