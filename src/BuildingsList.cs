using UnityEngine;

//Avalible at the planet, predefined by player (Although if i had more time, maybe i will add upgrade system) buildings
[CreateAssetMenu]
public class BuildingsList : ScriptableObject
{
    /// <summary>
    /// The index of a BuildingsList in generator.zones is the zoneId of its land.
    /// </summary>
    public BuildingData[] insideBuildings;
    public BuildingData[] outsideBuildings;
    public BuildingData[] specialBuildings;//Dont used now.

    public Material outsideZoneMaterial;
    public Material insideZoneMaterial;//Material chosen for this planet

    public GameObject defaultLandGameObject;
}
