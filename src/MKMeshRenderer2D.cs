/*
 * A component with no behaviour; attaching it makes Unity add a MeshRenderer too.
 */
using UnityEngine;

/// Mesh render
[RequireComponent(typeof(MeshRenderer))]
public class MKMeshRenderer2D : MonoBehaviour
{
    void Start ()
    {
    }
}
