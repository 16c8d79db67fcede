/*
 * Relays game events to the mediator, keyed by the current level index. A level load reports a
 * level start, and a finished line starts the game. Game over reports a win, with a sound, or a
 * failure.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public LevelsList LevelsList;

    private void Awake()
    {
        // Subscribing in Awake registers before any Start in the scene runs.
        LevelsList.LevelLoadedListeners += levelLoadedCallback;
    }

    // Start is called before the first frame update
    void Start()
    {
        MKGameDataManager.Instance.GameStartListeners += gameStartCallback;
        MKGameDataManager.Instance.GameOverListeners += gameOverCallback;

        Line.LineFinishDrawListeners += lineFinishDrawCallback;
    }

    private void OnDestroy()
    {
        LevelsList.LevelLoadedListeners -= levelLoadedCallback;

        MKGameDataManager.Instance.GameStartListeners -= gameStartCallback;
        MKGameDataManager.Instance.GameOverListeners -= gameOverCallback;

        Line.LineFinishDrawListeners -= lineFinishDrawCallback;
    }

    // Update is called once per frame
    void Update()
    {
        // Editor-only shortcut: pressing R reloads the active scene.
        if (Application.isPlaying && Application.isEditor && Input.GetKeyDown(KeyCode.R))
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }

    private void gameStartCallback()
    {
        
    }

    private void gameOverCallback(bool i_IsGameWin)
    {
        if (i_IsGameWin)
        {
            MKAudioManager.Instance.PlaySound("LevelComplete");
            Mediator.Instance.LevelComplete(LevelsList.CurrentLevelIndex);
        }
        else
        {
            Mediator.Instance.LevelFailed(LevelsList.CurrentLevelIndex);
        }
    }

    private void lineFinishDrawCallback(Line i_Line)
    {
        // Each line that finishes drawing calls SetGameStart.
        MKGameDataManager.Instance.SetGameStart();
    }

    private void levelLoadedCallback(LevelsList i_LevelsList, Level i_CurrentLevel)
    {
        Mediator.Instance.LevelStart(LevelsList.CurrentLevelIndex);
    }


}
