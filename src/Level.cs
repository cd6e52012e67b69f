/*
 * Serializable record of one level's number, score, star count and locked flag. A new Level starts
 * locked, with zero score and zero stars.
 */
using UnityEngine;

[System.Serializable]
public class Level
{

    [SerializeField] int LevelNumber;
    [SerializeField] int Score;
    [SerializeField, Range(0, 3)] int Stars;
    [SerializeField] bool Locked = true;

    public Level(int LevelNum)
    {
        LevelNumber = LevelNum;
        Score = 0;
        Stars = 0;
        Locked = true;
    }

    public void SetLevel(int Level)
    {
        LevelNumber = Level;
    }
    public void SetLevelScore(int score)
    {
        Score = score;
    }
    public void SetLevelStars(int stars)
    {
        Stars = stars;
        // Only the upper bound is clamped, so SetLevelStars(5) stores 3. The Range attribute
        // limits only the inspector slider.
        if (stars > 3) Stars = 3;
    }

    public void Unlock()
    {
        Locked = false;
    }

    public int GetLevelNumber()
    {
        return LevelNumber;
    }
    public int GetLevelStars()
    {
        if (Stars > 3) return 3;
        return Stars;
    }
    public int GetLevelScore()
    {
        return Score;
    }
    public bool GetLevelStatus()
    {
        // True means the level is still locked. Only Unlock clears the flag, and nothing here sets
        // it again.
        return Locked;
    }

}
