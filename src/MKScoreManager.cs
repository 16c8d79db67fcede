/*
 * Holds the current score and the best score, the latter persisted in PlayerPrefs, through a
 * single instance created on first access. Every change goes through SetScore, which accepts only
 * a higher value. When the best score is beaten, SetScore updates and saves it and raises the
 * best-score event before the score event.
 */
using UnityEngine;

/// Менеджер который хранит значение набора очков
public class MKScoreManager
{
    private const string                k_PlayerPrefKeyBestScore    = "MKScoreManager.bestScore";

    private static MKScoreManager       s_Instance                  ;

    private int                         m_Score                     ;
    private int                         m_BestScore                 ;

    public int          Score           {get{return m_Score;}}
    public int          BestScore       {get{return m_BestScore;}}

    public static MKScoreManager        Instance                        {
        get{

            if (s_Instance == null){
                s_Instance = new MKScoreManager();
            }

            return s_Instance;
        }
    }

    protected           MKScoreManager  ()                              {
        m_Score = 0;
        m_BestScore = PlayerPrefs.GetInt(k_PlayerPrefKeyBestScore, 0);
    }

    /// Сброс счета
    public  void             ResetScore      ()                         {
        // Setting -1 first lets SetScore(0) pass its greater-than check, so the score returns to 0
        // and listeners hear of it.
        m_Score = -1;
        SetScore(0);
    }

    /// Добавить очки
    /// Значение добавляемых очков
    public  void             AddScore        (int i_Value)              {
        // Zero or negative additions never lower the score, because SetScore ignores them.
        SetScore(m_Score + i_Value);
    }

    /// Добавить очки
    public  void             AddScore        ()                         {
        AddScore(1);
    }

    public  void             SetScore        (int i_Score)              {
        // A value equal to or below the current score is ignored, with no event.
        if (i_Score > m_Score){
            m_Score = i_Score;

            if (m_Score > m_BestScore){
                m_BestScore = m_Score;
                PlayerPrefs.SetInt(k_PlayerPrefKeyBestScore, m_BestScore);
                SetBestScoreListeners(m_BestScore);
            }

            SetScoreListeners(i_Score);
        }
    }

    public  event       SetScoreListener            SetScoreListeners               = delegate{};
    public  event       SetBestScoreListener        SetBestScoreListeners           = delegate{};
    public  delegate    void                        SetBestScoreListener            (int i_BestScore);
    public  delegate    void                        SetScoreListener                (int i_Score);
}
