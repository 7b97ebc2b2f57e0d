/*
 * Builds "M-" + clientCode + "-" + the IdRequestHelper.GetIdRequest() value.
 */
namespace QuateLor.Portable.Helpers
{
    public class TransactionKeyHelper
    {
        public static string GetStringTransactionKey(string clientCode)
        {
            var stampId = IdRequestHelper.GetIdRequest().ToString();

            return "M-" + clientCode + "-" + stampId;
        }

    }
}
