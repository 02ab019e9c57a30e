/*
 * Each frame scans the furniture; if no piece has been seen haunted since the last reset, a random
 * piece becomes haunted.
 */
using UnityEngine;

public class RandomHaunt : MonoBehaviour
{
    [SerializeField]
    private Haunted[] furniture;
    private bool haunted;
    private int hauntCount;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        foreach (Haunted furn in furniture)
        {
            if (furn.isHaunted)
            {
                haunted = true;
            }
            else
            {
                hauntCount += 1;
            }
        }
        if (haunted == false)
        {
            PickGhost();
        }
        // hauntCount is not cleared each frame, so with 4 pieces and 1 haunted it gains 3 a frame
        // and resets after two frames.
        if (hauntCount >= furniture.Length)
        {
            haunted = false;
            hauntCount = 0;
        }
    }

    private void PickGhost()
    {
        int num = Random.Range(0, furniture.Length);
        furniture[num].isHaunted = true;
    }
}
