// Stand-in for Xamarin.Android's Android.Graphics, Android.Net and Android.Runtime: only the
// members the app calls.
namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public override string ToString()
        {
            return "#" + argb.ToString("X8");
        }
    }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return text;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// Ids are the app's own constants here; there is nothing to update.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
