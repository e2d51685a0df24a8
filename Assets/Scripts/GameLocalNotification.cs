/*
 * Schedules a local notification through an Android Java class, using one lazily built shared
 * instance whose Java object is created on the first request and reused after that.
 */
using System;
using UnityEngine;

public class GameLocalNotification
{
    private static GameLocalNotification instance;
    private AndroidJavaObject nativeObj;

    public GameLocalNotification()
    {
    }

    public static GameLocalNotification Instance
    {
        get
        {
            if (instance == null)
            {
                // Setting Instance to null makes the next read build a fresh instance.
                instance = new GameLocalNotification();
            }
            return instance;
        }
        set { instance = value; }
    }

    public void CreateLocalNotification(string tickerText, string title, string label, int secondsFromNow)
    {
        // Only UnityException is caught and logged; any other exception reaches the caller.
        try
        {
            if (nativeObj == null)
            {
                nativeObj = new AndroidJavaObject("com.nutty.localnotification.GameLocalNotification");
            }
            nativeObj.CallStatic("CreateNotification", tickerText, title, label, secondsFromNow);
        }
        catch (UnityException e)
        {
            Debug.Log("Notification Exception Thrown: " + e);
        }
    }
}
