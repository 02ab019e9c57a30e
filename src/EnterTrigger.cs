/*
 * Each time a collider tagged Player enters this trigger, every listed object flips between active
 * and inactive.
 */
using UnityEngine;

public class EnterTrigger : MonoBehaviour
{
    [SerializeField]
    private GameObject[] stuff;

    public void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            foreach (GameObject thing in stuff)
            {
                thing.SetActive(!thing.activeInHierarchy);
            }
        }
    }
}
