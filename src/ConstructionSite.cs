/*
 * Component with empty Start and Update, so it does nothing at runtime.
 */
using UnityEngine;

public class ConstructionSite : MonoBehaviour
{
    private void Start()
    {
        
    }

    private void Update()
    {
        
    }
}
