/*
 * Moves the object in the XY plane each physics step by CnInputManager's horizontal and vertical
 * axes.
 */
using UnityEngine;

public class Contrrooll : MonoBehaviour
{
    Vector3 position;
    // Use this for initialization
    void Start()
    {

    }

    void FixedUpdate()
    {
        position = new Vector3(CnControls.CnInputManager.GetAxis("Horizontal"), CnControls.CnInputManager.GetAxis("Vertical"), 0);
        Debug.Log(position);
        // Inside FixedUpdate, Time.deltaTime gives the fixed timestep, so an axis value of 1 moves
        // one unit per second.
        transform.position += position * Time.deltaTime;
    }
}
