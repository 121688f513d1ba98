using Android.App;
using Core.BL.Managers;

namespace Soltetor.Droid
{
	/// <summary>
	/// The app's start: on a device with no stored event, it loads the event from the servers.
	/// </summary>
	public class SoltetorApplication : Application
	{
		public override void OnCreate()
		{
			base.OnCreate();

			if (!UpdateManager.HasDataAlready)
			{
				UpdateManager.UpdateConference();
				UpdateManager.UpdateExhibitors();
			}
		}
	}
}
