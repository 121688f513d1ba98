/*
 * Shows one presentation's details, found by the integer key in the launching Intent: title,
 * speakers, authors, room, session, topic, time and an HTML abstract. Each row whose value is
 * blank is hidden. On each resume, the screen is filled through PopulateTable, unless the
 * FavoritesManager module is enabled and no login data is held. In that case the detail rows are
 * hidden and a login popup is shown first. A successful login dismisses the popup and fills the
 * screen, while Cancel closes the whole screen.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Soltetor.Droid.Screens;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Core.DAL.Model;
using Android.Runtime;
using Core.BL;
using Core.BL.Managers;

namespace Soltetor.Droid.Screens
{
	/// <summary>
	/// Fixed to portrait orientation; eventProperties, modules, HasLoginData, Username, Password
	/// and Token come from BaseScreen.
	/// </summary>
	[Activity(Label = "Abstract", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class AbstractScreen : BaseScreen
	{
		/// <summary>
		/// Presentation loaded by the last PopulateTable call; null when the key matched nothing.
		/// </summary>
		Presentation presentation;
		/// <summary>
		/// Login popup, kept so a later resume can check whether it is still showing.
		/// </summary>
		PopupWindow popUp;
		/// <summary>
		/// Root of the inflated login layout; the login handlers read their fields and buttons from
		/// it, so ShowLogin must run before they fire.
		/// </summary>
		View layout;
		bool slidesSubscribed;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);                                             

			SetContentView(Resource.Layout.AbstractDetail);
		}

		void PopulateTable()
		{
			// A missing extra gives -1, so with no key passed nothing on the screen is filled or
			// changed.
			int key = Intent.GetIntExtra("PresentationKey", -1);
			
			if (key >= 0)
			{
				// The slides button is offered only when an event property named slidesenabled has
				// the value true, both compared case-insensitively; otherwise it is removed from
				// the layout.
				if (eventProperties.Any(e => e.PropertyName.ToLower().Equals("slidesenabled") && e.PropertyValue.ToLower().Equals("true")))
				{
					LinearLayout slidesButton = FindViewById<LinearLayout>(Resource.Id.slidesButton);
					// PopulateTable runs on every resume, so the Click handler is added on the
					// first run only.
					if (!slidesSubscribed)
					slidesButton.Click += delegate {
						// The key is formatted into the configured viewer URL and handed to
						// whichever app handles viewing that URI.
						Intent slidesIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(String.Format(Core.Constants.SlidesViewerUrl, key)));
					
						StartActivity(slidesIntent);
					};
					slidesSubscribed = true;
				}
				else
				{
					FindViewById<LinearLayout>(Resource.Id.slidesButton).Visibility = ViewStates.Gone;
				}

				presentation = PresentationManager.GetPresentationWithKey(key, true, true);

				if (presentation != null) 
				{		
					// Without a board number the title is HTML-decoded; with one, e.g. board P12
					// and title Foo, it reads "P12 - Foo" with the title used as stored.
					string posterTitle = string.IsNullOrWhiteSpace(presentation.PosterBoardNumber) ? Helpers.HtmlDecode(presentation.Title) : string.Format("{0} - {1}", presentation.PosterBoardNumber, presentation.Title);
	
					FindViewById<TextView>(Resource.Id.title).Text = posterTitle;

					// Titles beginning with "arranged with", in any case or spacing, get the
					// product-presentation header colors.
					if (presentation.Title.ToLower().Replace(" ", "").StartsWith("arrangedwith"))
					{
						FindViewById<TextView>(Resource.Id.title).SetBackgroundResource(Resource.Color.product_presentation_header);
						FindViewById<TextView>(Resource.Id.title).SetTextColor(Resources.GetColor(Resource.Color.product_presentation_header_text));
					}

					if (!string.IsNullOrWhiteSpace(presentation.PresenterNames))
					{
						// These rows are set visible here because OnResume may have made them
						// invisible while the login popup was up.
						FindViewById<LinearLayout>(Resource.Id.speakerRow).Visibility = ViewStates.Visible;
						FindViewById<LinearLayout>(Resource.Id.speakerLinearLayoutHolder).Visibility = ViewStates.Visible;
						FindViewById<TextView>(Resource.Id.speakerNames).Text = string.Format("Speaker(s): {0}", presentation.PresenterNames);

						if (!string.IsNullOrWhiteSpace(presentation.PresenterAffiliations))
						{
							FindViewById<TextView>(Resource.Id.speakerAffilations).Text = string.Format("Afiliation(s): {0}", presentation.PresenterAffiliations);
						}
						else
						{
							// A blank value both hides its row and clears its text, so nothing
							// from an earlier fill stays in the view.
							FindViewById<LinearLayout>(Resource.Id.speakerAffilationsRow).Visibility = ViewStates.Gone;
							FindViewById<TextView>(Resource.Id.speakerAffilations).SetText(string.Empty, TextView.BufferType.Normal);
						}
					}
					else
					{
						FindViewById<LinearLayout>(Resource.Id.speakerRow).Visibility = ViewStates.Gone;
						FindViewById<TextView>(Resource.Id.speakerNames).SetText(string.Empty, TextView.BufferType.Normal);
						FindViewById<TextView>(Resource.Id.speakerAffilations).SetText(string.Empty, TextView.BufferType.Normal);
					}

					if (!string.IsNullOrWhiteSpace(presentation.AuthorsConcatenated))
					{
						FindViewById<LinearLayout>(Resource.Id.authorRow).Visibility = ViewStates.Visible;
						FindViewById<TextView>(Resource.Id.authorNames).Text = string.Format("Author(s): {0}", presentation.AuthorsConcatenated);

						if (!string.IsNullOrWhiteSpace(presentation.AuthorsAffiliationConcatenated))
						{
							FindViewById<TextView>(Resource.Id.authorAffilations).Text = string.Format("Afiliation(s): {0}", presentation.AuthorsAffiliationConcatenated);
						}
						else
						{
							FindViewById<LinearLayout>(Resource.Id.authorAffilationsRow).Visibility = ViewStates.Gone;
							FindViewById<TextView>(Resource.Id.authorAffilations).SetText(string.Empty, TextView.BufferType.Normal);
						}
					}
					else
					{
						FindViewById<LinearLayout>(Resource.Id.authorRow).Visibility = ViewStates.Gone;
						FindViewById<TextView>(Resource.Id.authorNames).SetText(string.Empty, TextView.BufferType.Normal);
						FindViewById<TextView>(Resource.Id.authorAffilations).SetText(string.Empty, TextView.BufferType.Normal);
					}

					// Made visible whenever a presentation is found, undoing the Invisible state
					// set before login; the room, session and topic rows inside it are then hidden
					// one by one when blank.
					FindViewById<LinearLayout>(Resource.Id.location_session_topic_holder).Visibility = ViewStates.Visible;

					if (!string.IsNullOrWhiteSpace(presentation.Room))					 
					{
						FindViewById<TextView>(Resource.Id.location).Text = string.Format("Room: {0}", presentation.Room);
					}
					else
					{
						FindViewById<LinearLayout>(Resource.Id.location_holder).Visibility = ViewStates.Gone;
						FindViewById<TextView>(Resource.Id.location).SetText(string.Empty, TextView.BufferType.Normal);
					}

					if(string.IsNullOrWhiteSpace(presentation.Session))
					{
						FindViewById<LinearLayout>(Resource.Id.session_holder).Visibility = ViewStates.Gone;
						FindViewById<TextView>(Resource.Id.session).SetText(string.Empty, TextView.BufferType.Normal);
					}
					else
					{
						FindViewById<TextView>(Resource.Id.session).SetText(string.Format("Session: {0}", presentation.Session), TextView.BufferType.Normal);
					}

					if (string.IsNullOrWhiteSpace(presentation.Topic))					
					{
						FindViewById<LinearLayout>(Resource.Id.topic_holder).Visibility = ViewStates.Gone;
						FindViewById<TextView>(Resource.Id.topic).SetText(string.Empty, TextView.BufferType.Normal);
					}
					else
					{
						FindViewById<TextView>(Resource.Id.topic).SetText(string.Format("Topic: {0}", presentation.Topic), TextView.BufferType.Normal);
					}
					
					string sessionType = Intent.GetStringExtra("SessionType");

					// Time is hidden for integrated symposium and clinical grand round sessions,
					// matched after removing spaces and lowercasing, so "Integrated Symposium"
					// matches. It is also hidden when both Start and End fall on the date of
					// DateTime.MaxValue. A null session type is treated like any other type.
					if ((sessionType == null || (sessionType.Replace(" ", "").ToLower() != "integratedsymposium" && sessionType.Replace(" ", "").ToLower() != "clinicalgrandround")) &&
						(presentation.Start.Date != DateTime.MaxValue.Date || presentation.End.Date != DateTime.MaxValue.Date))
					{
						FindViewById<TextView>(Resource.Id.time).Text = Helpers.GetFormattedTime(presentation.Start, presentation.End);
					}
					else
					{
						FindViewById<TextView>(Resource.Id.time).SetText(string.Empty, TextView.BufferType.Normal);
						FindViewById<TextView>(Resource.Id.time).Visibility = ViewStates.Gone;
						FindViewById<LinearLayout>(Resource.Id.time_holder).Visibility = ViewStates.Gone;
					}

					WebView webView = FindViewById<WebView>(Resource.Id.abstractWebView);
					if (!string.IsNullOrWhiteSpace(presentation.Abstract))
					{
						webView.Visibility = ViewStates.Visible;
						FindViewById<ScrollView>(Resource.Id.abstractWebViewHolder).Visibility = ViewStates.Visible;
						// The abstract is loaded as an HTML string with no base URL, so its markup
						// is rendered rather than shown as text.
						webView.LoadDataWithBaseURL(null, presentation.Abstract, "text/html", "UTF-8", null);
					}
					else
					{
						FindViewById<ScrollView>(Resource.Id.abstractWebViewHolder).Visibility = ViewStates.Gone;
						webView.Visibility = ViewStates.Gone;
					}
                    // Returning here skips the not-found message below.
                    return;	
				}
				
				// Reached only when the lookup returned null; the key goes into the title, e.g.
				// "Presentation not found: 42".
				FindViewById<TextView>(Resource.Id.title).Text = "Presentation not found: " + key;
			}

		}
		
		protected override void OnResume()
		{
			base.OnResume();

			// Login is needed only when the FavoritesManager flag is set in modules and no login
			// data is held. Invisible keeps the rows' space in the layout while their content is
			// hidden behind the popup.
			if ((modules & SettingsModules.FavoritesManager) == SettingsModules.FavoritesManager && !HasLoginData)
			{
				FindViewById<LinearLayout>(Resource.Id.speakerRow).Visibility = ViewStates.Invisible;
				FindViewById<LinearLayout>(Resource.Id.authorRow).Visibility = ViewStates.Invisible;
				FindViewById<LinearLayout>(Resource.Id.location_session_topic_holder).Visibility = ViewStates.Invisible;
	
				FindViewById<ScrollView>(Resource.Id.abstractWebViewHolder).Visibility = ViewStates.Invisible;
				
				ShowLogin();	
			}
			else
			{
				PopulateTable();
			}

		}

		void ShowLogin()
		{
			// A popup still showing from an earlier resume stays, with what was typed in it.
			if (popUp != null && popUp.IsShowing)
				return;

			popUp = new PopupWindow(this);
			
			LayoutInflater layoutInflater = (LayoutInflater)GetSystemService(LayoutInflaterService);
			layout = layoutInflater.Inflate(Resource.Layout.login, (ViewGroup)FindViewById(Resource.Id.popup_element));
			// The final true makes the popup focusable so its text fields can take keyboard input;
			// this instance replaces the one created just above.
			popUp = new PopupWindow(layout, ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent, true);
			View parent = FindViewById(Resource.Id.content);
			// Posting to the content view runs ShowAtLocation later on the UI thread, after the
			// view is attached, since a popup needs its parent's window to be shown.
			parent.Post(() => 
			{             
			           		popUp.ShowAtLocation(FindViewById(Resource.Id.content), GravityFlags.CenterHorizontal| GravityFlags.CenterVertical, 0, 0);
			});

    		Button cancel = layout.FindViewById<Button>(Resource.Id.cancelButton);
    		
    		// Cancel closes both the popup and this activity, so the details are never shown
    		// without a login.
    		cancel.Click += delegate
    		{
    			popUp.Dismiss();
    			Finish();
    		};
			
			Button okay = layout.FindViewById<Button>(Resource.Id.okButton);
			// OK starts disabled; handleLoginChanged enables it once both fields hold non-blank
			// text.
			okay.Enabled = false;
			okay.Click += handleLogin;

			layout.FindViewById<EditText>(Resource.Id.userNameField).TextChanged += handleLoginChanged;
			layout.FindViewById<EditText>(Resource.Id.passwordField).TextChanged += handleLoginChanged;
		}
		
		public async void handleLogin(object sender, EventArgs e)
		{
            // Copies the typed values into BaseScreen's Username and Password before checking
            // them.
            Username = layout.FindViewById<EditText>(Resource.Id.userNameField).Text;
            Password = layout.FindViewById<EditText>(Resource.Id.passwordField).Text;
			
			if (!string.IsNullOrWhiteSpace(Username) && !string.IsNullOrWhiteSpace(Password))
			{
				ProgressDialog progressDialog = ProgressDialog.Show(this, "Loging in", "Please Wait...", true);
				progressDialog.Show();
				
				// Login runs off the UI thread, so the progress dialog shows while it waits and is
				// dismissed when it ends; a null token means the login failed.
				Token = await Task.Run(() => LoginManager.Login(Username, Password));
				
				progressDialog.Dismiss();
				
				if (Token != null)
				{
					var checkBox = layout.FindViewById<CheckBox>(Resource.Id.rememberMe);
					
					// SetLoginShared is called only when Remember me is checked, and only after a
					// successful login.
					if(checkBox.Checked)
					{
						SetLoginShared();
					}
					
					popUp.Dismiss();
					// Filling the screen now shows again the rows that OnResume made invisible.
					PopulateTable();
				}
				else
				{
					// On failure the popup stays open with the error shown, so the user can try
					// again.
					TextView messageText = layout.FindViewById<TextView>(Resource.Id.errorMessageArea);
					messageText.Text = "Invalid username or password.";
					messageText.Visibility = ViewStates.Visible;
				}
			}
			else
			{
					TextView messageText = layout.FindViewById<TextView>(Resource.Id.errorMessageArea);
					messageText.Text = "Please enter a username and password.";
					messageText.Visibility = ViewStates.Visible;
			}
		}
		
		public void handleLoginChanged(object sender, EventArgs e)
		{
			// Runs on every text change in either field and copies both texts into Username and
			// Password.
			Username = layout.FindViewById<EditText>(Resource.Id.userNameField).Text;
            Password = layout.FindViewById<EditText>(Resource.Id.passwordField).Text;

			if(!string.IsNullOrWhiteSpace(Username) && !string.IsNullOrWhiteSpace(Password))
			{
				layout.FindViewById<Button>(Resource.Id.okButton).Enabled = true;
			}

		}
	}
}
