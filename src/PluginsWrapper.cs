/*
 * Static purchase and ad entry points that succeed at once: ads always report ready, and each call
 * returns a fixed success message or true.
 */
using UnityEngine;

public class PluginsWrapper : MonoBehaviour
{
    /// <summary>
    /// Item identifiers passed to Purchase and QuickPurchase; Purchase puts the enum name into its
    /// message.
    /// </summary>
    public enum ItemName
    {
        Skin,
        Energy10,Energy20,Energy50,
        Battery30,Battery40,Battery50,
        RechargeTime15, RechargeTime10, RechargeTime5
    }
  
       
        public static bool AdIsReady()
        {
            return true;
        }
        public static string ShowAds()
        {
            string message ="Energy Added!";

            return message;
        }

        public static string Purchase(ItemName name)
        {
            Debug.Log("Purchased");
            string message = "Successfully purchased " + name.ToString();
            return message;
        }

        public static bool QuickPurchase(ItemName name)
        {
            Debug.Log("Purchased");
            return true;
        }
    }
