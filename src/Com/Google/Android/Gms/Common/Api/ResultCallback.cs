using System.Runtime.CompilerServices;

namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>
	/// <para>Callbacks for delivering the result of an orchestrated operation.</para>
	/// </summary>
	/// <java-name>
	/// com/google/android/gms/common/api/ResultCallback
	/// </java-name>
	public partial interface ResultCallback<R> where R : Result
	{
		/// <summary>
		/// R is limited to Result, so getStatus is always available on arg0.
		/// </summary>
		void onResult(R arg0);
	}
}
