/*
 * Sets up one level tile in the level select grid and starts that level when pressed. Init shows
 * the level number. An opened level also gets a centered row of one to three stars, filled by the
 * count earned; a level not yet opened gets a lock. A star gate from the game configuration can
 * then replace the tile with a block view that shows stars collected against stars needed.
 * Pressing an enabled tile stores the level index in the scene's LevelsList and switches the game
 * state to Game.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;

public class ButtonLevelSelect : ButtonBase {

    [System.Serializable]
    public class NormalSpriteData {
        public Transform Root;
        public Text LevelText;
        public GameObject LockImage;
        public GameObject StarArea;

        public List<Image> Stars;
        public Sprite StarNormal;
        public Sprite StarGray;
    }

    [System.Serializable]
    public class BlockSpriteData {
        public Transform Root;

        public Text StarCount;
    }

    public Sprite BaseOpenImage;
    public Sprite BaseLockImage;

    public NormalSpriteData NormalSprite;
    public BlockSpriteData BlockSprite;

    /// <summary>
    /// Zero-based level index, serialized but hidden so that OnEnable can rebuild the tile with the
    /// index last passed to Init.
    /// </summary>
    [HideInInspector] [SerializeField] private int m_LevelId;

    void Start() {

    }

    /// <summary>
    /// Re-runs Init each time the tile is enabled, so stars and locks reflect progress made since
    /// the tile was last shown.
    /// </summary>
    void OnEnable() {
        this.Init(this.m_LevelId);
    }

    public void Init(int i_LevelId) {
        this.m_LevelId = i_LevelId;

        // The display is one-based: index 0 shows "1".
        this.NormalSprite.LevelText.text = string.Format("{0}", m_LevelId + 1);

        // Levels up to and including the last opened index are playable; for example, a last
        // opened index of 4 opens indexes 0 to 4.
        if (this.m_LevelId <= LevelsList.GetLastLevelOpenedId()) {
            this.GetComponent<Button>().interactable = true;

            this.NormalSprite.LevelText.gameObject.SetActive(true);
            this.NormalSprite.LockImage.SetActive(false);
            this.NormalSprite.StarArea.SetActive(true);

            int t_StarCount = LevelsList.GetLevelStars(this.m_LevelId);
            int t_StarCountTotal = LevelsList.GetLevelStarsTotal(this.m_LevelId);

            List<Image> t_Stars = new List<Image>();

            foreach (Image t_Star in this.NormalSprite.Stars) {
                t_Star.gameObject.SetActive(false);
            }

            // Stars[0], [1] and [2] are the left, middle and right slots, so the list needs at
            // least three entries. A total of 1 uses the middle slot, 2 uses the outer pair, and
            // any other total, including 0, uses all three.
            switch (t_StarCountTotal) {

                case 1:
                    t_Stars.Add(this.NormalSprite.Stars[1]);
                    break;

                case 2:
                    t_Stars.Add(this.NormalSprite.Stars[0]);
                    t_Stars.Add(this.NormalSprite.Stars[2]);
                    break;

                default:
                    t_Stars.Add(this.NormalSprite.Stars[0]);
                    t_Stars.Add(this.NormalSprite.Stars[1]);
                    t_Stars.Add(this.NormalSprite.Stars[2]);
                    break;
            }

            foreach (Image t_Star in t_Stars) {
                t_Star.gameObject.SetActive(true);
            }
            // Earned stars fill from the left: with 3 slots and 2 earned, slots 0 and 1 get
            // StarNormal and slot 2 gets StarGray.
            for (int i = 0; i < t_Stars.Count; i++) {
                t_Stars[i].sprite = i < t_StarCount ? this.NormalSprite.StarNormal : this.NormalSprite.StarGray;
            }

            this.GetComponent<Image>().sprite = this.BaseOpenImage;

        } else {
            this.GetComponent<Button>().interactable = false;

            this.NormalSprite.LevelText.gameObject.SetActive(true);
            this.NormalSprite.LockImage.SetActive(true);
            this.NormalSprite.StarArea.SetActive(false);

            this.GetComponent<Image>().sprite = this.BaseLockImage;
        }

        bool t_IsBlock = false;
        int t_StarsTotal = LevelsList.GetStarsTotal();
        int t_StarsNeed = 0;

        // The first entry in list order whose LevelIndex is at or above this level decides the
        // gate. A level beyond every entry is never blocked.
        foreach (LevelsData.LevelStarOpenData t_LevelStarOpenData in GameConfiguration.Instance.LevelsData.LevelStarOpens) {
            if (this.m_LevelId <= t_LevelStarOpenData.LevelIndex) {
                t_StarsNeed = t_LevelStarOpenData.StarCount;
                t_IsBlock = t_StarsTotal < t_StarsNeed;
                break;
            }
        }

        // A gate overrides the open or locked state set above: the normal view is hidden and the
        // button disabled, even for an opened level.
        if (t_IsBlock) {
            this.BlockSprite.Root.gameObject.SetActive(true);
            this.NormalSprite.Root.gameObject.SetActive(false);
            this.GetComponent<Button>().interactable = false;

            this.GetComponent<Image>().sprite = this.BaseLockImage;

            // Shows progress toward the gate, e.g. "7/10" for 7 stars collected of 10 needed.
            this.BlockSprite.StarCount.text = string.Format("{0}/{1}", t_StarsTotal, t_StarsNeed);
        } else {
            this.BlockSprite.Root.gameObject.SetActive(false);
            this.NormalSprite.Root.gameObject.SetActive(true);

            // Indexes past the configured maximum stay visible but cannot be pressed.
            if (this.m_LevelId > GameConfiguration.Instance.LevelsData.MaxLevelIndex) {
                this.GetComponent<Button>().interactable = false;
            }
        }
    }

    public override void Down() {
        base.Down();

        // Looked up by scene search on each press; without a LevelsList nothing happens, and the
        // state only switches after the index is stored.
        LevelsList t_LevelsList = FindObjectOfType<LevelsList>();
        if (t_LevelsList != null) {
            t_LevelsList.CurrentLevelIndex = this.m_LevelId;

            GameState t_GameState = FindObjectOfType<GameState>();
            if (t_GameState != null) {
                t_GameState.SetGameState(GameState.State.Game);
            }
        }
    }
}
