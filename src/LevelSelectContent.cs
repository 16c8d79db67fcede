/*
 * Builds a grid of level-select buttons, one per level in LevelsList, resizing this content rect
 * to fit the rows. Each button is named and initialised with its level index. Then the content is
 * shifted so the current level's row comes into view.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectContent : MonoBehaviour
{
    public LevelsList LevelsList;
    public GameObject LevelSelectItemPrefab;
    public float IndentBegin;
    public float IndentItemBetween;
    public float IndentEnd;
    public int CountItemsInRow;

    private void Start()
    {
        CreateButtons(false);
    }

    public void CreateButtons(bool i_ForceCreate)
    {
        // Reuses existing buttons unless their count no longer matches the level count or a
        // rebuild is forced.
        if (transform.childCount != LevelsList.Levels.Count || i_ForceCreate)
        {
            transform.RemoveAllChild();
            // Integer ceiling division before conversion: 10 levels at 4 per row gives (10+3)/4 =
            // 3 rows.
            float rowsCount = (LevelsList.Levels.Count + CountItemsInRow - 1) / CountItemsInRow;
            float height = (rowsCount - 1) * IndentItemBetween + IndentBegin + IndentEnd;
            GetComponent<RectTransform>().sizeDelta = new Vector2(GetComponent<RectTransform>().sizeDelta.x, height);
            for (int i = 0; i < LevelsList.Levels.Count; i++)
            {
                GameObject item = Instantiate(LevelSelectItemPrefab, transform);
                item.name = string.Empty + i;

                RectTransform itemTransform = item.GetComponent<RectTransform>();
                // A margin of 1/(n+2) is kept on each side and the rest is split into n-1 gaps.
                // For n=4 the anchors fall at 1/6, 7/18, 11/18 and 5/6.
                itemTransform.anchorMin = new Vector2(1f / (CountItemsInRow + 2) + (1 - 2f / (CountItemsInRow + 2)) / (CountItemsInRow - 1) * (i % CountItemsInRow), itemTransform.anchorMin.y);
                itemTransform.anchorMax = itemTransform.anchorMin;
                // Measured down from the top edge, which is half the height above the centre.
                itemTransform.anchoredPosition = new Vector2(0, height * 0.5f - (IndentBegin + IndentItemBetween * (i / CountItemsInRow)));
                item.GetComponent<ButtonLevelSelect>().Init(i);
            }
        }

        // Shifts up one row spacing for each row above the current level's row.
        int currentRow = LevelsList.CurrentLevelIndex / CountItemsInRow;
        GetComponent<RectTransform>().anchoredPosition = new Vector2(0, currentRow * IndentItemBetween);
    }
}
