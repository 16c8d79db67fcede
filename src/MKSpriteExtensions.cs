using UnityEngine;

/// Дополнительные методы для Sprite
public static class MKSpriteExtensions
{
    /// Получить размер изображения спрайта в unit
    public static Vector2   GetSpriteSizeUintWithScale      (SpriteRenderer i_SpriteRenderer) {
        // Uses localScale only, so parent scaling is left out; only x and y are kept.
        return GetSpriteSizeUint(i_SpriteRenderer.sprite) * (Vector2)i_SpriteRenderer.transform.localScale;
    }

    /// Получить размер изображения спрайта в unit
    public static Vector2   GetSpriteSizeUint               (this SpriteRenderer i_SpriteRenderer) {
        return GetSpriteSizeUint(i_SpriteRenderer.sprite);
    }

    public static Vector2   GetSpriteSizeUint               (Sprite i_Sprite) {
        // Pixel size over pixels per unit, e.g. 200 px at 100 PPU is 2 units.
        return i_Sprite.rect.size / i_Sprite.pixelsPerUnit;
    }
}
