/*
 * Fills a room-purchase panel's title and description labels in the language stored under the
 * PlayerPrefs key language_select, once when the component starts. The description depends on
 * Room_no, and only the four rooms 14, 16, 18 and 19 have a description. Hospital_player keeps
 * those same four rooms out of play until they are bought.
 */
using UnityEngine;

public class Hospital_roompurchase_language : MonoBehaviour
    {

         /// <summary>
         /// Only 14, 16, 18 and 19 have a description; any other value still sets the title but
         /// leaves dec unchanged.
         /// </summary>
         public int Room_no;

         public UILabel title;
         public UILabel dec;

         // Use this for initialization
         void Start()
         {
             // Runs once. Changing language_select later does not refresh these labels, because
             // Language_set is private and is called only here.
             Language_set();

         }

         /// <summary>
         /// The stored language must match a case label exactly. A differently spelled or cased
         /// value, or a missing key, falls through every case and leaves both labels as they were
         /// in the scene. For example, german with Room_no 18 sets the title to Kaufen and the
         /// neurology description.
         /// </summary>
         void Language_set()
         {
             switch (PlayerPrefs.GetString("language_select"))
             {
                 // Each case sets one title for all rooms, then picks the description by Room_no.
                 case "english":
                     title.text = "Buy";
                    if(Room_no == 14){
                        dec.text = "you need to buy Nephrology Room";
                    }else if(Room_no == 16){
                        dec.text = "you need to buy Cardiology Room";
                    }else if(Room_no == 18){
                        dec.text = "you need to buy Neurology Room";
                    }else if(Room_no == 19){
                        dec.text = "you need to buy X-Ray Room";
                    }
                 break;
                 case "france":
                     title.text = "Acheter";
                    if(Room_no == 14){
                        dec.text = "vous devez acheter une chambre de néphrologie";
                    }else if(Room_no == 16){
                        dec.text = "vous devez acheter une salle de cardiologie";
                    }else if(Room_no == 18){
                        dec.text = "vous devez acheter une salle de neurologie";
                    }else if(Room_no == 19){
                        dec.text = "vous devez acheter une salle de radiographie";
                    }
                 break;
                 case "russian":
                     title.text = "купить";
                    if(Room_no == 14){
                        dec.text = "вам нужно купить Nephrology Room";
                    }else if(Room_no == 16){
                        dec.text = "вам нужно купить комнату для кардиологии";
                    }else if(Room_no == 18){
                        dec.text = "вам нужно купить Неврологический кабинет";
                    }else if(Room_no == 19){
                        dec.text = "вам нужно купить рентгеновский кабинет";
                    }
                     break;
                 case "korean":
                     title.text = "사다";
                     if(Room_no == 14){
                        dec.text = "너는 신장학 방을 사야 해.";
                    }else if(Room_no == 16){
                        dec.text = "심장학 룸을 사야 해.";
                    }else if(Room_no == 18){
                        dec.text = "신경과 방을 사야 해.";
                    }else if(Room_no == 19){
                        dec.text = "너 X-Ray 방을 사야 해.";
                    }
                     break;
                 case "japenese":
                     title.text = "購入";
                     if(Room_no == 14){
                        dec.text = "あなたは腎臓病室を購入する必要があります";
                    }else if(Room_no == 16){
                        dec.text = "あなたは心臓病室を購入する必要があります";
                    }else if(Room_no == 18){
                        dec.text = "あなたは神経学室を購入する必要があります";
                    }else if(Room_no == 19){
                        dec.text = "あなたはX線ルームを購入する必要があります";
                    }
                     break;
                 case "spanish":
                     title.text = "Comprar";
                     if(Room_no == 14){
                        dec.text = "necesitas comprar Sala de Nefrología";
                    }else if(Room_no == 16){
                        dec.text = "necesitas comprar una sala de cardiología";
                    }else if(Room_no == 18){
                        dec.text = "tienes que comprar Habitación Neurología";
                    }else if(Room_no == 19){
                        dec.text = "necesitas comprar habitación de rayos X";
                    }
                     break;
                 case "portuguese":
                     title.text = "Comprar";
                     if(Room_no == 14){
                        dec.text = "você precisa comprar o quarto de Nefrologia";
                    }else if(Room_no == 16){
                        dec.text = "você precisa comprar quarto de cardiologia";
                    }else if(Room_no == 18){
                        dec.text = "você precisa comprar o quarto de neurologia";
                    }else if(Room_no == 19){
                        dec.text = "você precisa comprar um quarto de raio X";
                    }
                     break;
                 case "german":
                     title.text = "Kaufen";
                     if(Room_no == 14){
                        dec.text = "Sie müssen Nephrologie Zimmer kaufen";
                    }else if(Room_no == 16){
                        dec.text = "Sie müssen kardiologischen Raum kaufen";
                    }else if(Room_no == 18){
                        dec.text = "Sie müssen Neurologie Zimmer kaufen";
                    }else if(Room_no == 19){
                        dec.text = "Sie müssen X-Ray Room kaufen";
                    }
                     break;
                 case "italian":
                     title.text = "Acquistare";
                     if(Room_no == 14){
                        dec.text = "è necessario acquistare la stanza di nefrologia";
                    }else if(Room_no == 16){
                        dec.text = "è necessario acquistare la stanza di cardiologia";
                    }else if(Room_no == 18){
                        dec.text = "è necessario acquistare Neurology Room";
                    }else if(Room_no == 19){
                        dec.text = "è necessario acquistare X-Ray Room";
                    }
                     break;

             }
         }

     }
