/*
 * Marks a settings parameter as a single value, or as one split into two values.
 */
namespace DortaDor.Models
{
    public enum ParameterType
    {
        Simple,
        Complex
    }
}
