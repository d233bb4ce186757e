using UnityEngine;

public class BuildingGenerator : Building
{
    [SerializeField] private item generatedResource;

    private void Start()
    {
        // Generators placed in the scene start their own construction timer and reach stage 1 after
        // constructionTime; one built on a place already got its timer from build().
        if (place == null)
        {
            upgrade();
        }

        foreach(GameObject obj in stagesObjects)
        {
            obj.SetActive(false);
        }
    }

    public override void ResourceGeneration()
    {
        // Output is stage times modifier per tick, and no raw resource is needed.
        GameController.instance.playerInventory.addItem(generatedResource, stage*modifier);
    }
}
