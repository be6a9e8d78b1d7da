namespace Shared.Util;

public static class TradeLotUtil
{
    public static string GenerateTradeLotCode(DateTime productionDate, bool isExternal)
    {
        // Day of year is 1-366
        int doy = productionDate.DayOfYear;
        
        // 2-digit year (00-99)
        int year = productionDate.Year % 100;
        
        // Compute hash value and map to range 0 to 22
        int hashValue = (doy * year + (isExternal ? 1 : 0)) % 23;

        // Map hash value to a letter from 'A' to 'W'
        char letter = (char)('A' + hashValue);
        
        return $"L{doy:000}{year}{letter}";
    }
}
