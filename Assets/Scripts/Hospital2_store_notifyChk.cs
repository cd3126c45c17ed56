/*
 * Shows one-time prompts in the second hospital: an upgrade hint at certain levels and an
 * energy-cost notice at levels 16, 31 and 51. Each prompt has a PlayerPrefs flag that Start seeds
 * to false and that is set to true when the prompt is shown, so it appears once per save. Both
 * checks compare home_script.mode4_level_no against their levels and call Hospital2_upgrade_ui on
 * the same object while a prompt opens. Prompt texts come from the language_select preference.
 */
using UnityEngine;

public class Hospital2_store_notifyChk : MonoBehaviour
{
	public GameObject notify_panel;
	public GameObject Energy_Notify_Prompt;
	public Sprite[] all_img;
	/// <summary>
	/// Levels that trigger the upgrade hint; position i picks sprite all_img[i], so all_img needs
	/// at least eleven entries.
	/// </summary>
	private int[] level_chk = new int[]
	{
		6,
		13,
		17,
		25,
		28,
		31,
		36,
		40,
		52,
		63,
		73
	};
	
	private void Start()
	{
		// Both prompts start hidden, and the upgrade panel's labels are localized once here,
		// before the panel can be shown.
		this.notify_panel.SetActive(false);
		this.lang_change();
		this.Energy_Notify_Prompt.SetActive(false);
		// Seeds a false flag for each trigger level only when none exists, so flags already set to
		// true are kept.
		for (int i = 0; i < this.level_chk.Length; i++)
		{
			if (!UnityEngine.PlayerPrefs.HasKey("Hospital2notification_" + this.level_chk[i].ToString()))
			{
				PlayerPrefsX.SetBool("Hospital2notification_" + this.level_chk[i].ToString(), false);
			}
		}
		if (!UnityEngine.PlayerPrefs.HasKey("Hospital2energynotification_16"))
		{
			PlayerPrefsX.SetBool("Hospital2energynotification_16", false);
		}
		if (!UnityEngine.PlayerPrefs.HasKey("Hospital2energynotification_31"))
		{
			PlayerPrefsX.SetBool("Hospital2energynotification_31", false);
		}
		if (!UnityEngine.PlayerPrefs.HasKey("Hospital2energynotification_51"))
		{
			PlayerPrefsX.SetBool("Hospital2energynotification_51", false);
		}
	}
	
	public void chkForNotify()
	{
		for (int i = 0; i < this.level_chk.Length; i++)
		{
			// The trigger levels are all different, so at most one panel image is set per call.
			if (home_script.mode4_level_no == this.level_chk[i] && !PlayerPrefsX.GetBool("Hospital2notification_" + this.level_chk[i].ToString()))
			{
				PlayerPrefsX.SetBool("Hospital2notification_" + this.level_chk[i].ToString(), true);
				this.notify_panel.SetActive(true);
				this.notify_panel.transform.Find("Panel/img").GetComponent<UI2DSprite>().sprite2D = this.all_img[i];
				// Hospital2_upgrade_ui must sit on the same GameObject as this component, or this
				// lookup fails.
				base.GetComponent<Hospital2_upgrade_ui>().all_collider_false();
			}
		}
	}
	
