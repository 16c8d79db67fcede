/*
 * Spawns a shadow child from the configured prefab. An object with a SpriteRenderer gets a sprite
 * shadow carrying its sprite, and an object with a MeshRenderer gets a mesh shadow. The shadow is
 * then named and pointed at this object.
 */
using UnityEngine;

public class ShadowCreator : MonoBehaviour {

    void Start() {
        this.createShadow();
    }

    void Update() {
    }

    void createShadow() {

        GameObject t_Shadow = null;
        if (this.GetComponent<SpriteRenderer>() != null) {
            t_Shadow = Instantiate(GameConfiguration.Instance.ShadowData.ShadowSpritePrefab, this.gameObject.transform.position, this.gameObject.transform.rotation, this.transform);
            t_Shadow.GetComponent<SpriteRenderer>().sprite = this.GetComponent<SpriteRenderer>().sprite;
        }
        if (this.GetComponent<MeshRenderer>() != null) {
            t_Shadow = Instantiate(GameConfiguration.Instance.ShadowData.ShadowMeshPrefab, this.transform);
        }
        if (t_Shadow != null) {
            t_Shadow.name = this.gameObject.name + "Shadow";
            // Assigned before the shadow's Start runs, which reads this reference.
            t_Shadow.GetComponent<ShadowBase>().shadowGameObject = this.gameObject;
        }
    }
}
