/*
 * The first frame theIZ reports activated, flips every switchObjs entry between active and
 * inactive; switched makes this a one-time toggle even if activated stays true.
 */
using UnityEngine;

public class SwitchActive : MonoBehaviour
{
    [SerializeField]
    private GameObject[] switchObjs;
    [SerializeField]
    private InteractZone theIZ;
    private bool switched = false;

    // Update is called once per frame
    void Update()
    {
        if (theIZ.activated)
        {
            if(switched == false)
            {
                foreach (GameObject obj in switchObjs)
                {
                    obj.SetActive(!obj.activeInHierarchy);
                }
                switched = true;
            }
        }
    }
}
