using UnityEngine;

//Land, contains the placess and priority number of land it belongs to
public class land : MonoBehaviour
{
    /// <summary>
    /// Index into generator.zones; BuildingPlace copies it at Start.
    /// </summary>
    public int landZoneId;
    public BuildingPlace[] places;
}
