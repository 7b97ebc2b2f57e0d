using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using Xunit;

namespace QuateLor.Tests
{
    /// <summary>
    /// The Android head's parts that reach the app from outside, tried as on a phone: the OneSignal
    /// broadcast of a tapped notification (the app started through its splash screen), and the account provider
    /// the futures app queries.
    /// </summary>
    public class AndroidTests
    {

        [Fact]
        public void OneSignalBroadcastOpensItsLinkOrTheNotificationsPage()
        {
            using var phone = new Phone(activity: "QuateLor.Droid.SplashActivity");
            phone.LogInPastTheGuide();
            var link = phone.Server + "/news/7";
            Assert.Equal("OPEN " + link, phone.DoAndWaitForLine("broadcast com.fennevo.OneSignal target=1 linkNoti=" + link, "OPEN"));
            phone.Do("broadcast com.fennevo.OneSignal target=1");
            phone.WaitFor("page NotiPage");
        }

        [Fact]
        public void AccountProviderAnswersTheSavedSession()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            var row = phone.DoAndWaitForLine("query content://com.fennevo.ezmobilev2.AccountProvider/accounts/SynchronizeAccount", "ROW");
            var session = row.Substring("ROW valuedb=".Length);
            using var client = new HttpClient();
            var check = client.PostAsync(phone.Server + "/sg/api/gateway/v1/account/check_session",
                new FormUrlEncodedContent(new Dictionary<string, string> { ["SessionToken"] = session })).Result.Content.ReadAsStringAsync().Result;
            Assert.Equal("068C100001", JsonDocument.Parse(check).RootElement.GetProperty("Data").GetProperty("ClientCode").GetString());
        }
    }
}
