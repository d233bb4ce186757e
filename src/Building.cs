using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Building : MonoBehaviour
{
    [HideInInspector] public int stage;
    public GameObject[] stagesObjects;
    [HideInInspector] public float constructionCompleteTimer;
    public BuildingData data;
    [HideInInspector] public int resource;
    public int modifier;
    //Types of resource used for the construction. Both of them could be changed, but only raw is avalible with some basic resources 
    public item rawResource, refinedResource; 
    [HideInInspector] public float timeStartOfGeneration;
    [HideInInspector] public BuildingPlace.zoneType buildingType = BuildingPlace.zoneType.Outside;

    private void Start()
    {
        foreach (GameObject obj in stagesObjects)
        {
            obj.SetActive(false);
        }
    }

    private void Update()
    {
    }

    //Tap opens the upgrade menu
    private void OnMouseDown()
    {
        GameController.instance.buildingUpgrades.showUpgradeInfo(this);
    }

    //Moving up a level
    public void finishBuilding(int stageOfBuilding)
    {
        stage = stageOfBuilding;//Up building level
        // Stages are one-based here: stage 1 enables stagesObjects[0], and a stage beyond the
        // array length throws.
        stagesObjects[stageOfBuilding - 1].SetActive(true);//Enable next model

        GameController.instance.audio.anComplete();//Playing sound about construction ending

        //Is gas extraction type building?
        if (buildingType == BuildingPlace.zoneType.Outside)
        {
            GameController.instance.player.gas += resource;//Spawning resource in case of raw too
            // The interval shrinks by 0.1 s per worker, e.g. a 5 s generation time with 3 workers
            // repeats every 4.7 s.
            InvokeRepeating("generateMoney", 1, refinedResource.resourceGenerationTime-workers*0.1f);//Setting up income coroutine at the end of construction
        }
        //Is it delivery building?
        if (buildingType == BuildingPlace.zoneType.Inside)
        {
            // Here the interval grows with workers, e.g. a 2 s generation time with 2 workers
            // repeats every 6 s.
            InvokeRepeating("generateMoney", 1, refinedResource.resourceGenerationTime * (workers+1));
        }
    }

    //Preparing to the construction
    public void upgrade()
    {
        constructionCompleteTimer = data.constructionTime;
        StartCoroutine("timer");//Starting building upgrade timer
    }

    //Building advance timer
    private IEnumerator timer()
    {
        // The delay is read when the coroutine starts, so constructionCompleteTimer must be set
        // before StartCoroutine.
        yield return new WaitForSeconds(constructionCompleteTimer);
        finishBuilding(stage + 1);//Move up a level after delay
    }

    public int workers;//How many workers are working in this building
    [HideInInspector] public BuildingPlace place;//Place this building was built on

    //Process is trying to increase the amount of workers
    private void generateMoney()
    {
        ResourceGeneration();//Try to generate resource

        // At most one worker is hired per tick, and only while the building is under maxWorkers
        // and the city has free workers.
        if (workers < data.maxWorkers && GameController.instance.player.selectedCity.freeWorkers>0)
        {
            GameController.instance.player.selectedCity.freeWorkers-=1;
            workers += 1;//Add a worker
        }
    }

    //Second resources consumption and generation
    public virtual void ResourceGeneration()
    {
        bool succes = false;
        // The amount consumed is the generation time rounded down, e.g. 2.7 uses 2 units; nothing
        // is produced if the stock is short.
        GameController.instance.playerInventory.consumeItem(rawResource, Mathf.FloorToInt(refinedResource.resourceGenerationTime), out succes);//Check avalible resources
        if (succes)
        {
            //Is it money type?
            if (refinedResource == GameController.instance.moneyItem)
            {
                timeStartOfGeneration = Time.time;
                // Example: resource 4, modifier 5, stage 2 gives 40 / 10 = 4 money per tick.
                float bonus = resource * modifier * stage;
                bonus = bonus / 10;
                GameController.instance.player.money += bonus;
            }
            else
            {
                //Adding other resources
                GameController.instance.playerInventory.addItem(refinedResource, 1);
            }
        }
    }
}
