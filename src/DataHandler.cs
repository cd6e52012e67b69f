/*
 * Saves player settings and progress between sessions. SaveData copies static fields of
 * gameManager, Store, LevelManager, SkinManager and LanguageManager into a serializable PlayerData
 * snapshot. It then writes that snapshot with BinaryFormatter to Data.dat under
 * Application.persistentDataPath. LoadData reads the file back into those fields and chooses the
 * scene SceneLoader opens: "Main" when the file exists, "Story_Begining" when it does not. Both
 * methods copy the same set of values, so any new saved value has to be added to PlayerData,
 * LoadData and SaveData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;


public class DataHandler
{
    /// <summary>
    /// Holds every saved value; the field initializers are the values that remain whenever nothing
    /// stored replaces them, such as one unlocked skin at position 0 and a RechargeTime of 1200.
    /// </summary>
    [DataContract]
    [Serializable]
    class PlayerData
    {
        [DataMember]
        public bool GameSound = true;
        [DataMember]
        public bool GameMusic = true;
        [DataMember]
        public bool EnableMobileControls = true;
        [DataMember]
        public bool FullGame;
        [DataMember]
        public int Energy = 30;
        [DataMember]
        public int MaxEnergy = 20;
        [DataMember]
        public bool ZoomBar;
        [DataMember]
        public int CurrentSkinIndex;
        [DataMember]
        public List<int> UnlockedSkinsPosition = new List<int> { 0 };
        [DataMember]
        public List<string> UsedCodes = new List<string>();
        [DataMember]
        public int RechargeTime = 1200;
        [DataMember]
        public gameManager.RateWindowStatus ShowRateWindow;
        [DataMember]
        public int ShowRatingWindowAtLevel = 8;
        [DataMember]
        public LanguageManager.SupportedLanguages SelectedLanguage;
        /// <summary>
        /// At save time this references the same list as LevelManager.Levels, so the stored levels
        /// are whatever that list holds when SaveData runs.
        /// </summary>
        [DataMember]
        public List<Level> levels = new List<Level>();
        [DataMember]
        public int ConsecutiveDays;
        [DataMember]
        public DateTime LastGeneratedEnergy;
        [DataMember]
        public DateTime LastTimeGamePlayed;
    }


    public void LoadData()
    {
        string dataPath = Path.Combine(Application.persistentDataPath, "Data.dat");

        

        // The presence of the file alone marks a returning player and decides the scene, even if
        // reading it fails later.
        if (File.Exists(dataPath))
        {
            // Starting from a fresh instance means a failed read leaves the initializer values in
            // place, and the assignments below copy those instead of dereferencing null.
            PlayerData data = new PlayerData();

            try
            {
                // Set before reading, so the scene stays "Main" even when deserialization throws.
                SceneLoader.SetSceneName("Main");

                BinaryFormatter bf = new BinaryFormatter();
                using (FileStream file = File.Open(dataPath, FileMode.Open))
                {
                    data = (PlayerData)bf.Deserialize(file);
                }
            }

            catch
            {
            }

            gameManager.GameSound = data.GameSound;
            gameManager.GameMusic = data.GameMusic;
            gameManager.EnableMobileControls = data.EnableMobileControls;

            gameManager.Energy = data.Energy;
            // Lists are assigned by reference, so Store, LevelManager and SkinManager then share
            // the loaded list objects directly.
            Store.UsedCodes = data.UsedCodes;

            gameManager.MaxEnergy = data.MaxEnergy;
            gameManager.RechargeTime = data.RechargeTime;
            gameManager.ShowRateWindow = data.ShowRateWindow;
            gameManager.ShowRatingWindowAtLevel = data.ShowRatingWindowAtLevel;
            gameManager.LastGeneratedEnergy = data.LastGeneratedEnergy;

            LevelManager.Levels = data.levels;

            SkinManager.UnlockedSkinsPosition = data.UnlockedSkinsPosition;
            gameManager.CurrentSkinIndex = data.CurrentSkinIndex;

            gameManager.ZoomBar = data.ZoomBar;

            gameManager.LastTimeGamePlayed = data.LastTimeGamePlayed;
            gameManager.ConsecutiveDays = data.ConsecutiveDays;

            LanguageManager.CurrentLanguage = data.SelectedLanguage;
            gameManager.FullGame = data.FullGame;
        }
        else
        {
            SceneLoader.SetSceneName("Story_Begining");
        }
    }

    public void SaveData()
    {
        PlayerData data = new PlayerData();

        data.GameSound = gameManager.GameSound;
        data.GameMusic = gameManager.GameMusic;
        data.EnableMobileControls = gameManager.EnableMobileControls;
        data.Energy = gameManager.Energy;
        data.MaxEnergy = gameManager.MaxEnergy;

        data.RechargeTime = gameManager.RechargeTime;
        data.ShowRateWindow = gameManager.ShowRateWindow;
        data.UsedCodes = Store.UsedCodes;
        data.LastGeneratedEnergy = gameManager.LastGeneratedEnergy;
        data.levels = LevelManager.Levels;
        data.ShowRatingWindowAtLevel = gameManager.ShowRatingWindowAtLevel;

        data.UnlockedSkinsPosition = SkinManager.UnlockedSkinsPosition;
        data.CurrentSkinIndex = gameManager.CurrentSkinIndex;

        data.ZoomBar = gameManager.ZoomBar;

        data.LastTimeGamePlayed = gameManager.LastTimeGamePlayed;
        data.ConsecutiveDays = gameManager.ConsecutiveDays;
        data.SelectedLanguage = LanguageManager.CurrentLanguage;
        data.FullGame = gameManager.FullGame;

        BinaryFormatter bf = new BinaryFormatter();
        // File.Create truncates any existing Data.dat, so each save replaces the whole previous
        // snapshot.
        FileStream file = File.Create(Path.Combine(Application.persistentDataPath, "Data.dat"));

        bf.Serialize(file, data);
        file.Close();
    }

    private void OnApplicationQuit()
    {
        SaveData();
    }
}
