/*
 * Keeps four box colliders just outside the camera's view and ends the game as lost when a ball
 * enters any of them.
 */
using UnityEngine;

public class DestroyZone : MonoBehaviour
{
    public float Margin;
    public BoxCollider2D Left;
    public BoxCollider2D Right;
    public BoxCollider2D Up;
    public BoxCollider2D Down;

    // Start is called before the first frame update
    void Start()
    {
        Init();
    }

    public void Init()
    {
        float height = Camera.main.orthographicSize;
        // orthographicSize is half the view height, and scaling it by the pixel aspect gives half
        // the width; for example, size 5 at 1080x1920 gives 2.8125.
        float width = height * ((float)Camera.main.pixelWidth / Camera.main.pixelHeight);

        Left.offset = new Vector2(-width - Left.size.x * 0.5f - Margin, 0);
        Right.offset = new Vector2(width  + Right.size.x * 0.5f + Margin, 0);
        Up.offset = new Vector2(0, height + Up.size.y * 0.5f + Margin);
        Down.offset = new Vector2(0, -height - Down.size.y * 0.5f - Margin);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Ball"))
        {
            MKGameDataManager.Instance.SetGameOver(false);
        }
    }
}
