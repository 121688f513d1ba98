// Stand-in for Xamarin.Android's Android.Widget and Android.Webkit: only the members the app
// calls. Views keep their state; the host prints it.
namespace Android.Widget
{
    using System;
    using System.Collections.Generic;

    using Android.Content;
    using Android.Graphics;
    using Android.Views;

    public class TextView : View
    {
        string text = string.Empty;

        internal Color? TextColor;

        public TextView(Context context) : base(context)
        {
        }

        public event EventHandler TextChanged;

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                TextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void SetText(string text, BufferType type)
        {
            Text = text;
        }

        public void SetTextColor(Color color)
        {
            TextColor = color;
        }

        public enum BufferType
        {
            Normal
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class CheckBox : Button
    {
        public CheckBox(Context context) : base(context)
        {
        }

        public bool Checked { get; set; }

        /// <summary>
        /// The box toggles only when enabled here, whereas Android's CompoundButton.performClick
        /// toggles before calling the base click, whatever the enabled state.
        /// </summary>
        public override bool PerformClick()
        {
            if (Enabled)
                Checked = !Checked;
            return base.PerformClick();
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class ScrollView : ViewGroup
    {
        public ScrollView(Context context) : base(context)
        {
        }
    }

    public class PopupWindow
    {
        /// <summary>
        /// The windows on the screen, in the order shown.
        /// </summary>
        internal static readonly List<PopupWindow> Showing = new List<PopupWindow>();

        public PopupWindow(Context context)
        {
        }

        public PopupWindow(View contentView, int width, int height, bool focusable)
        {
            ContentView = contentView;
        }

        public View ContentView { get; }

        public bool IsShowing
        {
            get { return Showing.Contains(this); }
        }

        /// <summary>
        /// A window that is already showing is added a second time here; Android's showAtLocation
        /// does nothing for a window that is already showing.
        /// </summary>
        public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y)
        {
            Showing.Add(this);
        }

        public void Dismiss()
        {
            Showing.Remove(this);
        }
    }
}

namespace Android.Webkit
{
    using Android.Content;
    using Android.Views;

    public class WebView : View
    {
        internal string Data;

        public WebView(Context context) : base(context)
        {
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Data = data;
        }
    }
}
