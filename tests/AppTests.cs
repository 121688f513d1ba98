/*
 * Runs the app's presentation screen in a separate host process per test, as if on a device. Each
 * run feeds input lines (type, tap, resume) on standard input and checks the text screens the host
 * prints. The run gets a device folder and the config URL of the server Env started. The database
 * and saved login a run writes stay in that folder for the next run. One remembered device, logged
 * in once with remember-me checked, is shared by most tests; the gate and cancel tests start from
 * empty folders, and the slides test edits a copy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SQLite;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Drives AbstractScreen through the Android stand-in's host, as a user does: each run is a
    /// start of the app on a device whose data folder is given.
    /// </summary>
    public class AppTests : WithEvent
    {
        /// <summary>
        /// Fills both login fields; callers append the taps that follow, such as remember-me and
        /// OK.
        /// </summary>
        const string Login = "type userNameField ana\ntype passwordField secret1\n";
        /// <summary>
        /// Built on first use and then shared by every test in the class, since the field is
        /// static. A test that changed this device would change it for the others.
        /// </summary>
        static readonly Lazy<string> remembered = new Lazy<string>(() =>
        {
            var device = NewDevice();
            Run(device, Login + "tap rememberMe\ntap okButton\n", "--ei", "PresentationKey", "101");
            return device;
        });

        /// <summary>
        /// Each call makes a new empty folder under the system temp folder; nothing here deletes
        /// it.
        /// </summary>
        static string NewDevice() => Directory.CreateTempSubdirectory("device").FullName;

        /// <summary>
        /// The screens the host printed: the first after the start, then one after each input line.
        /// </summary>
        static string[] Run(string device, string input, params string[] extras) => RunAt(Env.ConfigUrl(Env.Port), device, input, extras);

        /// <summary>
        /// Extras follow the Android style of "--ei" for an int and "--es" for a string extra. All
        /// input is written at once and standard input is closed, so the host reaches end of input
        /// after the last line. Standard output is read to its end before WaitForExit, so a full
        /// output pipe cannot stall the host. A nonzero exit fails the test with the host's error
        /// output as the message.
        /// </summary>
        static string[] RunAt(string configUrl, string device, string input, params string[] extras)
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Host.dll"));
            start.ArgumentList.Add("AbstractScreen");
            extras.ToList().ForEach(start.ArgumentList.Add);
            // The tests later find SoltetorDB.db3 and shared_prefs/login.xml in this folder.
            start.Environment["XDG_DOCUMENTS_DIR"] = device;
            start.Environment["SOLTETOR_CONFIG_URL"] = configUrl;
            using var host = Process.Start(start);
            host.StandardInput.Write(input);
            host.StandardInput.Close();
            var output = host.StandardOutput.ReadToEnd();
            host.WaitForExit();
            Assert.True(host.ExitCode == 0, host.StandardError.ReadToEnd());
            // Splitting on a newline followed by "> " separates the screens.
            return output.Split("\n> ");
        }

        /// <summary>
        /// The second run's config URL points at port 1 on loopback instead of the test server. The
        /// title and the missing popup show the screen is built from the stored database and saved
        /// login.
        /// </summary>
        [Fact]
        public void TheFirstStartLoadsTheEventAndRememberMeSkipsTheNextLogin()
        {
            var device = remembered.Value;
            Assert.True(File.Exists(Path.Combine(device, "SoltetorDB.db3")));
            var screens = RunAt("http://127.0.0.1:1/ConfigService.asmx", device, "", "--ei", "PresentationKey", "101");
            Assert.DoesNotContain("popup", screens[0]);
            Assert.Contains("title: Cardiac imaging today", screens[0]);
        }

        [Fact]
        public void TheScreenShowsThePresentation()
        {
            // Each view is printed as "id: text"; for key 101 every label and value must appear.
            var screen = Run(remembered.Value, "", "--ei", "PresentationKey", "101")[0];
            foreach (var line in new[] { "title: Cardiac imaging today", "speakerNames: Speaker(s): Ana Ruiz", "speakerAffilations: Afiliation(s): Hospital del Mar",
                "authorNames: Author(s): Élise Östberg; Mei Chen", "authorAffilations: Afiliation(s): Uppsala University; Peking Union Hospital",
                "location: Room: Hall A", "session: Session: Opening plenary", "topic: Topic: Cardiology", "time: Saturday - May 10 09:00",
                "abstractWebView: <p>What <b>imaging</b> can show.</p>" })
                Assert.Contains(line, screen);

            // The trailing newline makes the title match up to the end of its line.
            Assert.Contains("title: 9 - Echo & MRI compared\n", Run(remembered.Value, "", "--ei", "PresentationKey", "202")[0]);
            // An unknown key shows a not-found title and still exits with code 0.
            Assert.Contains("title: Presentation not found: 999\n", Run(remembered.Value, "", "--ei", "PresentationKey", "999")[0]);
            // With no PresentationKey extra, no "id: text" line is printed at all.
            Assert.DoesNotContain(": ", Run(remembered.Value, "")[0]);
        }

        [Fact]
        public void TimeIsHiddenForSymposiaAndUnsetTimes()
        {
            // The SessionType extra alone decides whether key 103 shows its time. With it, the
            // title line carries text and background colors and the time is gone; without it, the
            // time shows. Key 104 shows no time even without the extra.
            var symposium = Run(remembered.Value, "", "--ei", "PresentationKey", "103", "--es", "SessionType", "Integrated Symposium")[0];
            Assert.Contains("title: Arranged with Acme Medical: new pumps text #FFFFFFFF background @color/product_presentation_header", symposium);
            Assert.DoesNotContain("time", symposium);
            Assert.Contains("time: Saturday - May 10 11:00", Run(remembered.Value, "", "--ei", "PresentationKey", "103")[0]);
            Assert.DoesNotContain("time", Run(remembered.Value, "", "--ei", "PresentationKey", "104")[0]);
        }

        [Fact]
        public void OneTapAfterAResumeStartsOneViewer()
        {
            // "resume" brings the screen back to the foreground between taps. Screens 1 and 3
            // follow the two taps. Each must end with exactly one StartActivity line for the same
            // viewer URL.
            var screens = Run(remembered.Value, "tap slidesButton\nresume\ntap slidesButton\n", "--ei", "PresentationKey", "101");
            var viewer = "StartActivity: android.intent.action.VIEW http://fenbedex.brimenia.net/FENBEDEX_945/PresentationViewer.aspx?presentationId=101";
            Assert.Equal(viewer, screens[1].Substring(screens[1].IndexOf("StartActivity")).Trim());
            Assert.Equal(viewer, screens[3].Substring(screens[3].IndexOf("StartActivity")).Trim());
        }

        [Fact]
        public void WithoutSlidesEnabledTheButtonIsHidden()
        {
            // Database and saved login are copied, so the shared remembered device keeps its
            // slidesenabled row.
            var device = NewDevice();
            File.Copy(Path.Combine(remembered.Value, "SoltetorDB.db3"), Path.Combine(device, "SoltetorDB.db3"));
            Directory.CreateDirectory(Path.Combine(device, "shared_prefs"));
            File.Copy(Path.Combine(remembered.Value, "shared_prefs", "login.xml"), Path.Combine(device, "shared_prefs", "login.xml"));
            // The connection is disposed before the host starts, so the database file is closed
            // when the app opens it.
            using (var database = new SQLiteConnection(Path.Combine(device, "SoltetorDB.db3")))
                database.Execute("delete from EventProperties where PropertyName = ?", "slidesenabled");
            var screen = Run(device, "", "--ei", "PresentationKey", "101")[0];
            Assert.Contains("title: Cardiac imaging today", screen);
            Assert.DoesNotContain("slidesButton", screen);
        }

        [Fact]
        public void TheLoginGateChecksTheFields()
        {
            // Screen n follows input line n. With only a username (1), OK is disabled; once any
            // password is typed (2), it is enabled. Tapping with a blank password (4) gives the
            // enter-both message and a wrong one (6) the invalid message. The right one (8) prints
            // a progress line, then the loaded screen with no progress after it. Before any input
            // (0), the rows are hidden.
            var screens = Run(NewDevice(), "type userNameField ana\ntype passwordField x\ntype passwordField  \ntap okButton\ntype passwordField wrong\ntap okButton\ntype passwordField secret1\ntap okButton\n",
                "--ei", "PresentationKey", "101");
            Assert.Contains("speakerRow (invisible)", screens[0]);
            Assert.Contains("okButton: OK (disabled)", screens[1]);
            Assert.Contains("okButton: OK\n", screens[2]);
            Assert.Contains("errorMessageArea: Please enter a username and password.", screens[4]);
            Assert.Contains("errorMessageArea: Invalid username or password.", screens[6]);
            Assert.Contains("--- progress: Loging in: Please Wait...\n--- Soltetor", screens[8]);
            Assert.DoesNotContain("popup", screens[8]);
            Assert.DoesNotContain("progress", screens[8].Substring(screens[8].IndexOf("--- Soltetor")));
            Assert.Contains("speakerNames: Speaker(s): Ana Ruiz", screens[8]);
        }

        [Fact]
        public void CancelClosesTheScreen()
        {
            // Cancel is tapped on the login gate of an empty device; the host ends its output for
            // that input with Finish.
            var screens = Run(NewDevice(), "tap cancelButton\n", "--ei", "PresentationKey", "101");
            Assert.EndsWith("Finish\n", screens[1]);
        }
    }
}
