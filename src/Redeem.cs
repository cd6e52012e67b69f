/*
 * Packs numbers into six-character coupons and reads them back, using a 32-symbol alphabet where
 * each character holds 5 bits. A redeem code is two such coupons, 12 characters once dashes are
 * removed. Its first half decodes to a number padded to 6 digits and its second half to one padded
 * to at least 8. The first two digits of the joined string are an energy amount and the following
 * digits a yyMMddHHmmss UTC expiry. IsCodeValid checks the length, an energy cap of 30 and the
 * expiry.
 */
using System.Text;
using System;

public class Redeem : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// A character's index in this string is its 5-bit digit value.
    /// </summary>
    private const string ALPHABET = "AG8FOLE2WVTCPY5ZH3NIUDBXSMQK7946";

    public static string couponCode(uint number)
    {
        StringBuilder coupon = new StringBuilder();

        try
        {
            // Writes six 5-bit digits, lowest first, so only the low 30 bits survive; for example,
            // 33 becomes G, G, then A four times, giving "GGAAAA".
            for (int i = 0; i < 6; ++i)
            {
                coupon.Append(ALPHABET[(int)(number & 31)]);
                number >>= 5;
            }
        }
        catch
        {
            coupon.Append(String.Empty);
        }

        return coupon.ToString();
    }

    private static uint codeFromCoupon(String coupon)
    {
        uint code = 0;

        try
        {
            String str = coupon.Replace("-", String.Empty);
            // Input that is not exactly six characters after dash removal decodes to 0.
            if (str.Length != 6)
                return 0;

            for (int i = 0; i < 6; ++i)
                code |= (uint)ALPHABET.IndexOf(coupon[i]) << (5 * i);

        }
        catch
        {
            code = 0;
        }

        return code;
    }

    public static int GetEnergyFromCode(String code)
    {
        try
        {
            string result = DecodeRedeemCode(code);
            // Takes the leading two decimal digits of the decoded string as the energy.
            return int.Parse(result.ToString().Substring(0, 2));
        }
        catch
        {
            return 0;
        }
    }

    public static bool IsCodeValid(String code)
    {
        String str = code.Replace("-", String.Empty);
        if (str.Length != 12)
            return false;

        // A code that fails to decode gives 0 energy, which still passes this cap.
        int value = GetEnergyFromCode(code);
        if (value > 30)
            return false;

        // A date that fails to parse comes back as the default DateTime, which is earlier than
        // now, so the code is rejected.
        DateTime expiry = GetCodeExpiration(code);
        if (DateTime.Compare(DateTime.UtcNow, expiry) > 0)
            return false;

        return true;
    }

    public static string DecodeRedeemCode(string code)
    {
        String str = code.Replace("-", String.Empty);

        // Padding fixes the split points: two energy digits, then twelve timestamp digits.
        String part1 = codeFromCoupon(str.Substring(0, 6)).ToString("000000");
        String part2 = codeFromCoupon(str.Substring(6, 6)).ToString("00000000");

        return(part1 + part2);
    }

    public static DateTime GetCodeExpiration(string code)
    {
        try
        {
            string result = DecodeRedeemCode(code);
            result = result.Remove(0, 2);

            DateTime date = DateTime.UtcNow;
            // A null provider makes parsing use the current culture.
            date = DateTime.ParseExact(result, "yyMMddHHmmss", null);

            return date;
        }
        catch
        {
            return new DateTime();
        }
    }
}
