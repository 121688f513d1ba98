// Stand-in for Xamarin.Android's Android.Views: only the members the app calls. Views keep their
// state; LayoutInflater builds them from the app's own layout files, each with the id that its
// android:id names in the app's Resource class.
namespace Android.Views
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using Android.Content;
    using Android.Content.Res;
    using Android.OS;
    using Android.Widget;

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    [Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 1,
        CenterVertical = 16
    }

    public class View
    {
        public const int NoId = -1;

        internal int BackgroundResource;

        public View(Context context)
        {
        }

        public int Id { get; set; } = NoId;

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; } = true;

        public event EventHandler Click;

        public void SetBackgroundResource(int resid)
        {
            BackgroundResource = resid;
        }

        public bool Post(Action action)
        {
            Looper.Main.Post(_ => action(), null);
            return true;
        }

        public virtual View FindViewById(int id)
        {
            return Id == id ? this : null;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        /// <summary>
        /// Here a disabled view ignores the click and returns false, and an enabled view returns
        /// true even with no handler; Android's performClick calls a set listener whatever the
        /// enabled state and returns whether a listener was called.
        /// </summary>
        public virtual bool PerformClick()
        {
            if (!Enabled)
                return false;
            Click?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public override View FindViewById(int id)
        {
            return base.FindViewById(id) ?? Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
        }

        public class LayoutParams
        {
            public const int FillParent = -1;
            public const int WrapContent = -2;
        }
    }

    public class LayoutInflater
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        readonly Context context;

        internal LayoutInflater(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// Builds the layout's views; with a root, they are added to it and the root is returned.
        /// </summary>
        public View Inflate(int resource, ViewGroup root)
        {
            var view = Build(XElement.Load(ResourceTable.File("layout/" + ResourceTable.Name("Layout", resource) + ".axml")));
            if (root == null)
                return view;
            root.Children.Add(view);
            return root;
        }

        /// <summary>
        /// Only the id, visibility and text attributes are applied here; Android applies every
        /// attribute the view supports, such as sizes, padding and colors.
        /// </summary>
        View Build(XElement element)
        {
            var type = typeof(View).Assembly.GetTypes().First(t => t.Name == element.Name.LocalName && typeof(View).IsAssignableFrom(t));
            var view = (View)Activator.CreateInstance(type, context);

            var id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = ResourceTable.Id("Id", id.Substring(id.IndexOf('/') + 1));

            var visibility = (string)element.Attribute(android + "visibility");
            if (visibility != null)
                view.Visibility = (ViewStates)Enum.Parse(typeof(ViewStates), visibility, true);

            var text = (string)element.Attribute(android + "text");
            if (text != null)
                ((TextView)view).Text = text;

            foreach (var child in element.Elements())
                ((ViewGroup)view).Children.Add(Build(child));

            return view;
        }
    }
}
