/*
 * Runs the level clock. A countdown sign keeps the game paused for four seconds, then two
 * coroutines start: one fills a clock image once per in-game hour, and one spawns orders at random
 * intervals. Each full fill advances the hour text. At hour 10 the clock stops, shows a time-up
 * sign and pauses the game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    [SerializeField]
    private float secondsPlayed;
    [SerializeField]
    private float secondsInHour;
    [SerializeField]
    private int hours;
    [SerializeField]
    private Image clockmovement;
    [SerializeField]
    private Text hourDisplay;
    [SerializeField]
    private GameObject timeIsUpSign;
    [SerializeField]
    private OrderBuilder orderBuilder;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(CountDownTime());
    }

    // Update is called once per frame
    void Update()
    {
        // Adds frame time every frame, separately from the coroutine clocks.
        secondsPlayed += Time.deltaTime;
    }

    private IEnumerator CountDownTime()
    {
        GameManager.instance.IsPaused = true;
        yield return new WaitForSeconds(2f);
        timeIsUpSign.SetActive(true);
        Text Sign = timeIsUpSign.GetComponentInChildren<Text>();
        Sign.text = "Ready?";
        yield return new WaitForSeconds(1f);
        Sign.text = "Get Set...";
        yield return new WaitForSeconds(1f);
        Sign.text = "Go!";
        GameManager.instance.IsPaused = false;
        StartCoroutine(FillTimer());
        StartCoroutine(NewOrderTimer());
        yield return new WaitForSeconds(1f);
        Sign.text = "";
        timeIsUpSign.SetActive(false);
    }

    private IEnumerator FillTimer()
    {
        // Image clamps fillAmount to 0..1, so repeated increments settle at exactly 1 and end the
        // loop; with secondsInHour 60, one hour lasts about 60 seconds.
        while (clockmovement.fillAmount != 1)
        {
            clockmovement.fillAmount += Time.deltaTime / secondsInHour;
            yield return null;
        }

        // Hours is incremented before display, so a start value of 5 shows 6 PM after the first
        // fill.
        hourDisplay.text = string.Format("{0} PM", ++hours);
        clockmovement.fillAmount = 0;
        if (hours != 10)
        {
            StartCoroutine(FillTimer());
        }
        else
        {
            timeIsUpSign.GetComponentInChildren<Text>().text = "Time Is Up!";
            timeIsUpSign.SetActive(true);
            GameManager.instance.IsPaused = true;
        }
    }

    private IEnumerator NewOrderTimer()
    {

        // Waits 7.5 to 15 seconds. A new order is built only while fewer than six are open, but
        // rescheduling continues until hours reaches 10.
        yield return new WaitForSeconds(Random.Range(7.5f, 15));
        if (orderBuilder.orders.Count < 6)
        {
            orderBuilder.BuildNewOrder();
        }
        if (hours < 10)
        {
            StartCoroutine(NewOrderTimer());
        }
    }
}
