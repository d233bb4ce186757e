using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using UnityEngine.UI;
using Assets.SimpleLocalization;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// Every manager registers itself here in its own Start, so any lookup through instance depends
    /// on that Start having run.
    /// </summary>
    public static GameController instance;//COntroller instancce, which avalible ONLY for this chill pill
    [HideInInspector] public Player player;
    [HideInInspector] public Pl_Out mainResourcesOut;
    [HideInInspector] public Inventory playerInventory;
    public item moneyItem;
    [HideInInspector] public ItemDropdownSelect itemDropdown;
    [HideInInspector] public AudioController audio;//Call for the audio controller for playing some sound
    [HideInInspector] public BuildingTimeOut timer;//Same for timer
    [HideInInspector] public Builder builder;//Same for planes
    [HideInInspector] public worldGenerator generator;//Same for generator
    [HideInInspector] public BuildingUpgradeOut buildingUpgrades;//Same for upgrade menu

    private void Awake()
    {
        //Pretty simple instance creation
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            // Duplicates are removed in Awake so that later registrations go to the first
            // controller.
            Destroy(this.gameObject);
        }
    }

    private void Start()
    {
        
    }

    private void Update()
    {
    }

    //Game comands

    public void exit()
    {
        Application.Quit();
    }
    public void englishLanguage()
    {
        LocalizationManager.Language = "English";
    }
}
