/*
 * Binds the SDK's Java interface of the update screen, which UpdateActivity implements.
 */
using Android.Runtime;

namespace Net.Hockeyapp.Android {
	[global::Android.Runtime.Register ("net/hockeyapp/android/UpdateActivityInterface")]
	public interface IUpdateActivityInterface : IJavaObject {
	}
}
