using UnityEngine;

public class Haunted : MonoBehaviour
{
    public bool isHaunted;

    public void OnTriggerEnter(Collider other)
    {
        // The Player finds the ghost; RandomHaunt then picks a new one.
        if(other.gameObject.tag == "Player")
        {
            isHaunted = false;
        }
    }
}
