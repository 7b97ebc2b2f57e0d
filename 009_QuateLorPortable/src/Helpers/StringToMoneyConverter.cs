using QuateLor.Portable.Converters;

namespace QuateLor.Portable.Helpers
{
    /// <summary>
    /// The money converter under the name the odd-lot page declares; see StringToMoneyConvert.
    /// </summary>
    public class StringToMoneyConverter : StringToMoneyConvert
    {
    }
}
