namespace Prirerix.Common.Security;

/// <summary>
/// Check digit of reference numbers (modulo 10, recursive).
/// </summary>
public static class ParityDigit
{
    private static readonly int[] Table = { 0, 9, 4, 6, 8, 2, 7, 1, 3, 5 };

    public static string Generate(string digits)
    {
        var carry = 0;
        foreach (var c in digits)
        {
            carry = Table[(carry + c - '0') % 10];
        }
        return ((10 - carry) % 10).ToString();
    }
}
