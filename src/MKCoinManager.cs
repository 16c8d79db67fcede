/*
 * Keeps a coin total that persists in PlayerPrefs, reached through a single instance created on
 * first access. The constructor loads the saved total. Each change is saved at once, and then
 * subscribers get the new total and the amount added.
 */
using UnityEngine;

/// Менеджер который хранит значение суммы монеток
public class MKCoinManager
{
    private const string k_PlayerPrefKeyCoinCount   = "MKCoinManager.CoinCount";

    private static MKCoinManager    s_Instance      ;

    private int                     m_CoinCount     ;

    public           int    CoinCount               {
        get{
            return m_CoinCount;
        }
    }

    public static    MKCoinManager Instance                 {
        get{
            if (s_Instance == null){
                s_Instance = new MKCoinManager();
            }

            return s_Instance;
        }
    }

    protected MKCoinManager                             ()                  {
        m_CoinCount = PlayerPrefs.GetInt(k_PlayerPrefKeyCoinCount, 0);
    }

    public void         AddCoin                         (int i_Value)       {
        // Negative values are accepted and subtract from the total.
        m_CoinCount += i_Value;

        PlayerPrefs.SetInt(k_PlayerPrefKeyCoinCount, m_CoinCount);

        CoinPickUpListeners(m_CoinCount, i_Value);
    }

    public void         CoinPickUp                      ()                  {
        AddCoin(1);
    }

    /// <summary>
    /// Starts with an empty delegate so AddCoin can raise it with no subscribers.
    /// </summary>
    public  event       CoinPickUpListener              CoinPickUpListeners = delegate{};
    public  delegate    void                            CoinPickUpListener  (int i_CoinCount, int i_CoinAdd);
}
