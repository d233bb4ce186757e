using System.Collections.Generic;
using UnityEngine;

//Manages table with buildings avalible for construction
public class Builder : popUp
{
    public GameObject defaultElementGameObject;//Used as parent of all spawned objects
    public BuildingOutElement defaultElement;//Main element, which is used to display building description and build building on it
    public BuildingsList allBuildings;//All avalible for construction buildings
    public List<BuildingOutElement> menuElements;//Currently spawned elements in the table
    private Vector3 worldAnchor; //The place the table follows. Follows construction place if it moves

    private void Start()
    {
        //We start this building with some elements, requred for turning it on and enabling text out
        GameController.instance.builder = this;
        hide();
    }

    private void Update()
    {
        // The panel is re-projected every frame so it stays over the construction place while the
        // camera moves.
        transform.position = Camera.main.WorldToScreenPoint(worldAnchor);
    }

    //Called by Construction place script to show the buildings. 
    public void showConstructionMenu(BuildingPlace place)
    {
        // zoneId indexes generator.zones directly and must be within that array.
        allBuildings = GameController.instance.generator.zones[place.zoneId];
        switch (place.type)
        {
            case BuildingPlace.zoneType.Inside:
                updateList(allBuildings.insideBuildings, place);

                break;
            case BuildingPlace.zoneType.Outside:
                updateList(allBuildings.outsideBuildings, place);

                break;
            default:
                print("Error?");
                break;
        }
        show(Camera.main.WorldToScreenPoint(place.transform.position));
        worldAnchor = place.transform.position;
    }

    //Reassign menuElements by sorting existing ones and spawning list is needed
    private void updateList(BuildingData[] avalibleBuildings, BuildingPlace selectedPlace)
    {
        // This copy is the despawn list: each reused element is removed from it, and whatever is
        // left is destroyed afterwards.
        List<BuildingOutElement> leftovers = new List<BuildingOutElement>(menuElements);//Saving old objects in new list. Spawned ones will be removed and leftovers will be despawned 
        Debug.Log(avalibleBuildings.Length + menuElements.Count);
        // Existing elements are reused in order, and new ones are spawned only when the list is
        // shorter than the available buildings.
        for (int i = 0; i != avalibleBuildings.Length; i++)
        {
            if (i > menuElements.Count - 1)
            {
                Debug.Log("created");
                // New elements go under the default element's parent, keeping their world
                // position.
                BuildingOutElement obj = Instantiate(defaultElement, defaultElementGameObject.transform.parent, true);
                obj.updateOut(avalibleBuildings[i], selectedPlace);
                menuElements.Add(obj);
            }
            else
            {
                Debug.Log(menuElements[i] + " Used " + avalibleBuildings[i]);
                menuElements[i].updateOut(avalibleBuildings[i], selectedPlace);
                leftovers.Remove(menuElements[i]);
            }
        }
        // Leftovers come from a previous, longer list and are destroyed so no stale buttons
        // remain.
        if (leftovers.Count > 0)
        {
            leftovers.ForEach(destr);
        }
    }

    //Destroy element of the table
    private void destr(BuildingOutElement elementObj)
    {
        // It must also leave menuElements, or later updateList calls would reuse a destroyed
        // element.
        menuElements.Remove(elementObj);
        Destroy(elementObj.gameObject);
    }
    //Hide element (Not used)
    private void disable(BuildingOutElement elementObj)
    {
        elementObj.gameObject.SetActive(false);
    }
    //Show element (Not used)
    private void active(BuildingOutElement elementObj)
    {
        elementObj.gameObject.SetActive(true);
    }
}
