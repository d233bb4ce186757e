using UnityEngine;

//Keeps the planet zones and land templates
public class worldGenerator : MonoBehaviour
{
    public BuildingsList[] zones;//Zone id is the index
    public GameObject cityCars;
    public GameObject defOutsideLand;

    private void Start()
    {
        GameController.instance.generator = this;
    }
}
