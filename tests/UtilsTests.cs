/*
 * Checks three utility singletons: each Instance is the same object as its holder's Instance.
 * DeviceUtils reports the label and version code set on Host, FeedbackParser turns a JSON object
 * reply into a response, and ConnectionManager hands out one HttpClient on every call.
 */
using Android.App;
using Net.Hockeyapp.Android.Utils;
using StandIn;
using Xunit;

public class UtilsTests {
	[Fact]
	public void DeviceUtils_answers_the_installed_apps_label_and_version_code ()
	{
		Host.AppLabel = "Field Notes";
		Host.AppVersionCode = 12;
		var activity = new Activity ();
		Assert.Same (DeviceUtils.DeviceUtilsHolder.Instance, DeviceUtils.Instance);
		Assert.Equal ("Field Notes", DeviceUtils.Instance.GetAppName (activity));
		Assert.Equal (12, DeviceUtils.Instance.GetCurrentVersionCode (activity));
	}

	[Fact]
	public void FeedbackParser_parses_a_JSON_reply_and_gives_null_for_other_text ()
	{
		Assert.Same (FeedbackParser.FeedbackParserHolder.Instance, FeedbackParser.Instance);
		// Only a JSON object is parsed; its status, token and count appear in ToString.
		var response = FeedbackParser.Instance.ParseFeedbackResponse ("{\"status\":\"success\",\"token\":\"abc\",\"count\":2}");
		Assert.Equal ("FeedbackResponse {status=success, token=abc, count=2}", response.ToString ());
		// Empty text, non-JSON text and a JSON array each give null rather than throwing.
		Assert.Null (FeedbackParser.Instance.ParseFeedbackResponse (""));
		Assert.Null (FeedbackParser.Instance.ParseFeedbackResponse ("not json"));
		Assert.Null (FeedbackParser.Instance.ParseFeedbackResponse ("[1, 2]"));
	}

	[Fact]
	public void ConnectionManager_shares_one_HttpClient ()
	{
		Assert.Same (ConnectionManager.ConnectionManagerHolder.Instance, ConnectionManager.Instance);
		var client = ConnectionManager.Instance.HttpClient;
		Assert.NotNull (client);
		// Repeated reads give the same client.
		Assert.Same (client, ConnectionManager.Instance.HttpClient);
	}
}
