/*
 * Shows an item asset's localized name and its icon in the assigned Text and Image.
 */
using UnityEngine;
using UnityEngine.UI;

//Simple element for spawning in dropdown
public class itemOut : MonoBehaviour
{
    public Text nameOut;
    public Image iconOut;

    public void UpdateOut(item data)
    {
        nameOut.text = Assets.SimpleLocalization.LocalizationManager.Localize(data.name);
        iconOut.sprite = data.icon;
    }
}
