using UnityEngine;

public class RotatorRigidBody : MonoBehaviour
{
    private Rigidbody2D m_RigidBody;

    public float Speed = 10;

    // Start is called before the first frame update
    void Start()
    {
        if (m_RigidBody == null)
        {
            m_RigidBody = GetComponent<Rigidbody2D>(); 
        }
    }

    // Update is called once per frame
    void Update()
    {
        m_RigidBody.rotation += Speed * Time.deltaTime;
    }
}
