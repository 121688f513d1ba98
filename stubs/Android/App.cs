// Stand-in for Xamarin.Android's Android.App: only the members the app calls, plus the internal
// ones the host program (Host/) uses to play the device. No Android runtime exists here.
namespace Android.App
{
    using System;
    using System.Collections.Generic;

    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using Android.Views;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        public virtual void OnCreate()
        {
        }
    }

    public class Activity : Context
    {
        internal readonly List<Intent> Started = new List<Intent>();
        internal bool Finished;
        internal View Content;

        public Intent Intent { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        internal void PerformCreate()
        {
            OnCreate(null);
        }

        internal void PerformResume()
        {
            OnResume();
        }

        public void SetContentView(int layoutResID)
        {
            Content = new LayoutInflater(this).Inflate(layoutResID, null);
        }

        public View FindViewById(int id)
        {
            return Content == null ? null : Content.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        /// <summary>
        /// No other app exists here, so the intent is only recorded; the host prints it.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            Started.Add(intent);
        }

        public void Finish()
        {
            Finished = true;
        }
    }

    /// <summary>
    /// The dialogs on the screen, in the order shown; the host draws them, also while the main
    /// thread waits for a handler's work.
    /// </summary>
    public class ProgressDialog
    {
        internal static readonly List<ProgressDialog> Showing = new List<ProgressDialog>();

        readonly string text;

        ProgressDialog(string text)
        {
            this.text = text;
        }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var dialog = new ProgressDialog(title + ": " + message);
            dialog.Show();
            return dialog;
        }

        public void Show()
        {
            if (!Showing.Contains(this))
                Showing.Add(this);
        }

        public void Dismiss()
        {
            Showing.Remove(this);
        }

        public override string ToString()
        {
            return text;
        }
    }
}
