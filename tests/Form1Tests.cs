/*
 * Drives the settings form end to end in a throwaway game folder. Each test instance creates a
 * temp folder, makes it the working directory and copies in the limbo.exe found beside the test
 * assembly; Dispose undoes both. Tests show the form and press its buttons through
 * CloseMessageBox, which dismisses any message box the step opens and returns its caption, so a
 * modal box never stalls the run. Results are checked on the controls through Find and
 * AssertShown, and on the files the form writes. Game starts are checked through limbo.log, which
 * the launched program appends to from its own process and WaitForGameLog polls for.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono crashes when forms are built on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LIMBO_Setting.Tests
{
    /// <summary>
    /// Each test runs the form as the program does, with a fresh game folder as working directory.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor changes the working directory, so Dispose can put it
        /// back.
        /// </summary>
        private readonly string oldDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// A random name under the temp path, so each test gets a folder that no other test has
        /// written to.
        /// </summary>
        private readonly string gameDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        /// <summary>
        /// The exact lines expected in settings.txt after opening in an empty folder. The four
        /// direction lines start with '#', which matches the direct input box shown unchecked.
        /// </summary>
        private static readonly string[] DefaultSettings =
        {
            "#up2     = \"W\"",
            "#down2   = \"S\"",
            "#left2   = \"A\"",
            "#right2  = \"D\"",
            "vibration = true",
            "backbufferheight = 720",
            "windowedmode = false",
            "use30hz = false",
            "use8bitrender = false"
        };

        public Form1Tests()
        {
            // xUnit builds a new instance for each test, so every test starts in a new folder
            // holding only limbo.exe.
            Directory.CreateDirectory(gameDirectory);
            Environment.CurrentDirectory = gameDirectory;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "limbo.exe"), "limbo.exe");
        }

        public void Dispose()
        {
            // Runs before the delete, so the process is no longer inside the folder being removed.
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(gameDirectory, true);
        }

        /// <summary>
        /// Looks the name up only among the form's direct children. An unknown name yields null, so
        /// the caller's property access throws NullReferenceException.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls[name];
        }

        /// <summary>
        /// Runs the action, closes the message box it opens and returns that box's caption, or null
        /// when none opened, so no box is left open to block the test.
        /// </summary>
        private static string CloseMessageBox(Action action)
        {
            string caption = null;

            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                // A WinForms timer ticks on this thread, and only while messages are pumped. The
                // modal box's own message loop pumps them, so the tick runs while action() is
                // still blocked inside the box.
                timer.Interval = 100;
                timer.Tick += (sender, e) =>
                {
                    // This relies on the message box being listed in Application.OpenForms; any
                    // open form other than Form1 counts as the box.
                    foreach (Form open in Application.OpenForms)
                    {
                        if (!(open is Form1))
                        {
                            // Stopping before Close keeps a later tick from closing some other
                            // form.
                            timer.Stop();
                            caption = open.Text;
                            open.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                // If no box opens, action returns, the using block disposes the timer before it
                // can fire, and caption stays null.
                action();
            }

            return caption;
        }

        private static void AssertShown(Form form, bool directInput, bool vibration, string height, bool windowedMode,
            bool use30hz, bool use8bitrender)
        {
            Assert.Equal(directInput, Find<CheckBox>(form, "checkBoxDirectInput").Checked);
            Assert.Equal(vibration, Find<CheckBox>(form, "checkBoxVibration").Checked);
            // The height items are compared as strings, so "720" matches only a string item, not a
            // number.
            Assert.Equal(height, Find<ComboBox>(form, "cbBoxBackbufferheight").SelectedItem);
            Assert.Equal(windowedMode, Find<CheckBox>(form, "checkBoxWindowedMode").Checked);
            Assert.Equal(use30hz, Find<CheckBox>(form, "checkBoxUse30hz").Checked);
            Assert.Equal(use8bitrender, Find<CheckBox>(form, "checkBoxUse8bitrender").Checked);
        }

        private static string[] WaitForGameLog()
        {
            // Polls every 100 ms, at most 200 times (about 20 seconds), because the game runs in a
            // separate process. It waits for a non-empty file, not just an existing one, so a file
            // that is created but not yet written is not read too early.
            for (int i = 0; i < 200 && !(File.Exists("limbo.log") && new FileInfo("limbo.log").Length > 0); i++)
            {
                Thread.Sleep(100);
            }

            return File.ReadAllLines("limbo.log");
        }

        [Fact]
        public void AboutShowsTheHelpBox()
        {
            using (Form1 form = new Form1())
            {
                // A null caption here shows that opening inside a game folder raises no box.
                Assert.Null(CloseMessageBox(form.Show));

                string caption = CloseMessageBox(Find<Button>(form, "btnAbout").PerformClick);

                Assert.Contains("配置工具", caption);
            }
        }

        [Fact]
        public void OpenInAnEmptyGameFolderWritesAndShowsTheDefaults()
        {
            using (Form1 form = new Form1())
            {
                Assert.Null(CloseMessageBox(form.Show));

                ComboBox languages = Find<ComboBox>(form, "cbBoxLang");
                // The language box is bound by value: SelectedValue holds the language name that
                // is written to gamelanguage.txt.
                Assert.Equal(14, languages.Items.Count);
                Assert.Equal("english", languages.SelectedValue);
                // ReadAllText must equal exactly "english", so the form writes the name with no
                // trailing newline.
                Assert.Equal("english", File.ReadAllText("gamelanguage.txt"));
                Assert.Equal(DefaultSettings, File.ReadAllLines("settings.txt"));
                AssertShown(form, false, true, "720", false, false, false);
            }
        }

        [Fact]
        public void OpenShowsTheFilesAsTheyAre()
        {
            File.WriteAllText("gamelanguage.txt", "schinese");
            File.WriteAllLines("settings.txt", new[]
            {
                "up2     = \"W\"", "down2   = \"S\"", "left2   = \"A\"", "right2  = \"D\"", "vibration = false",
                "backbufferheight = 1080", "windowedmode = true", "use30hz = true", "use8bitrender = true"
            });

            using (Form1 form = new Form1())
            {
                Assert.Null(CloseMessageBox(form.Show));

                Assert.Equal("schinese", Find<ComboBox>(form, "cbBoxLang").SelectedValue);
                AssertShown(form, true, false, "1080", true, true, true);
            }
        }

        [Fact]
        public void OpenWithAnUnknownLanguageSelectsEnglish()
        {
            File.WriteAllText("gamelanguage.txt", "klingon");

            using (Form1 form = new Form1())
            {
                Assert.Null(CloseMessageBox(form.Show));

                Assert.Equal("english", Find<ComboBox>(form, "cbBoxLang").SelectedValue);
            }
        }

        [Fact]
        public void OpenOutsideTheGameFolderSaysSoAndCloses()
        {
            // Removing limbo.exe before Show makes the open-time check fail. The form then shows a
            // box and hides, and writes neither file.
            File.Delete("limbo.exe");

            using (Form1 form = new Form1())
            {
                string caption = CloseMessageBox(form.Show);

                Assert.Equal("提示", caption);
                Assert.False(form.Visible);
                Assert.False(File.Exists("gamelanguage.txt"));
                Assert.False(File.Exists("settings.txt"));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SaveWritesTheChoicesAndKeepsOtherLines(bool directInput)
        {
            // Checking direct input drops the '#' from the four direction lines, and unchecking
            // adds it. The theory runs both ways: with true, "#up2" becomes "up2"; with false,
            // "up2" becomes "#up2".
            string before = directInput ? "#" : "";
            string after = directInput ? "" : "#";
            File.WriteAllLines("settings.txt", new[]
            {
                before + "up2     = \"W\"", before + "down2   = \"S\"", before + "left2   = \"A\"", before + "right2  = \"D\"",
                "vibration = true", "backbufferheight = 720", "gamma = 1.2", "windowedmode = false", "use30hz = false",
                "use8bitrender = false"
            });

            using (Form1 form = new Form1())
            {
                Assert.Null(CloseMessageBox(form.Show));
                Find<ComboBox>(form, "cbBoxLang").SelectedValue = "schinese";
                Find<CheckBox>(form, "checkBoxDirectInput").Checked = directInput;
                Find<CheckBox>(form, "checkBoxVibration").Checked = false;
                Find<ComboBox>(form, "cbBoxBackbufferheight").SelectedItem = "1080";
                Find<CheckBox>(form, "checkBoxWindowedMode").Checked = true;
                Find<CheckBox>(form, "checkBoxUse30hz").Checked = true;
                Find<CheckBox>(form, "checkBoxUse8bitrender").Checked = true;

                Assert.Null(CloseMessageBox(Find<Button>(form, "btnSave").PerformClick));
            }

            Assert.Equal("schinese", File.ReadAllText("gamelanguage.txt"));
            Assert.Equal(new[]
            {
                after + "up2     = \"W\"", after + "down2   = \"S\"", after + "left2   = \"A\"", after + "right2  = \"D\"",
                "vibration = false", "backbufferheight = 1080", "gamma = 1.2", "windowedmode = true", "use30hz = true",
                "use8bitrender = true"
            }, File.ReadAllLines("settings.txt"));
        }

        [Fact]
        public void StartSavesTheChoicesThenStartsTheGame()
        {
            using (Form1 form = new Form1())
            {
                Assert.Null(CloseMessageBox(form.Show));
                Find<ComboBox>(form, "cbBoxLang").SelectedValue = "german";
                Find<CheckBox>(form, "checkBoxWindowedMode").Checked = true;

                Assert.Null(CloseMessageBox(Find<Button>(form, "btnStart").PerformClick));
            }

            // The program appends its name, a space and its joined arguments. With no arguments
            // that leaves "limbo.exe " with a trailing space.
            Assert.Equal(new[] { "limbo.exe " }, WaitForGameLog());
            Assert.Equal("german", File.ReadAllText("gamelanguage.txt"));
            Assert.Contains("windowedmode = true", File.ReadAllLines("settings.txt"));
        }

        [Fact]
        public void StartWithOnlyTheLanguageLauncherPassesTheLanguage()
        {
            File.Move("limbo.exe", "limbo_lang.exe");

            using (Form1 form = new Form1())
            {
                Assert.Null(CloseMessageBox(form.Show));
                Find<ComboBox>(form, "cbBoxLang").SelectedValue = "schinese";

                Assert.Null(CloseMessageBox(Find<Button>(form, "btnStart").PerformClick));
            }

            // With only the language launcher present, the chosen language is passed as the single
            // argument "lng>" plus its name.
            Assert.Equal(new[] { "limbo_lang.exe lng>schinese" }, WaitForGameLog());
        }

        [Fact]
        public void StartWithNoGameSaysSo()
        {
            using (Form1 form = new Form1())
            {
                Assert.Null(CloseMessageBox(form.Show));
                // The file is deleted after Show, so the open check passes and only the start step
                // finds the game missing. It answers with the same caption as the open-time check.
                File.Delete("limbo.exe");

                string caption = CloseMessageBox(Find<Button>(form, "btnStart").PerformClick);

                Assert.Equal("提示", caption);
            }
        }
    }
}
