/*
 * Binds the SDK's Java listener interface for update information, which UpdateActivity implements.
 */
using Android.Runtime;

namespace Net.Hockeyapp.Android {
	[global::Android.Runtime.Register ("net/hockeyapp/android/UpdateInfoListener")]
	public interface IUpdateInfoListener : IJavaObject {
	}
}
