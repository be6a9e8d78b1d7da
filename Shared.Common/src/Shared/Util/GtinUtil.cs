namespace Shared.Util;

public static class GtinUtil
{
    /// <summary>
    /// GS1 mod-10 check digit of the payload (GTIN, SSCC): weights 3 and 1 alternate from the rightmost digit.
    /// </summary>
    public static string CalculateCheckDigit(string payload)
    {
        // Example "12345": from the right 5*3+4+3*3+2+1*3 = 33, so the digit is (10-3)%10 = 7.
        int sum = 0;
        for (int i = 0; i < payload.Length; i++)
        {
            int digit = payload[payload.Length - 1 - i] - '0';
            sum += i % 2 == 0 ? digit * 3 : digit;
        }
        // The outer % 10 turns a sum that is a multiple of 10 into "0" rather than "10". An empty
        // payload gives "0".
        return ((10 - sum % 10) % 10).ToString();
    }
}
