/*
 * Each frame counts activated panels and sets allActive when the count equals the panel total; the
 * count resets otherwise, and allActive is never set back to false.
 */
using UnityEngine;

public class Switches : MonoBehaviour
{
    [SerializeField]
    private ControlPannel[] pannels;
    private int pannelsActive;
    public bool allActive;

    // Update is called once per frame
    void Update()
    {
        foreach (ControlPannel pan in pannels)
        {
            if (pan.activated)
            {
                pannelsActive += 1;
            }
        }
        if (pannelsActive == pannels.Length)
        {
            allActive = true;
        }
        else
        {
            pannelsActive = 0;
        }
    }
}
