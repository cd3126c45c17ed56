/*
 * A UI car that swaps its sprite to match its heading and, when its run ends, hands off to the
 * parent carHandling to launch another car in the same direction.
 */
using UnityEngine;
using UnityEngine.UI;

public class car : MonoBehaviour {

    public Sprite right , left ,up , down;
    public int direction;
	// Use this for initialization
	void Start () {
	
	}

    /// <summary>
    /// The car hides itself first, so if the parent picks this same car at random it can be
    /// reactivated at once; direction 1 means forward, any other value backward.
    /// </summary>
    public void StartCar()
    {
        gameObject.SetActive(false);

        if (direction == 1)
        {
            transform.parent.GetComponent<carHandling>().CarStart_Forword();
        }
        else
        {
			transform.parent.GetComponent<carHandling>().CarStart_Backword();
        }      
    }

    /// <summary>
    /// Right, Left, Down and Up only replace the UI2DSprite image with the matching public sprite.
    /// </summary>
    public void Right()
    {
        gameObject.GetComponent<UI2DSprite>().sprite2D = right;
    }

    public void Left()
    {
        gameObject.GetComponent<UI2DSprite>().sprite2D = left;
    }

    public void Down()
    {
        gameObject.GetComponent<UI2DSprite>().sprite2D = down;
    }

    public void Up()
    {
        gameObject.GetComponent<UI2DSprite>().sprite2D = up;     
    }
}
