/*
 * The first frame theIZ reports activated, rotates the lever -170 degrees about its local Y axis;
 * the pulled flag stops it rotating again.
 */
using UnityEngine;

public class PullLever : MonoBehaviour
{
    [SerializeField]
    private InteractZone theIZ;
    [SerializeField]
    private GameObject theLever;
    private bool pulled = false;

    // Update is called once per frame
    void Update()
    {
        if (theIZ.activated)
        {
            if (pulled == false)
            {
                theLever.transform.Rotate(0, -170, 0);
                pulled = true;
            }
        }
    }
}
