using UnityEngine;

//Player resources and the city he plays for
public class Player : MonoBehaviour
{
    public float money;
    public int gas;
    public City selectedCity;

    private void Start()
    {
        GameController.instance.player = this;
    }
}
