/*
 * Contract for Enemy states; only Enter receives the Enemy, the others take nothing or a collider.
 */
using UnityEngine;

public interface IEnemeState
{
    void Execute();
    void Enter(Enemy enemy);
    void Exit();
    void OnTriggerEnter(Collider2D other);
}
