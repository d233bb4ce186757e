/*
 * Registers itself with GameController and redraws the player's localized money and gas text every
 * frame; noResources flashes that text red for half a second and plays the error sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Pl_Out : MonoBehaviour
{
    [SerializeField] private Text textOut;

    private void Start()
    {
        GameController.instance.mainResourcesOut = this;
    }

    private void Update()
    {
        updateOut();
    }
    //Update main resource out
    private void updateOut()
    {
        textOut.text = (Assets.SimpleLocalization.LocalizationManager.Localize("money", GameController.instance.player.money)+"\n" + Assets.SimpleLocalization.LocalizationManager.Localize("gas", GameController.instance.player.gas));
    }

    public void noResources()
    {
        // Run as a coroutine so the half-second wait does not block the caller.
        StartCoroutine("redLight");
        GameController.instance.audio.anError();
    }

    //More red text
    private IEnumerator redLight()
    {
        textOut.color = Color.red;
        yield return new WaitForSeconds(0.5f);
        textOut.color = Color.white;
    }
}
