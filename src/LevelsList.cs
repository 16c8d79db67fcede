/*
 * Owns the current level instance and the saved progress. Start resumes at the last opened level,
 * capped to the list. Every load destroys the previous instance, resets MKGameDataManager,
 * instantiates the prefab under this object, shows or hides its help lines, and then raises
 * LevelLoadedListeners. A switch to the Game state reloads the current level, and a win stores the
 * best star count and the level's star total, then opens the next index. The static helpers use
 * PlayerPrefs keys built from a prefix plus the level index.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the levels and keeps the player's progress in PlayerPrefs.
/// </summary>
public class LevelsList : MonoBehaviour {

    private const string k_LastLevelOpenedId = "LevelsList.LastLevelOpenedId";
    private const string k_LevelStars = "LevelsList.LevelStars.";
    private const string k_LevelStarsTotal = "LevelsList.LevelStarsTotal.";
    /// <summary>
    /// Keys append the level index, so level 2's best stars live under "LevelsList.LevelStars.2".
    /// </summary>
    private const string k_LevelShowHelp = "LevelsList.LevelShowHelp.";

    public delegate void LevelLoadedListener(LevelsList i_LevelsList, Level i_CurrentLevel);
    public static event LevelLoadedListener LevelLoadedListeners = delegate (LevelsList a, Level b) { };

    public List<GameObject> Levels;
    public int CurrentLevelIndex;

    private Level m_CurrentLevel;

    public Level CurrentLevel { get { return this.m_CurrentLevel; } }

    void Awake() {
        GameState.GameStateUpdatedListeners += this.gameStateUpdatedCallback;
        MKGameDataManager.Instance.GameOverListeners += this.gameOverCallback;
    }

    void Start() {
        // With three levels and a saved last-opened id of 3, the index is capped at 2, the last
        // level.
        this.CurrentLevelIndex = Mathf.Min(GetLastLevelOpenedId(), this.Levels.Count - 1);
        this.loadLevel();
    }

    void OnDestroy() {
        GameState.GameStateUpdatedListeners -= this.gameStateUpdatedCallback;
        MKGameDataManager.Instance.GameOverListeners -= this.gameOverCallback;
    }

    public void RestartLevel() {
        this.loadLevel();
    }

    public void NextLevel() {
        this.CurrentLevelIndex++;
        this.loadLevel();
    }

    private void loadLevel() {
        if (this.m_CurrentLevel != null) {
            Destroy(this.m_CurrentLevel.gameObject);
        }

        MKGameDataManager.Instance.Reset();

        GameObject t_Prefab = this.Levels[this.CurrentLevelIndex];
        GameObject t_Level = Instantiate(t_Prefab, this.transform);
        // The clone takes the prefab's name, so Host finds it as "Level 1" rather than with
        // Unity's "(Clone)" suffix.
        t_Level.name = t_Prefab.name;
        this.m_CurrentLevel = t_Level.GetComponent<Level>();

        // Help lines appear only once SetLevelShowHelp has stored 1 for this index; otherwise they
        // are deactivated, and the search includes inactive ones.
        bool t_IsShowHelp = PlayerPrefs.GetInt(k_LevelShowHelp + this.CurrentLevelIndex, 0) == 1;
        foreach (LineHelp t_LineHelp in this.m_CurrentLevel.GetComponentsInChildren<LineHelp>(true)) {
            t_LineHelp.gameObject.SetActive(t_IsShowHelp);
        }

        // Listeners hear about the load only after the help lines have been set.
        LevelLoadedListeners(this, this.m_CurrentLevel);
    }

    private void gameStateUpdatedCallback(GameState.State i_State) {
        if (i_State == GameState.State.Game) {
            this.loadLevel();
        }
    }

    private void gameOverCallback(bool i_IsGameWin) {
        if (i_IsGameWin) {
            // The best count is kept: picking up 1 star after a saved 2 leaves 2, while the
            // level's star total is rewritten on every win.
            if (this.m_CurrentLevel.StarCountPickup > GetLevelStars(this.CurrentLevelIndex)) {
                PlayerPrefs.SetInt(k_LevelStars + this.CurrentLevelIndex, this.m_CurrentLevel.StarCountPickup);
            }
            PlayerPrefs.SetInt(k_LevelStarsTotal + this.CurrentLevelIndex, this.m_CurrentLevel.StarCountTotal);

            // A win opens the next index, and SetLastLevelOpenedId ignores it if a later level is
            // already open.
            SetLastLevelOpenedId(this.CurrentLevelIndex + 1);
        }
    }

    public static int GetLastLevelOpenedId() {
        return PlayerPrefs.GetInt(k_LastLevelOpenedId, 0);
    }

    /// <summary>
    /// Keeps the larger id, so replaying an early level never locks later ones.
    /// </summary>
    public static void SetLastLevelOpenedId(int i_LevelId) {
        if (i_LevelId > GetLastLevelOpenedId()) {
            PlayerPrefs.SetInt(k_LastLevelOpenedId, i_LevelId);
        }
    }

    public static int GetLevelStars(int i_LevelId) {
        return PlayerPrefs.GetInt(k_LevelStars + i_LevelId, 0);
    }

    public static int GetLevelStarsTotal(int i_LevelId) {
        return PlayerPrefs.GetInt(k_LevelStarsTotal + i_LevelId, 0);
    }

    /// <summary>
    /// The stars kept for every level up to the last opened one.
    /// </summary>
    public static int GetStarsTotal() {
        int t_StarsTotal = 0;
        // The bound is inclusive: a last opened id of 2 sums levels 0, 1 and 2.
        for (int i = 0; i <= GetLastLevelOpenedId(); i++) {
            t_StarsTotal += GetLevelStars(i);
        }
        return t_StarsTotal;
    }

    public static void SetLevelShowHelp(int i_LevelId) {
        PlayerPrefs.SetInt(k_LevelShowHelp + i_LevelId, 1);
    }
}
