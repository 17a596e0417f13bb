/*
 * Steers the gull toward the player's screen position each frame, and shows the game-over page
 * once it is closer than the player's collision radius.
 */
using UnityEngine;

public class Gull : MonoBehaviour
{
    public GameObject playerObj;
    public Player playerRef;
    public RectTransform canvasRect;
    public GameObject gameOverPage;

    [Tooltip("Flight speed, in canvas units a second")]
    public float speed = 500f;

    // Update is called once per frame
    void Update()
    {
        Vector3 toPlayer = Camera.main.WorldToScreenPoint(playerObj.transform.position) - transform.position;
        float distance = Vector3.Magnitude(toPlayer);
        if (distance < playerRef.collRadius2D)
        {
            gameOverPage.SetActive(true);
        }
        else
        {
            // Dividing by distance sets each step to speed times deltaTime, about 8.3 units at 500
            // and 1/60.
            transform.position += toPlayer * (speed * Time.deltaTime / distance);
        }
    }
}
