using UnityEngine;

/// <summary>
/// Sprite shadow that takes the shadowed object's sprite when its graphics are initialized.
/// </summary>
public class ShadowSprite : ShadowBase {

    public SpriteRenderer spriteRenderer;

    #region Inits
    public override void InitGraphic() {
        base.InitGraphic();
        this.spriteRenderer.sprite = this.shadowGameObject.GetComponent<SpriteRenderer>().sprite;
    }
    #endregion
}
