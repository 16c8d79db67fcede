/*
 * A rate-us dialog. Each answer plays a click, records the choice in configuration and through the
 * mediator, then hides the menu and notifies listeners. Game start, level load and entering level
 * select also hide it.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class RateUsMenu : CanvasBase
{
	/// <summary>
	/// An empty default handler lets the event be raised without a null check.
	/// </summary>
	public static event RateUsFinishedListener RateUsFinishedListeners = () => {};
	public delegate void RateUsFinishedListener();

	public void ButtonDownRateUsYes()
	{
		MKSingletonMB<MKAudioManager>.Instance.PlayButton();
		GameConfiguration.Instance.RateUsData.RateUsDownYes();
		Mediator.Instance.RateUs(true);

		Hide();

		// Listeners are raised only after Hide has been called.
		RateUsFinishedListeners();
	}

	public void ButtonDownRateUsNo()
	{
		MKSingletonMB<MKAudioManager>.Instance.PlayButton();
		GameConfiguration.Instance.RateUsData.RateUsDownNo();
		Mediator.Instance.RateUs(false);

		Hide();

		RateUsFinishedListeners();
	}

	protected override void gameStartCallback()
	{
		Hide();
	}

	protected override void gameOverCallback(bool i_IsGameWin)
	{
		if (i_IsGameWin)
		{
		}
	}

	protected override void levelLoadedCallback(LevelsList i_LevelsList, Level i_CurrentLevel)
	{
		Hide();
	}

	protected override void gameStateUpdatedCallback(GameState.State i_State)
	{
		switch (i_State)
		{
		case GameState.State.Empty:
			break;
		case GameState.State.Game:
			break;
		case GameState.State.LevelSelect:
			Hide();
			break;
		}
	}
}
