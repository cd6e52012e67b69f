using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using System;

public class LevelManager : MonoBehaviour
{
	public GameObject LockedLevel, UnLockedLevel, AchievementsIcon, RewardsIcon, MainMenu, StoreButton, OffersButton, EnergyCount, EnergyTimerUI;

	public Sprite CollectedStar;

	public int LevelsPerPage = 9;

	public Transform LevelsPanel;

	public Text PageNumbers;

	private int page, TotalPages;

	//User Data
	public Text Stars, Energy, RechargeTimeUI;

	public Image EnergyIcon;

	public Sprite[] EnergyStatus;

	public static List<Level> Levels = new List<Level>();

	public static Level currentLevel = new Level(1);

	public Store store;

	private static bool showStore = false;

	private static string ItemID = string.Empty;

	private void Awake()
	{
        // In the full game the energy meter, store and offers buttons are hidden; the energy
        // values are still read below.
        if (gameManager.FullGame)
            HideEnergyUI();
		// The "000" format pads to three digits, so 7 stars shows as "007".
		Stars.text = GetTotalStars().ToString("000");
		UpdateEnergy();
		LoadLevels(Levels.ToArray());
		// With no saved levels, the list is built from gameManager.TotalLevels, and level 1
		// becomes current and is unlocked.
		if (Levels.Count == 0)
		{
			CreateEmptyLevelList();
			currentLevel = Levels[0];
			PrepareCurrentLevel();
		}
		// TotalPages is the zero-based index of the last page: 27 levels at 9 per page gives 2,
		// and 28 levels gives 3.
		if (gameManager.TotalLevels % LevelsPerPage == 0)
			TotalPages = gameManager.TotalLevels / LevelsPerPage - 1;
		else
			TotalPages = gameManager.TotalLevels / LevelsPerPage;
		// GetLevelStatus() true is treated as locked, as in GetlevelsPage. The opening page is the
		// one holding the level just before the first locked one: first locked at index 10 gives
		// (10 - 1) / 9 = 1.
		for (int i = 0; i < Levels.Count; i++)
		{
			if (Levels[i].GetLevelStatus())
			{
				page = ((i - 1) / LevelsPerPage);
				break;
			}
		}
		GetlevelsPage();
		// ExpressPurchase sets this before the menu scene loads. It is used once here and cleared
		// so the store does not reopen on the next load.
		if (showStore)
		{
			store.gameObject.SetActive(true);
			store.StartCoroutine(store.ExpressPurchase(ItemID));
			ItemID = string.Empty;
			showStore = false;
			MainMenu.GetComponent<Animator>().SetTrigger("Hide");
		}
	}

	public void UpdateEnergy()
	{
		Energy.text = gameManager.Energy.ToString("000");
		// Maps energy onto the sprite array. With energy 15 of 30 and 5 sprites, 0.5 * 4 = 2. The
		// clamp keeps energy above the maximum on the last sprite.
		int index = Mathf.Clamp(Mathf.RoundToInt(((float)gameManager.Energy / gameManager.MaxEnergy) * (EnergyStatus.Length - 1)), 0, EnergyStatus.Length - 1);
		EnergyIcon.sprite = EnergyStatus[index];
		
		RechargeTimeUI.text = EnergyBehaviour.GetNextRechargeTime();
	}

	private void Update()
	{
		UpdateEnergy();

		if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}

	private void OnApplicationQuit()
	{
        DataHandler _dataHandler = new DataHandler();
        _dataHandler.SaveData();
	}

	void OnApplicationPause(bool isPause)
	{
		// The reminder is only scheduled when the app is paused with energy below full.
		if (isPause && !EnergyBehaviour.isEnergyFull())
		{
			PushNotificationManager.ScheduleNotification();
		}
	}

	/// <summary>
	/// Unlock all the levels in the game
	/// </summary>
	public static void UnlockAllLevels()
	{
		foreach (Level level in Levels)
		{
			level.Unlock();
		}
	}

	/// <summary>
	/// Gets the level number of the last unlocked level
	/// </summary>
	/// <returns>The latest unlocked level </returns>
	public static int GetLatestUnlockedLevel()
	{
		// Returns the number of the last unlocked level in list order, or 1 if every level is
		// locked.
		int latestLevel = 1;
		for (int i = 0; i < Levels.Count; i++)
		{
			if (!Levels[i].GetLevelStatus())
			{
				latestLevel = Levels[i].GetLevelNumber();
			}
		}

		return latestLevel;
	}

