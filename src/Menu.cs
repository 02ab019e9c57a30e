/*
 * BeginGame only sets a flag and locks the cursor; the next Update then flips each camSwitch
 * object's active state and hides the menu, once per call.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
    [SerializeField]
    private GameObject menu;
    private bool started;
    [SerializeField]
    private GameObject[] camSwitch;

    private void Update()
    {
        if (started)
        {
            foreach (GameObject obj in camSwitch)
            {
                obj.SetActive(!obj.activeInHierarchy);
            }
            menu.SetActive(false);
            started = false;
        }
    }

    public void BeginGame()
    {
        started = true;
        Cursor.lockState = CursorLockMode.Locked;
    }
}
