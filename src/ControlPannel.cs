using UnityEngine;

public class ControlPannel : MonoBehaviour
{
    [SerializeField]
    private InteractZone theIZ;
    public bool activated;

    // Update is called once per frame
    void Update()
    {
        if (theIZ.activated)
        {
            activated = true;
        }
    }
}
