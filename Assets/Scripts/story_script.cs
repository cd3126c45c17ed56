using UnityEngine;

public class story_script : MonoBehaviour {

	/// <summary>
	/// Dialogue lines in display order. Indices 0 to 8 are used, and only one of them is active at
	/// a time while tapping.
	/// </summary>
	public GameObject[] story_text;
	public GameObject uncle_anim;
	public GameObject girl_anim;


	/// <summary>
	/// These two labels are set only by set_language, once during Start.
	/// </summary>
	public UILabel tap_to_cont;
	public UILabel skip_btn_label;
	/// <summary>
	/// Index of the line currently shown. It starts at 0 by default and rises by one per tap, up to
	/// 9.
	/// </summary>
	int tap_count;
	// Use this for initialization
	void Start () {
		// Finds the loading panel by path on each Start; if Loading_root is absent, Find returns
		// null and Start stops here before any line is shown.
		GameObject.Find("Loading_root").transform.Find("LoadingPanel").gameObject.SetActive(false);
		story_text [0].SetActive (true);
		set_language ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void tap_continue(GameObject go){
		story_text [tap_count].SetActive (false);
		tap_count++;
		// At 9 there is no tenth line to show, so this guard keeps the index within the nine
		// lines.
		if (tap_count < 9) {
			story_text [tap_count].SetActive (true);
		}
		// Animation switches test the count after the increment, so each one fires together with
		// showing the line at that index.
		if (tap_count == 2) {
			uncle_anim.GetComponent<Animator> ().Play ("Uncle_anim_sad");
		}
		if (tap_count == 3) {
			girl_anim.GetComponent<Animator> ().Play ("Girl_tutorial_anim_sad");
		}

		if (tap_count == 6) {
			uncle_anim.GetComponent<Animator> ().Play ("Uncle_anim");
		}
		if (tap_count == 7) {
			girl_anim.GetComponent<Animator> ().Play ("Girl_tutorial_anim");
		}

		// The last tap sets story_entry to 1 and the static fields on SoundHandler, loadingScript
		// and gamelogic_engine, naming home as the scene to load. Deactivating the tapped object
		// keeps it from being tapped again, which would otherwise read story_text[9].
		if (tap_count == 9) {
			PlayerPrefs.SetInt ("story_entry", 1);
			SoundHandler.stop_sound = true;
			loadingScript.loading_bar_anim = true;
			gamelogic_engine.scene_load_name = "home";
			go.SetActive (false);
		}
	}

	/// <summary>
	/// Ends the story at any step with the same values as the final tap, but leaves the current
	/// line and the tap object active.
	/// </summary>
	void skip(){
		PlayerPrefs.SetInt ("story_entry", 1);
		SoundHandler.stop_sound = true;
		loadingScript.loading_bar_anim = true;
		gamelogic_engine.scene_load_name = "home";
	}

	private void set_language(){

		switch (PlayerPrefs.GetString ("language_select")) { 
		case "english":
			// English key; each Find("Label") expects a child of that name under the line object.
			story_text [0].transform.Find ("Label").GetComponent<UILabel> ().text = "Hi, Kristy. How are you ?";
			story_text [1].transform.Find ("Label").GetComponent<UILabel> ().text = "Hello Uncle Bob, I'm good. How about you ?";
			story_text [2].transform.Find ("Label").GetComponent<UILabel> ().text = "I'm not that good.";
			story_text [3].transform.Find ("Label").GetComponent<UILabel> ().text = "Why? what happened ?";
			story_text [4].transform.Find ("Label").GetComponent<UILabel> ().text = "Nowadays, my business is in loss. So I'm thinking to shutdown my business.";
			story_text [5].transform.Find ("Label").GetComponent<UILabel> ().text = "Oh!    sad to hear, As i am done with my graduation. I can help you in your business.";
			story_text [6].transform.Find ("Label").GetComponent<UILabel> ().text = "Thankyou, good to hear that you want to help me, will hope to manage everything soon.";
			story_text [7].transform.Find ("Label").GetComponent<UILabel> ().text = "Hope for the best.";
			story_text [8].transform.Find ("Label").GetComponent<UILabel> ().text = "Come,  Let me show you our Supermarket Business.";
			tap_to_cont.text="Tap to continue...";
			skip_btn_label.text="SKIP";
			break;
		// France key: the same nine lines and two labels as the English case, in the same index
		// order.
		case "france":
			story_text [0].transform.Find ("Label").GetComponent<UILabel> ().text = "Salut, Kristy. Comment allez-vous ?";
			story_text [1].transform.Find ("Label").GetComponent<UILabel> ().text = "Bonjour Oncle Bob, je suis bon. Et vous ?";
			story_text [2].transform.Find ("Label").GetComponent<UILabel> ().text = "Je ne suis pas si bon.";
			story_text [3].transform.Find ("Label").GetComponent<UILabel> ().text = "Pourquoi? Qu'est-il arrivé ?";
			story_text [4].transform.Find ("Label").GetComponent<UILabel> ().text = "Aujourd'hui, mon entreprise est en perte. Je pense donc à arrêter mon entreprise.";
			story_text [5].transform.Find ("Label").GetComponent<UILabel> ().text = "Oh!    Triste d'entendre, Comme je suis fait avec mon diplôme. Je peux vous aider dans votre entreprise..";
			story_text [6].transform.Find ("Label").GetComponent<UILabel> ().text = "Merci, bon d'entendre que vous voulez m'aider, espérons pouvoir tout gérer bientôt.";
			story_text [7].transform.Find ("Label").GetComponent<UILabel> ().text = "Espoir pour le meilleur.";
			story_text [8].transform.Find ("Label").GetComponent<UILabel> ().text = "Venez, laissez-moi vous montrer nos affaires de supermarché.";
			tap_to_cont.text="Appuyez pour continuer...";
			skip_btn_label.text="SAUTER";
			break;
		// Russian key. Index i here must carry the same line of dialogue as index i in every other
		// case, because the taps and animations are tied to indices.
		case "russian":
			story_text [0].transform.Find ("Label").GetComponent<UILabel> ().text = "Привет, Кристи. Как дела ?";
			story_text [1].transform.Find ("Label").GetComponent<UILabel> ().text = "Привет дядя Боб, я в порядке. Как насчет тебя ?";
			story_text [2].transform.Find ("Label").GetComponent<UILabel> ().text = "Я не настолько хорош.";
			story_text [3].transform.Find ("Label").GetComponent<UILabel> ().text = "Зачем? что случилось ?";
			story_text [4].transform.Find ("Label").GetComponent<UILabel> ().text = "В настоящее время мой бизнес находится в убытке. Поэтому я думаю закрыть мой бизнес.";
			story_text [5].transform.Find ("Label").GetComponent<UILabel> ().text = "Ой!    Грустно слышать, Как я закончил с моим окончанием. Я могу помочь вам в вашем бизнесе.";
			story_text [6].transform.Find ("Label").GetComponent<UILabel> ().text = "Спасибо, приятно слышать, что вы хотите мне помочь, надеюсь скоро все обойти.";
			story_text [7].transform.Find ("Label").GetComponent<UILabel> ().text = "Надеюсь на лучшее.";
			story_text [8].transform.Find ("Label").GetComponent<UILabel> ().text = "Ну, позвольте мне показать вам наш бизнес в супермаркете.";
			tap_to_cont.text="Нажмите, чтобы продолжить...";
			skip_btn_label.text="пропускать";
			break;

		// Korean key. As in each case, all eleven assignments are made, so switching languages
		// overwrites every label.
		case "korean":
			story_text [0].transform.Find ("Label").GetComponent<UILabel> ().text = "안녕, 크리스티. 잘 지냈어요?";
			story_text [1].transform.Find ("Label").GetComponent<UILabel> ().text = "안녕하세요, Bob, 삼촌. 너는 어때 ?";
			story_text [2].transform.Find ("Label").GetComponent<UILabel> ().text = "나는 그렇게 좋지 않다.";
			story_text [3].transform.Find ("Label").GetComponent<UILabel> ().text = "왜? 무슨 일이야?";
			story_text [4].transform.Find ("Label").GetComponent<UILabel> ().text = "요즘에는 사업이 손실되고 있습니다. 그래서 저는 사업을 중단 할 생각입니다.";
			story_text [5].transform.Find ("Label").GetComponent<UILabel> ().text = "오!    슬픈 듣고, 나는 내 졸업식을 마쳤다..나는 당신을 도울 수있다..";
			story_text [6].transform.Find ("Label").GetComponent<UILabel> ().text = "고마워요, 당신이 나를 도와주고 싶다는 소식을 듣고, 곧 모든 것을 관리하기를 희망합니다..";
			story_text [7].transform.Find ("Label").GetComponent<UILabel> ().text = "최선의 희망.";
			story_text [8].transform.Find ("Label").GetComponent<UILabel> ().text = "와,  우리 슈퍼마켓 사업을 보여 드리죠.";
			tap_to_cont.text="계속하려면 탭하세요...";
			skip_btn_label.text="버킷";
			break;

		// Key japenese, spelled as the language picker stores it; any other spelling here would
		// match nothing and leave the labels unchanged.
		case "japenese":
			story_text [0].transform.Find ("Label").GetComponent<UILabel> ().text = "こんにちは、クリスティ。 お元気ですか ？";
			story_text [1].transform.Find ("Label").GetComponent<UILabel> ().text = "こんにちはおじさん、私は良いです。 あなたはどう ？";
			story_text [2].transform.Find ("Label").GetComponent<UILabel> ().text = "私はそれほど良いことではない.";
			story_text [3].transform.Find ("Label").GetComponent<UILabel> ().text = "どうして？ 何が起こった ？";
			story_text [4].transform.Find ("Label").GetComponent<UILabel> ().text = "今日、私のビジネスは失われています。 だから私は私のビジネスを停止することを考えている.";
			story_text [5].transform.Find ("Label").GetComponent<UILabel> ().text = "ああ！   聞いて悲しい、私は私の卒業しているように. 私はあなたのビジネスであなたを助けることができます.";
			story_text [6].transform.Find ("Label").GetComponent<UILabel> ().text = "ありがとう、あなたが私を助けたいと聞いて、すぐにすべてを管理することを望む.";
			story_text [7].transform.Find ("Label").GetComponent<UILabel> ().text = "最善の結果を期待します.";
			story_text [8].transform.Find ("Label").GetComponent<UILabel> ().text = "さあ、スーパーマーケット事業を見せてあげましょう.";
			tap_to_cont.text="タップして続行する...";
			skip_btn_label.text="スキップ";
			break;

		// Spanish key. Index 2 is the line shown when uncle_anim switches to Uncle_anim_sad, and
		// index 6 the one shown when it switches back to Uncle_anim.
		case "spanish":
			story_text [0].transform.Find ("Label").GetComponent<UILabel> ().text = "Hola, Kristy. Cómo estás ?";
			story_text [1].transform.Find ("Label").GetComponent<UILabel> ().text = "Hola tío Bob, estoy bien. Qué hay de tí ?";
			story_text [2].transform.Find ("Label").GetComponent<UILabel> ().text = "No soy tan bueno";
			story_text [3].transform.Find ("Label").GetComponent<UILabel> ().text = "¿Por qué? que pasó ?";
			story_text [4].transform.Find ("Label").GetComponent<UILabel> ().text = "Hoy en día, mi negocio está en la pérdida. Así que estoy pensando en apagar mi negocio.";
			story_text [5].transform.Find ("Label").GetComponent<UILabel> ().text = "Oh!   Triste al oír, Como estoy hecho con mi graduación. Puedo ayudarle en su negocio.";
			story_text [6].transform.Find ("Label").GetComponent<UILabel> ().text = "Gracias, bueno escuchar que quieres ayudarme, espero poder manejar todo pronto.";
			story_text [7].transform.Find ("Label").GetComponent<UILabel> ().text = "Espero lo mejor";
			story_text [8].transform.Find ("Label").GetComponent<UILabel> ().text = "Ven, déjame mostrarte nuestro negocio de supermercados.";
			tap_to_cont.text="Pulse para continuar...";
			skip_btn_label.text="omitir";
			break;
		// Portuguese key. Indices 3 and 7 are shown when girl_anim switches to its sad state and
		// back to its normal state.
		case "portuguese":
			story_text [0].transform.Find ("Label").GetComponent<UILabel> ().text = "Olá, Kristy. Como você está ?";
			story_text [1].transform.Find ("Label").GetComponent<UILabel> ().text = "Olá tio Bob, estou bem. E você ?";
			story_text [2].transform.Find ("Label").GetComponent<UILabel> ().text = "Eu não estou tão bem";
			story_text [3].transform.Find ("Label").GetComponent<UILabel> ().text = "Por quê? O que aconteceu ?";
			story_text [4].transform.Find ("Label").GetComponent<UILabel> ().text = "Hoje em dia, meu negócio está em prejuízo. Então estou pensando em fechar meu negócio.";
			story_text [5].transform.Find ("Label").GetComponent<UILabel> ().text = "Oh!   Triste ouvir isso, Como terminei minha graduação. Posso ajudá-lo no seu negócio.";
			story_text [6].transform.Find ("Label").GetComponent<UILabel> ().text = "Obrigado, bom saber que você quer me ajudar, espero administrar tudo em breve.";
			story_text [7].transform.Find ("Label").GetComponent<UILabel> ().text = "Espero o melhor";
			story_text [8].transform.Find ("Label").GetComponent<UILabel> ().text = "Venha, deixe-me mostrar nosso negócio de supermercados.";
			tap_to_cont.text="Toque para continuar...";
			skip_btn_label.text="pular";
			break;
		case "german":
			story_text [0].transform.Find ("Label").GetComponent<UILabel> ().text = "Hallo, Kristy. Wie geht es dir ?";
			story_text [1].transform.Find ("Label").GetComponent<UILabel> ().text = "Hallo Onkel Bob, ich bin gut Wie ist es mit Ihnen ?";
			story_text [2].transform.Find ("Label").GetComponent<UILabel> ().text = "Ich bin nicht so gut";
			story_text [3].transform.Find ("Label").GetComponent<UILabel> ().text = "Warum? Was ist passiert ?";
			story_text [4].transform.Find ("Label").GetComponent<UILabel> ().text = "Heutzutage ist mein Geschäft in Verlust. Also denke ich, um mein Geschäft abzuschalten.";
			story_text [5].transform.Find ("Label").GetComponent<UILabel> ().text = "Oh!  Traurig zu hören, wie ich mit meinem Abschluss gemacht werde. Ich kann Ihnen in Ihrem Geschäft helfen.";
			story_text [6].transform.Find ("Label").GetComponent<UILabel> ().text = "Danke, gut zu hören, dass du mir helfen willst, wird hoffen, alles bald zu bewältigen.";
			story_text [7].transform.Find ("Label").GetComponent<UILabel> ().text = "Auf das Beste hoffen.";
			story_text [8].transform.Find ("Label").GetComponent<UILabel> ().text = "Kommen Sie, lassen Sie mich Ihnen unsere Supermarkt-Geschäft zeigen.";
			tap_to_cont.text="Tippen Sie, um fortzufahren...";
			skip_btn_label.text="überspringen";
			break;
		// Italian key, the last case; there is no default branch.
		case "italian":
			story_text [0].transform.Find ("Label").GetComponent<UILabel> ().text = "Ciao, Kristy. Come stai ?";
			story_text [1].transform.Find ("Label").GetComponent<UILabel> ().text = "Ciao Zio Bob, sto bene. E tu ?";
			story_text [2].transform.Find ("Label").GetComponent<UILabel> ().text = "Non sono così bravo.";
			story_text [3].transform.Find ("Label").GetComponent<UILabel> ().text = "Perché? quello che è successo ?";
			story_text [4].transform.Find ("Label").GetComponent<UILabel> ().text = "Al giorno d'oggi, la mia azienda è in perdita. Così sto pensando di spegnere la mia attività.";
			story_text [5].transform.Find ("Label").GetComponent<UILabel> ().text = "Oh!   triste sentire, come mi sono fatto con la mia laurea. Mi può aiutare nel vostro business.";
			story_text [6].transform.Find ("Label").GetComponent<UILabel> ().text = "Grazie, bello sentire che si vuole aiutare me, spera di gestire il tutto al più presto.";
			story_text [7].transform.Find ("Label").GetComponent<UILabel> ().text = "Sperare il meglio.";
			story_text [8].transform.Find ("Label").GetComponent<UILabel> ().text = "Vieni, Lascia che ti mostri il nostro supermercato business.";
			tap_to_cont.text="Tocca per continuare...";
			skip_btn_label.text="Salta";
			break;


		}
	}

}
