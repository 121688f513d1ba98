// Stand-in for Xamarin.Android's Android.Content, Android.Content.PM, Android.Content.Res and
// Android.OS: only the members the app calls. Shared preferences persist as Android keeps them, in
// shared_prefs/<name>.xml in the app's data folder (the personal folder, beside the database);
// resources come from the app's Resource class and its Resources folder beside the build.
namespace Android.Content
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    using Android.Content.Res;
    using Android.Views;

    public class Context
    {
        public const string LayoutInflaterService = "layout_inflater";

        public Resources Resources { get; } = new Resources();

        public object GetSystemService(string name)
        {
            // Any service name other than the layout inflater gives null in this stub, where
            // Android returns its system services for the names it defines.
            return name == LayoutInflaterService ? new LayoutInflater(this) : null;
        }

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            // Each call builds a new object that reads the file again, so only committed values
            // carry across calls; Android hands out one shared instance per name.
            return new SharedPreferences(name);
        }
    }

    public enum FileCreationMode
    {
        Private = 0
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);

        long GetLong(string key, long defValue);

        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);

        ISharedPreferencesEditor PutLong(string key, long value);

        bool Commit();
    }

    class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string path;
        readonly XElement map;

        internal SharedPreferences(string name)
        {
            path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "shared_prefs", name + ".xml");
            map = File.Exists(path) ? XElement.Load(path) : new XElement("map");
        }

        XElement Entry(string key)
        {
            return map.Elements().FirstOrDefault(e => (string)e.Attribute("name") == key);
        }

        public string GetString(string key, string defValue)
        {
            var entry = Entry(key);
            return entry == null ? defValue : entry.Value;
        }

        public long GetLong(string key, long defValue)
        {
            var entry = Entry(key);
            return entry == null ? defValue : (long)entry.Attribute("value");
        }

        public ISharedPreferencesEditor Edit()
        {
            // The editor is the preferences object itself, so a Put shows in GetString before
            // Commit, unlike Android, where an editor's changes stay unseen until committed.
            return this;
        }

        ISharedPreferencesEditor Put(string key, XElement entry)
        {
            Entry(key)?.Remove();
            entry.SetAttributeValue("name", key);
            map.Add(entry);
            return this;
        }

        public ISharedPreferencesEditor PutString(string key, string value)
        {
            return Put(key, new XElement("string", value));
        }

        public ISharedPreferencesEditor PutLong(string key, long value)
        {
            return Put(key, new XElement("long", new XAttribute("value", value)));
        }

        public bool Commit()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            map.Save(path);
            // This always returns true, and a failed write throws instead; Android's commit
            // returns false when the write fails.
            return true;
        }
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; }

        public Android.Net.Uri Data { get; }

        public Intent PutExtra(string name, int value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            return extras.TryGetValue(name, out var value) && value is int number ? number : defaultValue;
        }

        public string GetStringExtra(string name)
        {
            return extras.TryGetValue(name, out var value) ? value as string : null;
        }

        public override string ToString()
        {
            return Action + " " + Data;
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }
}

namespace Android.Content.Res
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;

    using Android.Graphics;

    public class Resources
    {
        public Color GetColor(int id)
        {
            // A color name that is missing throws InvalidOperationException here, where Android
            // throws Resources.NotFoundException.
            var name = ResourceTable.Name("Color", id);
            var value = XElement.Load(ResourceTable.File("values/colors.xml")).Elements("color")
                .First(c => (string)c.Attribute("name") == name).Value.TrimStart('#');
            var argb = int.Parse(value, NumberStyles.HexNumber);
            return new Color(value.Length == 6 ? argb | unchecked((int)0xff000000) : argb);
        }
    }

    /// <summary>
    /// The app's resources: the ids of its Resource class (set by the host) and the files of its
    /// Resources folder beside the build.
    /// </summary>
    internal static class ResourceTable
    {
        internal static Assembly App;

        static FieldInfo[] Fields(string type)
        {
            return App.GetTypes().First(t => t.Name == type && t.DeclaringType != null && t.DeclaringType.Name == "Resource").GetFields();
        }

        internal static string Name(string type, int id)
        {
            return Fields(type).First(f => (int)f.GetRawConstantValue() == id).Name;
        }

        internal static int Id(string type, string name)
        {
            var field = Fields(type).FirstOrDefault(f => f.Name == name);
            if (field == null)
                throw new InvalidOperationException(string.Format("Resource.{0} has no {1}", type, name));
            return (int)field.GetRawConstantValue();
        }

        internal static string File(string name)
        {
            return Path.Combine(AppContext.BaseDirectory, "Resources", name);
        }
    }
}

namespace Android.OS
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;

    public class Bundle
    {
    }

    /// <summary>
    /// The main thread's loop; the host's thread is the main thread. What is posted to it (a
    /// view's Post, an await's continuation) runs there, and async handlers still at work are
    /// counted, so that the host waits for them.
    /// </summary>
    internal sealed class Looper : SynchronizationContext
    {
        internal static readonly Looper Main = new Looper();

        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        int working;

        public override void Post(SendOrPostCallback d, object state)
        {
            queue.Add(() => d(state));
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref working);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref working);
        }

        /// <summary>
        /// Runs what is posted until nothing is left and no handler is at work. Each time the
        /// thread waits, a frame is drawn: idle runs.
        /// </summary>
        internal void Run(Action idle)
        {
            while (true)
            {
                while (queue.TryTake(out var action))
                    action();
                if (Volatile.Read(ref working) == 0)
                    return;
                idle();
                queue.Take()();
            }
        }
    }
}
