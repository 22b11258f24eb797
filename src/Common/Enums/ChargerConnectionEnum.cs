/*
 * Charger speed types; dashboard charts merge both rapid types into one Rapid column.
 */
namespace DortaDor.Common.Enums
{
    public enum ChargerConnectionEnum
    {
        Slow,
        Fast,
        Rapid50Kw,
        Rapid100Kw
    }
}
