// Stand-in for the NGUI widgets the game sets: label texts, 2D sprites, panels, scroll bars,
// and UIButtonMessage, which sends its functionName to its target when its button is clicked.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = new Color(1f, 1f, 1f);
}

public class UI2DSprite : MonoBehaviour
{
	public Sprite sprite2D;
	public float fillAmount = 1f;
	public int width = 100, height = 100;
}

public class UIPanel : MonoBehaviour
{
	public Vector2 clipOffset;
}

public class UIScrollBar : MonoBehaviour
{
	public float value;
}

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		(target != null ? target : gameObject).SendMessage(functionName, gameObject);
	}
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state) { go.SetActive(state); }
}
