/*
 * Registers itself with GameController in Start so other scripts can play the error, completion or
 * purchase clip once through one AudioSource.
 */
using UnityEngine;

public class AudioController : MonoBehaviour
{
    [SerializeField] private AudioSource source;
    [SerializeField] private AudioClip error, succes, buy;

    private void Start()
    {
        GameController.instance.audio = this;
    }

    public void anError()
    {
        source.PlayOneShot(error);
    }
    public void anComplete()
    {
        source.PlayOneShot(succes);
    }
    public void anBuy()
    {
        source.PlayOneShot(buy);
    }
}
