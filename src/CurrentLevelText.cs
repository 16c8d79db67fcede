/*
 * Shows the name of the loaded level's GameObject in a TextMeshPro label, subscribing to
 * level-loaded events between Awake and OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class CurrentLevelText : MonoBehaviour
{
	public TextMeshProUGUI LevelText;

	private void Awake()
	{
		LevelsList.LevelLoadedListeners += levelLoadedCallback;
	}

	private void Start()
	{
	}

	private void OnDestroy()
	{
		LevelsList.LevelLoadedListeners -= levelLoadedCallback;
	}

	protected virtual void levelLoadedCallback(LevelsList i_LevelsList, Level i_CurrentLevel)
	{
		// A null level leaves the previous text in place.
		if (i_CurrentLevel != null)
		{
			LevelText.text = i_CurrentLevel.gameObject.name;
		}
	}
}
