/*
 * Each level instance counts its stars, tallies pickups reported through Star's static event, and
 * on a mouse press while the game is not over spawns the configured line prefab as its child and
 * announces it.
 */
using UnityEngine;

/// <summary>
/// A level prefab's root: counts its stars and spawns a line where the pointer goes down.
/// </summary>
public class Level : MonoBehaviour {

    public delegate void LineSpawnedListener(Line i_Line);
    public static event LineSpawnedListener LineSpawnedListeners = delegate (Line a) { };

    private int m_StarCountTotal;
    private int m_StarCountPickup;

    public int StarCountTotal { get { return this.m_StarCountTotal; } }
    public int StarCountPickup { get { return this.m_StarCountPickup; } }

    void Awake() {
        // Inactive stars are counted too, because true includes inactive children.
        this.m_StarCountTotal = this.GetComponentsInChildren<Star>(true).Length;
        Star.StarPickUpListeners += this.starPickUpCallback;
    }

    void OnDestroy() {
        // Unsubscribing keeps the static event from calling a destroyed level.
        Star.StarPickUpListeners -= this.starPickUpCallback;
    }

    void Update() {
        if (Input.GetMouseButtonDown(0) && !MKGameDataManager.Instance.IsGameOver) {
            Vector3 t_Position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // With an input z of 0, ScreenToWorldPoint returns a point at the camera's depth, so z
            // is reset to place the line on the z=0 plane.
            t_Position.z = 0;

            GameObject t_Line = Instantiate(GameConfiguration.Instance.LineData.LinePrefab, t_Position, Quaternion.identity, this.transform);
            LineSpawnedListeners(t_Line.GetComponent<Line>());
        }
    }

    private void starPickUpCallback(Star i_Star) {
        this.m_StarCountPickup++;
    }
}
