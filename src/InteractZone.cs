/*
 * Sets activated once the object tagged Player is inside this trigger and E is pressed during an
 * Update; the flag then stays set even after the player leaves, since nothing here clears it.
 */
using UnityEngine;

public class InteractZone : MonoBehaviour
{
    public bool activated;
    private bool playerInside;

    public void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            playerInside = true;
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            playerInside = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (playerInside && Input.GetKeyDown(KeyCode.E))
        {
            activated = true;
        }
    }
}
