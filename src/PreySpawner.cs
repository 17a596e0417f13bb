using UnityEngine;

public class PreySpawner : MonoBehaviour
{
    [Tooltip("Prey objects of the scene")]
    public GameObject[] prey;

    /// <summary>
    /// Hides the prey while the gulls are out, or shows it again
    /// </summary>
    public void HidePrey(bool hide)
    {
        for (int i = 0; i < prey.Length; i++)
        {
            prey[i].SetActive(!hide);
        }
    }
}
