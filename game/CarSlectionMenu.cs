/*
 * Steps through garage cars with next and previous buttons, using a counter from 1 to 6 and a
 * static gate shared by every instance. Each accepted press activates a car, sets the first
 * target's collider to trigger, and closes the gate again.
 */
using UnityEngine;

public class CarSlectionMenu : MonoBehaviour
{
    public GameObject[] grageCarsArray;
    public GameObject[] targetArray;
    public GameObject Next;

    private bool isNext;
    private int carsButtonCounter = 1;

    private static bool isNotDisableFunction = false;

    void Start()
    {
    }

    void Update()
    {
    }

    public void BackBtn()
    {
        Application.LoadLevel("mainMenuScene");
    }

    public void StartBtn()
    {
    }

    public void NextBtn()
    {
        if (carsButtonCounter >= 1 && carsButtonCounter < 6 && isNotDisableFunction)
        {
            targetArray[0].GetComponent<Collider>().isTrigger = true;
            grageCarsArray[carsButtonCounter].SetActive(true);
            isNext = true;
            isNotDisableFunction = false;
            carsButtonCounter++;
        }
    }

    public void PreviousBtn()
    {
        if (carsButtonCounter > 1 && carsButtonCounter <= 6 && isNotDisableFunction)
        {
            targetArray[0].GetComponent<Collider>().isTrigger = true;
            // The counter is always one past the shown car's index, so from 3 this activates index
            // 1 and the counter drops to 2.
            grageCarsArray[carsButtonCounter - 2].SetActive(true);
            isNext = false;
            isNotDisableFunction = false;
            carsButtonCounter--;
        }
    }
}
