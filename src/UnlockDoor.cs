/*
 * Unlocks the door by activating its interact zone, then slides this object along its local Y axis
 * once that zone reports activated. switchDoor picks the unlock source: theSW.allActive when set,
 * checkPoint otherwise. doorUnlocked and doorOpen make each step happen once.
 */
using UnityEngine;

public class UnlockDoor : MonoBehaviour
{
    public InteractZone checkPoint;
    public InteractZone door;
    public float doorSlideDistance;
    public float doorSlideTime;
    private bool doorUnlocked;
    private bool doorOpen;
    [SerializeField]
    private bool switchDoor;
    public Switches theSW;

    // Update is called once per frame
    void Update()
    {
        if (switchDoor)
        {
            if (theSW.allActive)
            {
                if (doorUnlocked == false)
                {
                    Unlock();
                }
            }
        }
        if (checkPoint.activated)
        {
            if (doorUnlocked == false)
            {
                if (switchDoor == false)
                {
                    Unlock();
                }
            }
        }
        if (door.activated)
        {
            if (doorOpen == false)
            {
                Open();
            }
        }
    }

    private void Unlock()
    {
        door.gameObject.SetActive(true);
        doorUnlocked = true;
    }

    private void Open()
    {
        // Space.Self moves along this object's own up axis; a doorSlideDistance of 3 lifts it 3
        // units in one frame.
        transform.Translate(0, doorSlideDistance, 0, Space.Self);
        doorOpen = true;
    }
}
