/*
 * Shows or hides the lock objects on a level-select screen from saved progress. Each LockN is
 * hidden when the PlayerPrefs key for the level before it equals 1, and shown otherwise, so Lock2
 * follows "Level1" and Lock8 follows "Level7".
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour
{
    public GameObject Lock2;
    public GameObject Lock3;
    public GameObject Lock4;
    public GameObject Lock5;
    public GameObject Lock6;
    public GameObject Lock7;
    public GameObject Lock8;

    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 for a key that was never saved, so on a fresh install every lock stays
        // visible. Only the value 1, which gameplay writes after a win, hides a lock.
        if (PlayerPrefs.GetInt("Level1") == 1)
        {
            Lock2.SetActive(false);
        }
        else
        {
            Lock2.SetActive(true);

        }


        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            Lock3.SetActive(false);
        }
        else
        {
            Lock3.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            Lock4.SetActive(false);
        }
        else
        {
            Lock4.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            Lock5.SetActive(false);
        }
        else
        {
            Lock5.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            Lock6.SetActive(false);
        }
        else
        {
            Lock6.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            Lock7.SetActive(false);
        }
        else
        {
            Lock7.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            Lock8.SetActive(false);
        }
        else
        {
            Lock8.SetActive(true);
        }


    }

    // Update is called once per frame
    void Update()
    {
    }
}
