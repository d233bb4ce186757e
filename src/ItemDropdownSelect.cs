using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemDropdownSelect : popUp
{
    [SerializeField] private Transform rawResourceButtonTransform;//Parts of GUI
    [SerializeField] private Transform refinedResourceButtonTransform;//Parts of GUI
    [SerializeField] private Dropdown dropdownOut;//OUt dropdown
    private Building interactedBuilding;

    private void Start()
    {
        GameController.instance.itemDropdown = this;
        hide();//Enable menu to being off in the start
    }

    public void showRawSelector(Building iBuilding)//Show resource selection in case of raw type
    {
        dropdownOut.ClearOptions();//Clean drodown menu
        interactedBuilding = iBuilding;
        List<string> selectionList = new List<string>();
        foreach(InventoryItem i in GameController.instance.playerInventory.items)//If resource is avalible to get it could appear at the list 
        {
            selectionList.Add(Assets.SimpleLocalization.LocalizationManager.Localize(i.data.name));
        }
        dropdownOut.AddOptions(selectionList);//Actually it is needed
        // Only one handler stays attached, so a selection applies only to the mode that is open
        // now.
        dropdownOut.onValueChanged.RemoveAllListeners();
        //Setting up a listeners
        dropdownOut.onValueChanged.AddListener((int i) => { applyValue(true); });

        show(rawResourceButtonTransform.position);
    }

    public void showRefinedSelector(Building iBuilding)//Same thing as above
    {
        dropdownOut.ClearOptions();
        interactedBuilding = iBuilding;
        List<string> selectionList = new List<string>();
        foreach (item i in interactedBuilding.rawResource.refined)
        {
            selectionList.Add(Assets.SimpleLocalization.LocalizationManager.Localize(i.name));
        }
        dropdownOut.AddOptions(selectionList);
        dropdownOut.onValueChanged.RemoveAllListeners();
        dropdownOut.onValueChanged.AddListener((int i) => { applyValue(false); });

        show(refinedResourceButtonTransform.position);
    }

    public void applyValue(bool raw)//Called by syscomand to apply new buildind config
    {
        if (raw)
        {
            // The dropdown index matches the inventory order because the options were built from
            // the same array.
            interactedBuilding.rawResource = GameController.instance.playerInventory.items[dropdownOut.value].data;
            // Switching raw resets the output to the first refined option.
            interactedBuilding.refinedResource = interactedBuilding.rawResource.refined[0];
        }
        else
        {
            // The index matches rawResource.refined because those options were built from it.
            interactedBuilding.refinedResource = interactedBuilding.rawResource.refined[dropdownOut.value];
        }

        GameController.instance.buildingUpgrades.hide();
        hide();
    }
}