	public void chkForEnergyNotify()
	{
		// At most one of the three branches matches a level. Each shows one label: Label at 16,
		// Label1 at 31 and Label2 at 51. At 16 and 31, Label2 is left in whatever state it already
		// has.
		if (home_script.mode4_level_no == 16 && !PlayerPrefsX.GetBool("Hospital2energynotification_16"))
		{
			PlayerPrefsX.SetBool("Hospital2energynotification_16", true);
			this.Energy_Notify_Prompt.SetActive(true);
			base.GetComponent<Hospital2_upgrade_ui>().all_collider_false();
			this.Energy_Notify_Prompt.transform.Find("call_out/Label").gameObject.SetActive(true);
			this.Energy_Notify_Prompt.transform.Find("call_out/Label1").gameObject.SetActive(false);
		}
		else if (home_script.mode4_level_no == 31 && !PlayerPrefsX.GetBool("Hospital2energynotification_31"))
		{
			PlayerPrefsX.SetBool("Hospital2energynotification_31", true);
			this.Energy_Notify_Prompt.SetActive(true);
			base.GetComponent<Hospital2_upgrade_ui>().all_collider_false();
			this.Energy_Notify_Prompt.transform.Find("call_out/Label").gameObject.SetActive(false);
			this.Energy_Notify_Prompt.transform.Find("call_out/Label1").gameObject.SetActive(true);
		}
		else if (home_script.mode4_level_no == 51 && !PlayerPrefsX.GetBool("Hospital2energynotification_51"))
		{
			PlayerPrefsX.SetBool("Hospital2energynotification_51", true);
			this.Energy_Notify_Prompt.SetActive(true);
			base.GetComponent<Hospital2_upgrade_ui>().all_collider_false();
			this.Energy_Notify_Prompt.transform.Find("call_out/Label").gameObject.SetActive(false);
			this.Energy_Notify_Prompt.transform.Find("call_out/Label1").gameObject.SetActive(false);
			this.Energy_Notify_Prompt.transform.Find("call_out/Label2").gameObject.SetActive(true);
		}
		// The texts are written to all three labels on every call, whether or not a prompt was
		// shown; these English defaults stay in place for an unrecognised language.
		string msg = "Playing a level will cost 2 Energy from level 16 to level 30.";
		string msg1 = "Playing a level will cost 3 Energy from level 31 to level 50.";
		string msg2 = "Playing a level will cost 4 Energy from level 51 to level 80.";
		switch (UnityEngine.PlayerPrefs.GetString("language_select"))
		{
		case "english":
			msg = "Playing a level will cost 2 Energy from level 16 to level 30.";
			msg1 = "Playing a level will cost 3 Energy from level 31 to level 50.";
			msg2 = "Playing a level will cost 4 Energy from level 51 to level 80.";
			break;
		case "france":
			msg = "Jouer un niveau coûtera 2 points d'énergie du niveau 16 au niveau 30.";
			msg1 = "Jouer un niveau coûtera 3 points d'énergie du niveau 31 au niveau 50.";
			msg2 = "Jouer un niveau coûtera 4 points d'énergie du niveau 51 au niveau 80.";
			break;
		case "russian":
			msg = "Уровень игры будет стоить 2 энергии от уровня 16 до уровня 30.";
			msg1 = "Уровень игры будет стоить 3 энергии от уровня 31 до уровня 50.";
			msg2 = "Уровень игры будет стоить 4 энергии от уровня 51 до уровня 80.";
			break;
		case "korean":
			msg = "레벨을 플레이하면 레벨 16에서 레벨 30까지 2 에너지가 소비됩니다.";
			msg1 = "레벨을 플레이하면 31 레벨에서 레벨 50까지 3 에너지가 소비됩니다.";
			msg2 = "레벨을 플레이하면 51 레벨에서 레벨 80까지 4 에너지가 소비됩니다.";
			break;
		case "japenese":
			msg = "レベルをプレイすると、レベル16からレベル30までの2つのエネルギーがかかります。";
			msg1 = "レベルをプレイすると、レベル31からレベル50までの3つのエネルギーがかかります。";
			msg2 = "レベルをプレイすると、レベル51からレベル80までの4つのエネルギーがかかります。";
			break;
		case "spanish":
			msg = "Jugar un nivel costará 2 de energía del nivel 16 al nivel 30.";
			msg1 = "Jugar un nivel costará 3 de energía del nivel 31 al nivel 50.";
			msg2 = "Jugar un nivel costará 4 de energía del nivel 51 al nivel 80.";
			break;
		case "portuguese":
			msg = "Jogar um nível custará 2 Energia do nível 16 ao nível 30.";
			msg1 = "Jogar um nível custará 3 Energia do nível 31 ao nível 50.";
			msg2 = "Jogar um nível custará 4 Energia do nível 51 ao nível 80.";
			break;
		case "german":
			msg = "Das Spielen eines Levels kostet 2 Energie von Level 16 bis Level 30.";
			msg1 = "Das Spielen eines Levels kostet 3 Energie von Level 31 bis Level 50.";
			msg2 = "Das Spielen eines Levels kostet 4 Energie von Level 51 bis Level 80.";
			break;
		case "italian":
			msg = "Giocare un livello costerà 2 Energia dal livello 16 al livello 30.";
			msg1 = "Giocare un livello costerà 3 Energia dal livello 31 al livello 50.";
			msg2 = "Giocare un livello costerà 4 Energia dal livello 51 al livello 80.";
			break;
		}
		this.Energy_Notify_Prompt.transform.Find("call_out/Label").GetComponent<UILabel>().text = msg;
		this.Energy_Notify_Prompt.transform.Find("call_out/Label1").GetComponent<UILabel>().text = msg1;
		this.Energy_Notify_Prompt.transform.Find("call_out/Label2").GetComponent<UILabel>().text = msg2;
	}
	
	/// <summary>
	/// Localizes the upgrade panel's title and body; an unrecognised language leaves the labels as
	/// they are in the scene.
	/// </summary>
	private void lang_change()
	{
		switch (UnityEngine.PlayerPrefs.GetString("language_select"))
		{
		case "english":
			this.notify_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "Upgrade";
			this.notify_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "you need to upgrade this counter";
			break;
		case "france":
			this.notify_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "Améliorer";
			this.notify_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "vous devez mettre à jour ce compteur";
			break;
		case "russian":
			this.notify_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "Обновить";
			this.notify_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "вам нужно обновить этот счетчик";
			break;
		case "korean":
			this.notify_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "업그레이드";
			this.notify_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "이 카운터를 업그레이드해야합니다.";
			break;
		case "japenese":
			this.notify_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "アップグレード";
			this.notify_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "このカウンターをアップグレードする必要があります";
			break;
		case "spanish":
			this.notify_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "Mejorar";
			this.notify_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "necesitas actualizar este contador";
			break;
		case "german":
			this.notify_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "Aktualisierung";
			this.notify_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "Sie müssen diesen Zähler aktualisieren";
			break;
		case "portuguese":
			this.notify_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "Atualizar";
			this.notify_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "você precisa atualizar este contador";
			break;
		case "italian":
			this.notify_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "aggiornamento";
			this.notify_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "è necessario aggiornare questo contatore";
			break;
		}
	}
}
