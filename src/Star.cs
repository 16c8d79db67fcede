/*
 * On contact with a ball, plays a sound, raises StarPickUpListeners, reveals the pickup object and
 * hides the star.
 */
using UnityEngine;

public class Star : MonoBehaviour
{
    public delegate void StarPickUpListener(Star i_Star);
    public static event StarPickUpListener StarPickUpListeners = delegate (Star a) { };

    public GameObject PickupGO;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Ball"))
        {
            MKAudioManager.Instance.PlaySound("StarPickup");

            StarPickUpListeners(this);

            if (PickupGO != null)
            {
                // Reparenting to the star's parent keeps the pickup visible after the star is
                // deactivated.
                PickupGO.transform.parent = transform.parent;
                PickupGO.SetActive(true);
            }
                
            gameObject.SetActive(false);
        }
    }
}
