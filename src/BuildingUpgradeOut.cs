using UnityEngine;
using UnityEngine.UI;

//Managing upgrade menu at the moment
public class BuildingUpgradeOut : popUp
{
    [SerializeField] private Button upgrade, destroy;//uupgrade and destroy buttons
    [SerializeField] private Text costOut;//upgrade price out
    [SerializeField] private sliderTimer refineTimer;//Party of information about the process of converting gas to money 
    [SerializeField] private itemOut rawResorceOut, refinedResourceOut;//Party of information about processed resourcses
    [SerializeField] private Text nameOut;//Selected building name

    private float cost;//Upgrade cost
    private int gasCost;

    private Building selectedBuilding;//Selected building

    private void Start()
    {
        GameController.instance.buildingUpgrades = this;
        hide();
    }

    private void Update()
    {
        //Following building with camera
        if (selectedBuilding != null)
        {
            transform.position = Camera.main.WorldToScreenPoint(selectedBuilding.transform.position);
        }
    }

    //Set menu with building data
    public void showUpgradeInfo(Building building)
    {
        upgrade.interactable = true;//Unlock upgrade button
        destroy.interactable = true;

        selectedBuilding = building;//Save building
        // Example: moneyPrice 100 at stage 2 gives an upgrade cost of 400.
        cost = selectedBuilding.data.moneyPrice * 2 * selectedBuilding.stage;//Calculate upgrade price
        gasCost = selectedBuilding.data.gasPrice * building.stage;
        costOut.text = (cost.ToString("C")+" Gas: "+ gasCost.ToString("D"));//Out the cost

        //Simple button command set up
        upgrade.onClick.RemoveAllListeners();
        upgrade.onClick.AddListener(tryToUpgradeBuilding);
        destroy.onClick.RemoveAllListeners();
        destroy.onClick.AddListener(tryDestroyBuilding);
        //If max level has been reached upgrade button locks
        if (selectedBuilding.stage == selectedBuilding.stagesObjects.Length)
        {
            upgrade.interactable = false;
        }
        //If building hasn't place to be used to, destuction button locks
        if (selectedBuilding.place == null)
        {
            destroy.interactable = false;
        }

        //Setting up timer
        refineTimer.showTimer(building.timeStartOfGeneration, building.refinedResource.resourceGenerationTime + Time.time, true);

        nameOut.text = Assets.SimpleLocalization.LocalizationManager.Localize(building.data.name);

        //Update buttons about resource conversion
        rawResorceOut.gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
        // The lambdas read selectedBuilding at click time, so they act on whichever building is
        // open then.
        rawResorceOut.gameObject.GetComponent<Button>().onClick.AddListener(() => { GameController.instance.itemDropdown.showRawSelector(selectedBuilding); });
        refinedResourceOut.gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
        refinedResourceOut.gameObject.GetComponent<Button>().onClick.AddListener(() => { GameController.instance.itemDropdown.showRefinedSelector(selectedBuilding); });
        rawResorceOut.UpdateOut(building.rawResource);
        refinedResourceOut.UpdateOut(building.refinedResource);

        show(Camera.main.WorldToScreenPoint(selectedBuilding.transform.position));
    }

    //Method tryes initial building upgrade
    public void tryToUpgradeBuilding()
    {
        if (GameController.instance.player.money >= cost && GameController.instance.player.gas >= gasCost)
        {
            selectedBuilding.upgrade();
            //starting timer
            GameController.instance.timer.showTimer(Time.time, Time.time + selectedBuilding.constructionCompleteTimer, selectedBuilding.transform.position);
            GameController.instance.player.money -= cost;
            GameController.instance.player.gas -= gasCost;
            hide();//Hide good look out
        }
        else
        {
            GameController.instance.mainResourcesOut.noResources();
        }

    }
    //Destrot method
    public void tryDestroyBuilding()
    {
        // Destroying checks only half the upgrade cost and no gas.
        if (GameController.instance.player.money >= cost / 2)
        {
            selectedBuilding.place.destroyBuilding();//Calling destravtion
            GameController.instance.player.money -= cost / 2;//Not full price
            // Workers return to the city pool so other buildings can hire them.
            GameController.instance.player.selectedCity.freeWorkers += selectedBuilding.workers; //Releasing workers at the impossible world

            hide();
        }
        else
        {
            GameController.instance.mainResourcesOut.noResources();
        }
    }
}
