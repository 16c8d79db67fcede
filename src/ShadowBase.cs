/*
 * Keeps a shadow object glued to the object it shadows, with a fixed offset and the same rotation,
 * re-applied every LateUpdate. Start loads the shared shadow settings, lets subclasses copy
 * graphics and places the shadow once. It then gives the renderer the shadow sorting layer and a
 * new order from ShadowManager.
 */
using UnityEngine;

public class ShadowBase : MonoBehaviour {

    public GameObject shadowGameObject;

    protected Transform m_ShadowTransform;
    protected ShadowData m_ShadowData;

    private Vector3 m_DeltaPosition;

    #region Unity Methods
    void Start() {
        this.initValues();
        this.InitGraphic();
        this.InitOther();
        this.lateUpdate();

        Renderer t_Render = this.gameObject.GetComponent<Renderer>();
        t_Render.sortingLayerName = this.m_ShadowData.ShadowLayerName;
        t_Render.sortingOrder = ShadowManager.GetNewZ();
        // The offset's z grows with the sorting order; for example, order 3 with DeltaZ 0.01 gives
        // z 0.03.
        this.m_DeltaPosition.z = t_Render.sortingOrder * this.m_ShadowData.DeltaZ;

        this.transform.localScale = Vector3.one;
    }

    void initValues() {
        // Runs once. shadowGameObject must be assigned before Start, as ShadowCreator does right
        // after instantiating the shadow.
        if (this.m_ShadowData == null) {
            this.m_ShadowData = GameConfiguration.Instance.ShadowData;
            this.m_DeltaPosition = new Vector3(this.m_ShadowData.DeltaPosition.x, this.m_ShadowData.DeltaPosition.y, 0);
            this.m_ShadowTransform = shadowGameObject.transform;
        }
    }

    public virtual void InitGraphic() { }
    public virtual void InitOther() { }

    void OnDestroy() {
        onDestroy();
    }

    protected virtual void onDestroy() { }

    void Update() {
        this.update();
    }

    protected virtual void update() { }

    void LateUpdate() {
        this.lateUpdate();
    }

    protected virtual void lateUpdate() {
        this.transform.position = this.m_ShadowTransform.position + this.m_DeltaPosition;
        this.transform.rotation = this.m_ShadowTransform.rotation;
    }
    #endregion
}
