/*
 * Hides Alarm while a collider tagged "block" is inside this trigger and shows it again when that
 * collider leaves. A null Alarm is skipped; on exit it also logs.
 */
using UnityEngine;

public class NoAlarmBlock : MonoBehaviour
{
    public GameObject Alarm;
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("block"))
        {
            if (Alarm == null)
            {
                
            }
            else
            {
                Alarm.SetActive(false);
            }
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.CompareTag("block"))
        {
   
            if (Alarm == null)
            {
                Debug.Log("NULL");
            }
            else
            {
                Alarm.SetActive(true);
            }
            Debug.Log("ALARM FALSE");
        }
    }
}
