/*
 * Base for menu canvases that show or hide a Root object in response to game events. It subscribes
 * to state changes in Awake and to game start, game over and level loaded events in start.
 * OnDestroy removes all four subscriptions, and subclasses override the empty callbacks to decide
 * visibility.
 */
using UnityEngine;

public class CanvasBase : MonoBehaviour {

    public GameObject Root;

    void Awake() {
        // Subscribed in Awake rather than start, so state changes raised before Start runs still
        // reach this canvas.
        GameState.GameStateUpdatedListeners += this.gameStateUpdatedCallback;
    }

    void Start() {
        this.start();
    }

    protected virtual void start() {
        MKGameDataManager.Instance.GameStartListeners += this.gameStartCallback;
        MKGameDataManager.Instance.GameOverListeners += this.gameOverCallback;
        LevelsList.LevelLoadedListeners += this.levelLoadedCallback;
    }

    void OnDestroy() {
        this.onDestroy();
    }

    protected virtual void onDestroy() {
        MKGameDataManager.Instance.GameStartListeners -= this.gameStartCallback;
        MKGameDataManager.Instance.GameOverListeners -= this.gameOverCallback;
        LevelsList.LevelLoadedListeners -= this.levelLoadedCallback;

        GameState.GameStateUpdatedListeners -= this.gameStateUpdatedCallback;
    }

    public void Hide() {
        if (this.Root != null) {
            this.Root.SetActive(false);
        }

        // Hiding also stops every coroutine on this component, cancelling pending delayed work
        // such as a timed show.
        StopAllCoroutines();
    }

    public void Show() {
        if (this.Root != null) {
            this.Root.SetActive(true);
        }
    }

    protected virtual void gameStartCallback() { }
    protected virtual void gameOverCallback(bool i_IsGameWin) { }
    protected virtual void levelLoadedCallback(LevelsList i_LevelsList, Level i_CurrentLevel) { }

    protected virtual void gameStateUpdatedCallback(GameState.State i_State) { }
}
