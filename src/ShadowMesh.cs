/*
 * Mesh shadow that copies the shadowed object's texture, vertices, triangles and UVs into its own
 * mesh, once immediately and again two frames later. Every LateUpdate it copies the vertices
 * again, so deformations of the source appear in the shadow.
 */
using UnityEngine;
using System.Collections;

public class ShadowMesh : ShadowBase {

    private Mesh mMesh;
    private Mesh mShandowObjectMesh;

    #region override
    public override void InitGraphic() {
        base.InitGraphic();

        this.initGraphicPast();
        this.StartCoroutine(this.waitAndInitGraphic());
    }

    public IEnumerator waitAndInitGraphic() {
        // Waits two frames before copying again, so the second copy picks up the source mesh as it
        // is by then.
        yield return null;
        yield return null;
        this.initGraphicPast();
    }

    protected override void lateUpdate() {
        base.lateUpdate();
        this.mMesh.vertices = this.mShandowObjectMesh.vertices;
    }
    #endregion

    void initGraphicPast() {
        MeshRenderer t_MeshRenderer = this.gameObject.GetComponent<MeshRenderer>();
        t_MeshRenderer.material.mainTexture = this.shadowGameObject.GetComponent<MeshRenderer>().material.mainTexture;

        this.mShandowObjectMesh = this.shadowGameObject.GetComponent<MeshFilter>().mesh;
        this.mMesh = this.gameObject.GetComponent<MeshFilter>().mesh;
        // Creates and assigns an empty mesh when the filter has none, so the copies below have a
        // target.
        if (this.mMesh == null) {
            this.mMesh = new Mesh();
            this.gameObject.GetComponent<MeshFilter>().mesh = this.mMesh;
        }

        this.mMesh.vertices = this.mShandowObjectMesh.vertices;
        this.mMesh.triangles = this.mShandowObjectMesh.triangles;
        this.mMesh.uv = this.mShandowObjectMesh.uv;
        this.mMesh.RecalculateBounds();
    }
}
