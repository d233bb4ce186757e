using UnityEngine;
using UnityEngine.UI;

//Class definitly needs some rework
public class City : MonoBehaviour
{
    public int population;//Total population
    public int freeWorkers;//Free of work population
    public int Oxygen;//Oxygen, which needed for the population. MAIN LOSE INDICATOR
    public float oxygenConsumtion;//Is it worth of existing?
    public float oxygenProducing;
    [SerializeField] private Text textIndicator;//Self OUT
    [SerializeField] private GameObject citizen;//Prefab of citizen
    [SerializeField] private Transform citizenSpawnLocation;

    private void Start()
    {
     }
    private void Update()
    {
        Consume();
        updateOut();
    }
    //If free workers is 0 text turns red
    public void updateOut()
    {
        // Red text signals that no worker is free.
        if (freeWorkers == 0)
        {
            textIndicator.color = Color.red;
        }
        else
        {
            textIndicator.color = Color.white;
        }

        textIndicator.text = Assets.SimpleLocalization.LocalizationManager.Localize("population", population) + '/' + freeWorkers.ToString("D")+'\n'+ Assets.SimpleLocalization.LocalizationManager.Localize("o2", Oxygen);
    }
    //Calling secondary consumption method
    private void Consume()
    {
        
    }

    //Population method
    public void addPopulation(int amount)
    {
        // Each new person is gated on one unit of money.
        if (GameController.instance.player.money >= amount)
        {
            GameController.instance.player.money -= amount;
            population += amount;
            freeWorkers += amount;

            //Spawning more men in cities! Now all of there walks through the city and dissappear if thete isnt free work for each of them
            for (int i = amount/2; i >= 0; i--)
            {
                Instantiate(citizen, citizenSpawnLocation.position, Quaternion.identity);
            }
        }
        else
        {
            GameController.instance.mainResourcesOut.noResources();
        }
    }
}
