/*
 * Randomly switches on one of fifteen assigned coin objects and draws the money total in the
 * top-left corner. Each Update draws one random number and activates the coin whose index matches
 * it. It also picks the label prefix from driftklub's static language flags, and OnGUI appends
 * garageScript.money to that prefix.
 */
using UnityEngine;
using System;


public class coinsall : MonoBehaviour
{

    public GameObject coin1;
    public GameObject coin2;
    public GameObject coin3;
    public GameObject coin4;
    public GameObject coin5;
    public GameObject coin6;
    public GameObject coin7;
    public GameObject coin8;
    public GameObject coin9;
    public GameObject coin10;
    public GameObject coin11;
    public GameObject coin12;
    public GameObject coin13;
    public GameObject coin14;
    public GameObject coin15;

    /// <summary>
    /// Stays null until an Update finds a language flag set; concatenating null just shows the
    /// money alone.
    /// </summary>
    private string strmoney;

    public int rnd;

    public GUISkin main;


    


    private void OnGUI()
    {
        GUI.skin = main;

        GUI.Label(new Rect(Screen.width / 100, Screen.width / 100, Screen.width / 3, Screen.height / 8), strmoney + garageScript.money);
    }

    void Update()
    {
        // The int overload excludes the maximum, so rnd is 1 to 1999. Each coin gets a 1 in 1999
        // chance per frame, at most one coin turns on per frame, and values 16 and above do
        // nothing.
        rnd = UnityEngine.Random.Range(1, 2000);
        if (rnd == 1)
        {
            coin1.SetActive(true);
        }
        if (rnd == 2)
        {
            coin2.SetActive(true);
        }
        if (rnd == 3)
        {
            coin3.SetActive(true);
        }
        if (rnd == 4)
        {
            coin4.SetActive(true);
        }
        if (rnd == 5)
        {
            coin5.SetActive(true);
        }
        if (rnd == 6)
        {
            coin6.SetActive(true);
        }
        if (rnd == 7)
        {
            coin7.SetActive(true);
        }
        if (rnd == 8)
        {
            coin8.SetActive(true);
        }
        if (rnd == 9)
        {
            coin9.SetActive(true);
        }
        if (rnd == 10)
        {
            coin10.SetActive(true);
        }
        if (rnd == 11)
        {
            coin11.SetActive(true);
        }
        if (rnd == 12)
        {
            coin12.SetActive(true);
        }
        if (rnd == 13)
        {
            coin13.SetActive(true);
        }
        if (rnd == 14)
        {
            coin14.SetActive(true);
        }
        if (rnd == 15)
        {
            coin15.SetActive(true);
        }

        if (driftklub.eng == true)
        {
            strmoney = "Money: ";
        }
        // Checked after English, so if both flags are true the Russian prefix wins.
        if (driftklub.rus == true)
        {
            strmoney = "Днеьги: ";
        }

    }

    

}
