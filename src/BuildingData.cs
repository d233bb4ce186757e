/*
 * Asset holding one building type's money and gas prices, build time, model, icon and worker cap.
 */
using UnityEngine;

[CreateAssetMenu]
public class BuildingData : ScriptableObject
{
    public float moneyPrice;
    public int gasPrice;
    public float constructionTime;
    public GameObject model;
    public string descriptionKey;
    public Sprite icon;
    public int maxWorkers;
}
