/*
 * Handles the store's purchases and redeem codes. They change gameManager's energy, battery size
 * or recharge time, or SkinManager's unlocked skins, and each outcome is reported as a localized
 * popup. ExpressPurchase waits a frame, turns the item name into a PluginsWrapper.ItemName and
 * asks PluginsWrapper to buy it; on success, GiveItem applies the item. RedeemCode checks a code
 * through Redeem and adds its energy. Both paths end in ShowMessage, so popupManager must be set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Store : MonoBehaviour
{
    /// <summary>
    /// The list is static, so a used code stays used for the rest of the run, across scene loads.
    /// </summary>
    public static List<string> UsedCodes = new List<string>();

    public PopupManager popupManager;

    /// <summary>
    /// Started by LevelManager right after it opens the store. itemID is a PluginsWrapper.ItemName.
    /// </summary>
    public IEnumerator ExpressPurchase(string itemID)
    {
        // Waits one frame before buying.
        yield return null;

        string message = "ErrorPurchaseFailed";
        // IsDefined with a string matches enum names exactly, so "energy10" or "3" gives the
        // failure message.
        if (Enum.IsDefined(typeof(PluginsWrapper.ItemName), itemID))
        {
            PluginsWrapper.ItemName item = (PluginsWrapper.ItemName)Enum.Parse(typeof(PluginsWrapper.ItemName), itemID);
            // Only a successful purchase gives the item. Otherwise the failure message is kept.
            if (PluginsWrapper.QuickPurchase(item))
                message = GiveItem(item);
        }
        ShowMessage(message);
    }

    /// <summary>
    /// Handler of the redeem field. A code counts once.
    /// </summary>
    public void RedeemCode(string code)
    {
        if (Redeem.IsCodeValid(code) && !UsedCodes.Contains(code))
        {
            // No cap is applied here, so energy can end up above MaxEnergy.
            gameManager.Energy += Redeem.GetEnergyFromCode(code);
            UsedCodes.Add(code);
            ShowMessage("EnergyAdded");
        }
        else
        {
            ShowMessage("InvalidCode");
        }
    }

    // Returns the key of the message to show.
    private string GiveItem(PluginsWrapper.ItemName item)
    {
        // Energy items add to the current energy, while battery items set MaxEnergy outright. For
        // example, buying Battery30 after Battery50 leaves MaxEnergy at 30.
        switch (item)
        {
            case PluginsWrapper.ItemName.Energy10:
                gameManager.Energy += 10;
                return "EnergyAdded";
            case PluginsWrapper.ItemName.Energy20:
                gameManager.Energy += 20;
                return "EnergyAdded";
            case PluginsWrapper.ItemName.Energy50:
                gameManager.Energy += 50;
                return "EnergyAdded";
            case PluginsWrapper.ItemName.Battery30:
                gameManager.MaxEnergy = 30;
                return "BatteryExtended";
            case PluginsWrapper.ItemName.Battery40:
                gameManager.MaxEnergy = 40;
                return "BatteryExtended";
            case PluginsWrapper.ItemName.Battery50:
                gameManager.MaxEnergy = 50;
                return "BatteryExtended";
            // RechargeTime is in seconds.
            case PluginsWrapper.ItemName.RechargeTime15:
                // 15 × 60 = 900 seconds.
                gameManager.RechargeTime = 15 * 60;
                return "RechargeTimeReduced";
            case PluginsWrapper.ItemName.RechargeTime10:
                gameManager.RechargeTime = 10 * 60;
                return "RechargeTimeReduced";
            case PluginsWrapper.ItemName.RechargeTime5:
                gameManager.RechargeTime = 5 * 60;
                return "RechargeTimeReduced";
            case PluginsWrapper.ItemName.Skin:
                // Unlocks the currently selected skin's index.
                SkinManager.UnlockedSkinsPosition.Add(gameManager.CurrentSkinIndex);
                return "SkinUnlocked";
        }
        // Reached by any item value not listed above.
        return "ErrorPurchaseFailed";
    }

    private void ShowMessage(string key)
    {
        // The key is turned into localized text before it is shown.
        popupManager.ShowPopUp(LanguageManager.GetStringValueWithArabicFix(key));
    }
}
