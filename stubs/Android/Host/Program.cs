// Host of the Android stand-in: a short program that plays the device, in the manner of am start.
//   Host <Activity> [--ei <key> <int>] [--es <key> <text>] ...
// It starts the app's Application and the activity named in its manifest, then prints the screen;
// then it reads "tap <id>", "type <id> <text>" and "resume" lines and prints the screen after each.
// Before each print it runs the main thread's work and waits for the handlers still at work,
// printing the progress dialogs shown while it waits.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;

SynchronizationContext.SetSynchronizationContext(Looper.Main);
XNamespace android = "http://schemas.android.com/apk/res/android";
var app = typeof(Soltetor.Droid.Resource).Assembly;
ResourceTable.App = app;
var application = XElement.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml")).Element("application");
((Application)Activator.CreateInstance(app.GetType((string)application.Attribute(android + "name")))).OnCreate();

var activityName = application.Elements("activity").Select(a => (string)a.Attribute(android + "name"))
    .First(name => name == args[0] || name.EndsWith("." + args[0]));
var intent = new Intent();
for (int i = 1; i + 2 < args.Length; i += 3)
{
    if (args[i] == "--ei")
        intent.PutExtra(args[i + 1], int.Parse(args[i + 2]));
    else
        intent.PutExtra(args[i + 1], args[i + 2]);
}

var activity = (Activity)Activator.CreateInstance(app.GetType(activityName));
activity.Intent = intent;
activity.PerformCreate();
activity.PerformResume();
Print();

string line;
while (!activity.Finished && (line = Console.ReadLine()) != null)
{
    Console.WriteLine("> " + line);
    var words = line.Split(' ', 3);
    if (words[0] == "resume")
        activity.PerformResume();
    else if (words[0] == "tap" && words.Length > 1)
        Find(words[1]).PerformClick();
    else if (words[0] == "type" && words.Length > 1)
        ((TextView)Find(words[1])).Text = words.Length > 2 ? words[2] : string.Empty;
    else
        Console.WriteLine("Commands: tap <id>, type <id> <text>, resume");
    Print();
}

View Find(string id)
{
    var number = ResourceTable.Id("Id", id);
    return PopupWindow.Showing.Select(p => p.ContentView.FindViewById(number)).LastOrDefault(v => v != null)
        ?? activity.FindViewById(number)
        ?? throw new InvalidOperationException("No view " + id + " on the screen");
}

void Print()
{
    Looper.Main.Run(Progress);
    Console.WriteLine("--- " + activityName);
    Write(activity.Content, "");
    foreach (var popup in PopupWindow.Showing)
    {
        Console.WriteLine("--- popup");
        Write(popup.ContentView, "");
    }
    Progress();
    foreach (var started in activity.Started)
        Console.WriteLine("StartActivity: " + started);
    activity.Started.Clear();
    if (activity.Finished)
        Console.WriteLine("Finish");
}

void Progress()
{
    foreach (var dialog in ProgressDialog.Showing)
        Console.WriteLine("--- progress: " + dialog);
}

void Write(View view, string indent)
{
    if (view.Visibility == ViewStates.Gone)
        return;
    var text = view.Id == View.NoId ? "" : ResourceTable.Name("Id", view.Id);
    if (view is TextView textView && textView.Text.Length > 0)
        text += ": " + textView.Text;
    if (view is WebView webView && webView.Data != null)
        text += ": " + webView.Data;
    if (view is CheckBox checkBox)
        text += checkBox.Checked ? " [x]" : " [ ]";
    if (view is TextView colored && colored.TextColor != null)
        text += " text " + colored.TextColor;
    if (view.BackgroundResource != 0)
        text += " background @color/" + ResourceTable.Name("Color", view.BackgroundResource);
    if (!view.Enabled)
        text += " (disabled)";
    if (view.Visibility == ViewStates.Invisible)
        text += " (invisible)";
    if (text.Length > 0)
        Console.WriteLine(indent + text);
    if (view is ViewGroup group && view.Visibility == ViewStates.Visible)
        foreach (var child in group.Children)
            Write(child, text.Length > 0 ? indent + "  " : indent);
}
