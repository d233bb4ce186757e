using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//The scripts which spawns more land and aligns is to the grid. Used only by proirity 2 land
public class landForSale : land
{
    [SerializeField] private TextMesh priceOut;//Price out
    public int price;//Variable to change at the additional config script
    public BuildingPlace.zoneType landType; //Type of land which is used in a grid and building proffesion
    //Notice that i wasnt checked how it actually works when i changed a bit prirority values, im pretty tired
    private int buyZoneId;
    private int thisZoneLandLenght;
    private float timer;//Time left to confirm the purchase
    private bool confirmed;//Used instes, which not differenr from up

    private void Start()
    {
        // Adds to price each time Start runs, e.g. zone 1 with 3 plots bought adds 20 × (7 + 1 +
        // 6) = 280.
        price += 20 * (buyZoneId*7 + 1 + (thisZoneLandLenght * 2));//Price is calculated by default
        priceOut.text = (price.ToString("C0"));//Out of price
    }

    //Timer and land confirmation
    private void Update()
    {
        if (confirmed)
        {
            timer -= Time.deltaTime;
            if (timer < 0)
            {
                priceOut.fontSize = 97;
                priceOut.text = (price.ToString("C0"));
                confirmed = false;
            }
        }

    }

    //Bad name for a function of expanding the land
    public void expand()
    {
        priceOut.fontSize = 97;
        priceOut.text = (price.ToString("C0"));
        confirmed = false;

        // After more than 10 purchases the sale moves on to the next zone, if there is one.
        if (thisZoneLandLenght > 10 && buyZoneId + 1 < GameController.instance.generator.zones.Length)
        {
            
            buyZoneId += 1;
            thisZoneLandLenght = 0;
        }
        //Is it outside landType?
        //Im sorry. post factum: Polymorphism gets here in reality
        //Pre factum: Whatever.
        switch(landType)
        {
            case BuildingPlace.zoneType.Inside:
                var newZone = Instantiate(GameController.instance.generator.zones[buyZoneId].defaultLandGameObject, transform.position, transform.rotation);//Spawning parts of a planet with all materials and zone gameobject references
                newZone.GetComponent<land>().landZoneId = buyZoneId;
                newZone.GetComponent<MeshRenderer>().material = GameController.instance.generator.zones[buyZoneId].insideZoneMaterial;
                //Set these places as a build targets
                foreach (BuildingPlace newPlace in newZone.GetComponent<land>().places)
                {
                    newPlace.type = BuildingPlace.zoneType.Inside;
                }
                // The integer range gives -5 to 4, so about one purchase in ten also spawns cars.
                if (Random.Range(-5, 5) == 0)
                {
                    Instantiate(GameController.instance.generator.cityCars, transform.position + Vector3.up * 4, Quaternion.identity);
                }
                // Inside land grows toward -z and outside toward +z, so the sale marker steps 3
                // units past each new plot.
                transform.position += Vector3.forward * -3;
                break;
            case BuildingPlace.zoneType.Outside:
                var newZone2 = Instantiate(GameController.instance.generator.defOutsideLand, transform.position, transform.rotation);
                newZone2.GetComponent<land>().landZoneId = buyZoneId;
                newZone2.GetComponent<MeshRenderer>().material = GameController.instance.generator.zones[buyZoneId].outsideZoneMaterial;
                
                foreach (BuildingPlace newPlace in newZone2.GetComponent<land>().places)
                {
                    newPlace.type = BuildingPlace.zoneType.Outside;
                }
                transform.position += Vector3.forward * 3;
                break;
            default:
                Debug.LogError("Generatrion Error 1. Land type error");
                break;
        }

        GameController.instance.player.money -= price;
        thisZoneLandLenght++;

        GameController.instance.audio.anBuy();//Playing non error type audio

        // Re-running Start raises the price for the next plot and refreshes its text.
        Start();

    }

    //Tap tries to buy
    private void OnMouseDown()
    {
        tryToExpand();
    }

    //Purchase chech function
    public void tryToExpand()
    {
        if (GameController.instance.player.money >= price)
        {
            
            Debug.Log("tryed");
            // A purchase needs two taps within 5 seconds; the first only arms the confirmation.
            if (confirmed)
            {
                expand();
            }
            else
            {
                priceOut.text = ("Tap to confirm");
                priceOut.fontSize = 50;
                timer = 5;
                confirmed = true;
            }
        }
        else
        {
            StartCoroutine("noMoneyAnimation");//Calling this function to show red text at the land price indicated place
            GameController.instance.mainResourcesOut.noResources();
        }
    }

    //Red text indicator
    private IEnumerator noMoneyAnimation()
    {
        priceOut.color = Color.red;
        yield return new WaitForSeconds(0.5f);
        priceOut.color = Color.white;
    }
}
