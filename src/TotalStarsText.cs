/*
 * Displays the star total from LevelsList in a UI Text. It can also add stars picked up on the
 * current level. The text refreshes on enable, on level load and after each star pickup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TotalStarsText : MonoBehaviour
{
	public Text Text;
	public LevelsList LevelsList;
	public bool CheckStarsOnLevel;

	private void Start()
	{
		LevelsList.LevelLoadedListeners += levelLoadedCallback;
		Star.StarPickUpListeners += starPickUpCallback;
	}

	private void OnDestroy()
	{
		LevelsList.LevelLoadedListeners -= levelLoadedCallback;
		Star.StarPickUpListeners -= starPickUpCallback;
	}

	private void OnEnable()
	{
		updateText();
	}

	private void updateText()
	{
		int starsTotal = LevelsList.GetStarsTotal();
		// For example, a total of 12 with 2 picked up on this level shows 14.
		if (LevelsList.CurrentLevel != null && CheckStarsOnLevel)
		{
			starsTotal += LevelsList.CurrentLevel.StarCountPickup;
		}
		Text.text = string.Empty + starsTotal;
	}

	/// <summary>
	/// Delays the refresh by two frames after a pickup instead of reading the counts immediately.
	/// </summary>
	private IEnumerator updateTextCoroutine()
	{
		yield return null;
		yield return null;
		updateText();
	}

	protected void levelLoadedCallback(LevelsList i_LevelsList, Level i_CurrentLevel)
	{
		updateText();
	}

	private void starPickUpCallback(Star i_Star)
	{
		// Unity cannot start coroutines on an inactive object, so OnEnable refreshes the text
		// instead.
		if (gameObject.activeInHierarchy)
		{
			StartCoroutine(updateTextCoroutine());
		}
	}
}
