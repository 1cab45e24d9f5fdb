/*
 * When a collider tagged Player enters this trigger, four enemy prefabs spawn at their four
 * markers with no rotation, and the wall is hidden.
 */
using UnityEngine;

public class TempGenerateEnemy : MonoBehaviour {

    public GameObject wallObj;

    public Transform enemyPos1, enemyPos2, enemyPos3, enemyPos4;
    public GameObject enemy1, enemy2, enemy3, enemy4;

    private void OnTriggerEnter (Collider col) {
        if (col.gameObject.tag == "Player")
        {
            Instantiate(enemy1, enemyPos1.position, Quaternion.identity);
            Instantiate(enemy2, enemyPos2.position, Quaternion.identity);
            Instantiate(enemy3, enemyPos3.position, Quaternion.identity);
            Instantiate(enemy4, enemyPos4.position, Quaternion.identity);
            
            wallObj.SetActive(false);
            // Deactivating its own object stops this trigger from firing again and spawning
            // another wave.
            gameObject.SetActive(false);
        }
    }
}
