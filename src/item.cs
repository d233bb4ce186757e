using UnityEngine;

//Item type asset
[CreateAssetMenu]
public class item : ScriptableObject
{
    public Sprite icon; //Icon for UI
    public float resourceGenerationTime;
    /// <summary>
    /// Changing a building's raw resource selects refined[0] as the default, so this array must not
    /// be empty for raw items.
    /// </summary>
    public item[] refined;//What could item be converted to
}
