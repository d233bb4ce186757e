using UnityEngine;

//Base of the menus, which pop up over the world
public class popUp : MonoBehaviour
{
    //Move the panel to the screen position and show it
    public void show(Vector3 screenPosition)
    {
        transform.position = screenPosition;
        gameObject.SetActive(true);
    }

    //Also used as a button command
    public void hide()
    {
        gameObject.SetActive(false);
    }
}
