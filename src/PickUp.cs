/*
 * When theIZ reports activated, shows equip and deactivates this object, which stops further
 * Update calls.
 */
using UnityEngine;

public class PickUp : MonoBehaviour
{
    [SerializeField]
    private InteractZone theIZ;
    [SerializeField]
    private GameObject equip;

    // Update is called once per frame
    void Update()
    {
        if (theIZ.activated)
        {
            equip.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
