/*
 * Tracks whether the current round has started and ended, and counts starts both for this session
 * in memory and across runs in PlayerPrefs. SetGameStart and SetGameOver each act once per round
 * and raise their event only on the first call. Reset clears both flags so the next round can
 * start. The single instance is created on first access.
 */
using UnityEngine;

/// Данные об игре
public class MKGameDataManager
{
    private const string k_GameStartCountTotal      = "MKGameDataManager.GameStartCountTotal";
    private bool m_GameOver                         ;
    private bool m_GameStart                        ;

    /// <summary>
    /// Counts starts since the instance was created; Reset leaves it unchanged.
    /// </summary>
    private int m_GameStartCount                    ;

    private static MKGameDataManager s_Instance     ;

    /// Количество запусков игры за сессию
    public int         GameStartCount               {
        get{
            return m_GameStartCount;
        }
    }

    /// Общее количество запусков игры
    public int         GameStartCountTotal          {
        get{
            return PlayerPrefs.GetInt(k_GameStartCountTotal, 0);
        }
    }

    public bool        IsGameStart                  {
        get{
            return m_GameStart;
        }
    }

    public bool        IsGameOver                   {
        get{
            return m_GameOver;
        }
    }

    public static MKGameDataManager Instance        {
        get{

            if (s_Instance == null){
                s_Instance = new MKGameDataManager();
            }

            return s_Instance;
        }
    }

    protected        MKGameDataManager              ()                                      {

    }

    /// Сброс данных
    public void     Reset                           ()                                      {
        m_GameOver  = false;
        m_GameStart = false;
    }

    public void     SetGameStart                    ()                                      {
        if (!m_GameStart){
            m_GameStart = true;

            m_GameStartCount++;
            // Reads the stored total and writes it back plus one, so the persistent counter rises
            // once per round start.
            PlayerPrefs.SetInt(k_GameStartCountTotal, GameStartCountTotal + 1);

            GameStartListeners();
        }
    }

    public void     SetGameOver                     (bool i_IsGameWin)                      {
        // Later calls in the same round are ignored, so a second result reported after the first
        // never reaches listeners.
        if (!m_GameOver){
            m_GameOver = true;

            GameOverListeners(i_IsGameWin);
        }
    }

    /// <summary>
    /// Empty delegates let these events be raised without subscribers.
    /// </summary>
    public event    GameStartListener               GameStartListeners                      = delegate{};
    public event    GameOverListener                GameOverListeners                       = delegate{};
    public event    GameQuitListener                GameQuitListeners                       = delegate{};

    public delegate void GameOverListener(bool aIsGameWin);
    public delegate void GameQuitListener();
    public delegate void GameStartListener();
}
