using UnityEngine;

//Placeholder for buildings
public class BuildingPlace : MonoBehaviour
{
    public int zoneId;//land proiritet id
    public int resource;//resources, which could be geted from this place
    public TextMesh resourceOut;//Out of this resource in meshes 
    public bool hasBuilding;//Not used
    public enum zoneType { Outside, Inside} public zoneType type; //Current, chosen by player space type
    public GameObject builded;//The building, which was builded from this place and will bedestroyed at the destoring

    //Calling some standart outs at start
    private void Start()
    {
        zoneId = gameObject.GetComponentInParent<land>().landZoneId;
        // The integer range gives 0 to 5; places with zero resource are removed.
        resource = Random.Range(0, 6);
        if (resource == 0)
        {//Destroying zone placeholder if resource amount is zero
            Destroy(gameObject);
        }
        // Destroy takes effect at the end of the frame, so this text is still set on a place that
        // is being removed.
        resourceOut.text = resource.ToString("D");//Outing resources near the place
    }

    //Tap on a free place opens the construction menu
    private void OnMouseDown()
    {
        if (tag == "placeForBuilding")
        {
            GameController.instance.builder.showConstructionMenu(this);
        }
    }

    //Buiding the thing
    public void build(BuildingData building)
    {
        // Both money and gas must cover the price, otherwise only the error feedback plays.
        if (GameController.instance.player.money < building.moneyPrice || GameController.instance.player.gas < building.gasPrice)
        {
            //Stopping at the low resources amount
            GameController.instance.mainResourcesOut.noResources();
        }
        else
        {
            //Complete some standart operations
            GameController.instance.audio.anBuy();//Playing non error audio
            GameController.instance.player.money -= building.moneyPrice;
            GameController.instance.player.gas -= building.gasPrice;
            GameController.instance.timer.showTimer(Time.time, (Time.time + building.constructionTime), this.transform.position);//Calling timer on the screen

            //Spawn chosen building
            builded = Instantiate(building.model, this.transform.position + Vector3.up * 0.25f, this.transform.rotation);

            //Configuring it
            builded.GetComponent<Building>().upgrade();
            builded.GetComponent<Building>().resource = resource;
            builded.GetComponent<Building>().buildingType = type;
            builded.transform.Rotate(Vector3.up, Random.Range(0f, 360f));//rotating to some random direction

            GetComponent<MeshRenderer>().material.color = Color.clear;//PlaceHolder clear 
            // Clearing the tag stops this place from opening the construction menu again.
            tag = "Untagged";//Untag not to open construction menu

            //Applying place link to the builded thing
            builded.GetComponent<Building>().place = this;
        }
    }
    //Some destroty operations
    public void destroyBuilding()
    {
        Destroy(builded);

        // Restoring this tag makes the place selectable for construction again.
        tag = "placeForBuilding";//Bless this free place
        gameObject.GetComponent<MeshRenderer>().material.color = Color.yellow;//Paint it yellow 0_0
    }
}