	/// <summary>
	/// Use it when you went to set a level as the current level
	/// It will prepare the level for you
	/// </summary>
	/// <param name="level">The level number</param>
	public static bool SetCurrentLevel(int level)
	{
		// level is a list index, so level number n sits at index n - 1. Indexes past the end
		// return false and leave currentLevel unchanged.
		if (level < Levels.Count)
		{
			currentLevel = Levels[level];
			PrepareCurrentLevel();
			return true;
		}
		else return false;
	}

	/// <summary>
	/// Prepares currentLevel
	/// </summary>
	public static void PrepareCurrentLevel()
	{
		currentLevel.Unlock();
	}

	/// <summary>
	/// Unlocks a specific level
	/// </summary>
	/// <param name="level"></param>
	public static void UnlockLevel(int level)
	{
		if (level < Levels.Count)
		{
			Levels[level].Unlock();
		}
	}

	/// <summary>
	/// Gets the defined total levels and create new ones on the levels list
	/// Should be executed only one time (When is the game installed)
	/// </summary>
	public void CreateEmptyLevelList()
	{
		int amount = gameManager.TotalLevels;
		for (int i = 0; i < amount; i++)
		{
			Levels.Add(new Level(i + 1));
		}
	}

	/// <summary>
	/// Add all last session loaded levels don't override the total levels
	/// </summary>
	/// <param name="loadedlevels">the levels loaded from the last session</param>
	public void LoadLevels(Level[] loadedlevels)
	{
		for (int i = 0; i < loadedlevels.Length; i++)
		{
			if (loadedlevels.Length < Levels.Count)
			{
				Levels[i] = loadedlevels[i];
			}
		}
	}
 
	/// <summary>
	/// Sums stars up to and including the first locked level, then stops.
	/// </summary>
	public static int GetTotalStars()
	{
		int stars = 0;
		for (int i = 0; i < Levels.Count; i++)
		{
			stars += Levels[i].GetLevelStars();

			// use that to calculate all stars the player can get from all unlocked levels only
			if (Levels[i].GetLevelStatus())
				break;
		}
		return stars;
	}

	/// <summary>
	/// This function is used to link a store item to a menu button
	/// Parameter is the id of the store item
	/// </summary>
	public static void ExpressPurchase(string itemID)
	{
		showStore = true;
		ItemID = itemID;
	}

	//Achievements UI Button
	public void ShowAchievements()
	{
        GameServices.Login();
		Social.ShowAchievementsUI();
	}

    public void GetlevelsPage()
    {
        int j = 0;
        int i = 0 + page * LevelsPerPage;

		foreach (Transform child in LevelsPanel)
        {
			// Only active children are destroyed, so inactive children of the panel stay in place.
			if (child.gameObject.activeInHierarchy)
				Destroy(child.gameObject);
		}

        // Fills up to LevelsPerPage buttons starting at page * LevelsPerPage. It stops after the
        // last level, so the final page can be shorter.
        while (j < LevelsPerPage)
        {
            if (Levels[i].GetLevelStatus())
            {
				GameObject level = Instantiate(LockedLevel, LevelsPanel);
                level.SetActive(true);
            }
            else
            {
				GameObject level = Instantiate(UnLockedLevel, LevelsPanel);

				level.transform.GetChild(0).GetComponent<Text>().text = Levels[i].GetLevelNumber().ToString();
                level.GetComponent<LevelButtonBehaviour>().LevelToLoad = Levels[i].GetLevelNumber();
                // Child 0 of an unlocked button is the number label, and children 1 and up are its
                // star images.
                for (int k = 0; k < Levels[i].GetLevelStars(); k++)
                {
					level.transform.GetChild(k + 1).GetComponent<Image>().sprite = CollectedStar;
				}
				level.SetActive(true);
            }

            if (i < gameManager.TotalLevels - 1)
            {
                i++; j++;
            }
            else
                break;
        }
        PageNumbers.text = (page + 1).ToString() + "/" + (TotalPages + 1).ToString();
    }

    public void HideEnergyUI()
    {
        EnergyTimerUI.SetActive(false);
        StoreButton.SetActive(false);
        OffersButton.SetActive(false);
        EnergyCount.SetActive(false);
    }

    public void NextPage()
    {
        if (page < TotalPages)
        {
            page++;
            GetlevelsPage();
        }
    }

    public void PreviousPage()
    {
        // Equivalent to page > 0 while LevelsPerPage is positive.
        if (page * LevelsPerPage > 0)
        {
            page--;
            GetlevelsPage();
        }
    }
}
