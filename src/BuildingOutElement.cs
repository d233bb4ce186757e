using UnityEngine;
using UnityEngine.UI;

public class BuildingOutElement : MonoBehaviour
{
    [SerializeField] private Text nameOut;//building name
    [SerializeField] private Text descrOut;// description
    [SerializeField] private Image iconOut;//constructio icon
    [SerializeField] private Text costsOut;// prices cost
    [SerializeField] private BuildingData item;//Element building construction data 
    [SerializeField] private BuildingPlace place;//place which this element calls for a construction

    //Updating elements indormation
    public void updateOut(BuildingData buildData, BuildingPlace constructionPlace)
    {
        // Elements are reused for different buildings, so old click handlers are removed first to
        // avoid building twice.
        gameObject.GetComponent<Button>().onClick.RemoveAllListeners();//removing all commands at the button

        nameOut.text = Assets.SimpleLocalization.LocalizationManager.Localize(buildData.name);
        descrOut.text = Assets.SimpleLocalization.LocalizationManager.Localize(buildData.descriptionKey);
        iconOut.sprite = buildData.icon;
        // "C0" shows currency without decimals; with the "##" pattern a zero gas price prints only
        // the star.
        costsOut.text = buildData.moneyPrice.ToString("C0") + "\n" + buildData.gasPrice.ToString("## '*'");

        place = constructionPlace;//set interact place
        item = buildData;//set builded object

        // Listeners run in order they were added, so the build attempt happens before the menu
        // hides.
        gameObject.GetComponent<Button>().onClick.AddListener(tryToBuild);//Set up default click command. Same for all

        //Set up unique comand for this click
        gameObject.GetComponent<Button>().onClick.AddListener(GameController.instance.builder.hide);

    }
    //Just some deafult command, which is called by some other script, which gives item and place variables to this handler.
    public void tryToBuild()
    {
        place.build(item);
        // The links are cleared after each build attempt; updateOut must set them again before the
        // next click.
        item = null;
        place = null;

    }
}
