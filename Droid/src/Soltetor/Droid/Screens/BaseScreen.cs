using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Core.BL;
using Core.BL.Managers;
using Core.DAL.Model;

namespace Soltetor.Droid.Screens
{
	/// <summary>
	/// Base of the app's screens: the stored event properties, the modules they name, and the
	/// login, which is held for the app's run and kept in shared preferences when remembered.
	/// </summary>
	public class BaseScreen : Activity
	{
		const string LoginPreferences = "login";

		protected List<EventProperties> eventProperties;
		protected SettingsModules modules;

		public static string Username { get; set; }
		public static string Password { get; set; }
		public static long? Token { get; set; }

		public static bool HasLoginData
		{
			get { return Token != null; }
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			eventProperties = EventManager.GetEventProperties();
			var modulesProperty = eventProperties.FirstOrDefault(e => e.PropertyName.ToLower().Equals("modules"));
			modules = modulesProperty == null ? 0 : (SettingsModules)Enum.Parse(typeof(SettingsModules), modulesProperty.PropertyValue, true);

			var shared = GetSharedPreferences(LoginPreferences, FileCreationMode.Private);
			if (!HasLoginData && shared.GetString("Username", null) != null)
			{
				Username = shared.GetString("Username", null);
				Password = shared.GetString("Password", null);
				Token = shared.GetLong("Token", 0);
			}
		}

		protected void SetLoginShared()
		{
			GetSharedPreferences(LoginPreferences, FileCreationMode.Private).Edit()
				.PutString("Username", Username)
				.PutString("Password", Password)
				.PutLong("Token", Token.Value)
				.Commit();
		}
	}
}
