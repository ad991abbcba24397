using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Marker component; PanelGry finds and removes objects that have it.
/// </summary>
public class PodpOdpZla : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
