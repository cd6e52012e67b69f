using System;

/// <summary>
/// Energy recharges by one unit every gameManager.RechargeTime seconds, counted from
/// gameManager.LastGeneratedEnergy, up to gameManager.MaxEnergy.
/// </summary>
public static class EnergyBehaviour
{
    /// <summary>
    /// Brings energy up to date, then returns the time left to the next unit as "mm:ss".
    /// </summary>
    public static string GetNextRechargeTime()
    {
        TimeSpan recharge = TimeSpan.FromSeconds(gameManager.RechargeTime);

        while (gameManager.Energy < gameManager.MaxEnergy && DateTime.Now - gameManager.LastGeneratedEnergy >= recharge)
        {
            gameManager.Energy++;
            gameManager.LastGeneratedEnergy += recharge;
        }

        if (isEnergyFull())
        {
            // A full battery doesn't charge, so the count starts again when energy is spent.
            gameManager.LastGeneratedEnergy = DateTime.Now;
            return "00:00";
        }

        TimeSpan left = gameManager.LastGeneratedEnergy + recharge - DateTime.Now;
        return ((int)left.TotalMinutes).ToString("00") + ":" + left.Seconds.ToString("00");
    }

    public static bool isEnergyFull()
    {
        return gameManager.Energy >= gameManager.MaxEnergy;
    }

    public static TimeSpan EstimateFullBatteryTimeSpan()
    {
        if (isEnergyFull())
            return TimeSpan.Zero;

        DateTime full = gameManager.LastGeneratedEnergy.AddSeconds((double)(gameManager.MaxEnergy - gameManager.Energy) * gameManager.RechargeTime);
        return full - DateTime.Now;
    }
}
