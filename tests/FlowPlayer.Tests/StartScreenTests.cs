/*
 * Three tests exercise the main window's start screen. Each opens the window with Ui.Start and
 * creates a Ui that answers the modal dialogs the clicked buttons open: file dialogs get
 * Ui.FileName, message box texts go into Messages, and any other form is filled in by OnForm. The
 * tests check which buttons are enabled, what reaches the screen's fields, and what is saved in
 * Settings.Default. Tests that save settings reset them afterwards, so the next test starts from
 * the defaults.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FlowPlayer.Properties;
using Xunit;

namespace FlowPlayer.Tests
{
    public class StartScreenTests
    {
        [Fact]
        public void StartScreenEnablesMeasurementForAVideoAndAnalysisForAFlowDataFile()
        {
            // An empty file at a unique temp path gives the data-file dialog an existing path to
            // return.
            string DataFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".fgd");
            File.WriteAllText(DataFile, "");
            // The try sits inside both usings, so Settings are reset before Dialogs is disposed,
            // and Dialogs then rethrows any failure met while answering a dialog.
            using (Form1 Window = Ui.Start())
            using (Ui Dialogs = new Ui { FileName = Ui.Video })
            try
            {
                Startscreen Screen = (Startscreen)Window.Controls["StartScreen"];
                Button Measure = Ui.Button(Screen, Resources.Start_Flow_Measurement_Button);
                Button Analyze = Ui.Button(Screen, Resources.Analyze_Flow_Data_Button);
                Assert.Equal(2, Ui.All<Button>(Screen).Count(Button => Button.Text == Resources.Select_Button));
                Assert.True(Ui.Button(Screen, Resources.Start_Proband_Quest_Button).Enabled);
                Assert.True(Ui.Button(Screen, Resources.GetLicence_Button).Enabled);
                Label Version = Ui.All<Label>(Screen).Single();
                // The label still shows the demo text and system ID because no licence has been
                // entered.
                Assert.Contains(Resources.DEMOUser + "\nSystem-ID: " + Settings.Default.SystemCode, Version.Text);
                Assert.False(Measure.Enabled);
                Assert.False(Analyze.Enabled);

                Ui.Get<ComboBox>(Screen, "DataFileName").Text = "game.fgd";
                // Typing a data file name alone leaves analysis disabled here.
                Assert.False(Analyze.Enabled);
                // The ticker answers the file dialog this click opens with FileName, which is
                // still Ui.Video.
                Ui.All<Button>(Screen).First(Button => Button.Text == Resources.Select_Button).PerformClick();
                Assert.Equal(Ui.Video, Screen.VideoFileName.Text);
                Assert.True(Measure.Enabled);
                Ui.Get<ComboBox>(Screen, "DataFileName").Text = "";
                // One Ui answers every file dialog, so FileName must change before the second
                // Select opens its dialog.
                Dialogs.FileName = DataFile;
                Ui.All<Button>(Screen).Last(Button => Button.Text == Resources.Select_Button).PerformClick();
                Assert.Equal(DataFile, Ui.Get<ComboBox>(Screen, "DataFileName").Text);
                Assert.True(Analyze.Enabled);
                // Each chosen path is saved as the first entry of its combo list in the settings.
                Assert.Equal(new[] { Ui.Video, DataFile }, new[] { Settings.Default.VideoFileComboList1, Settings.Default.DataFileComboList1 });
            }
            finally
            {
                Settings.Default.Reset();
            }
        }

        [Fact]
        public void ProbandQuestionnaireRefusesUntilEveryGroupIsAnsweredAndKeepsTheAnswers()
        {
            using (Form1 Window = Ui.Start())
            using (Ui Dialogs = new Ui())
            {
                Startscreen Screen = (Startscreen)Window.Controls["StartScreen"];
                // The questionnaire is the only modal form here that is neither a message box nor
                // a file dialog, so it arrives in OnForm.
                Dialogs.OnForm = Form =>
                {
                    Button OK = Ui.Get<Button>(Form, "OKButton");
                    foreach (string Answer in new[] { "CoreGamerRadioButton", "MaleRadioButton", "HighGenreExpRadioButton", "ProGameExpRadioButton", "PS3CheckBox" })
                        Ui.Get<ButtonBase>(Form, Answer).GetType().GetProperty("Checked").SetValue(Ui.Get<ButtonBase>(Form, Answer), true);
                    Ui.Get<TextBox>(Form, "TimeTextBox").Text = "10";
                    OK.PerformClick();
                    // With Age still empty, OK keeps the form open and shows one message; the
                    // second OK then closes it.
                    Assert.True(Form.Visible);
                    Ui.Get<TextBox>(Form, "AgeTextBox").Text = "30";
                    OK.PerformClick();
                };
                Ui.Button(Screen, Resources.Start_Proband_Quest_Button).PerformClick();

                Assert.Equal(new[] { Resources.Message_Answer_All_Questions }, Dialogs.Messages);
                // Entries are compared as exact strings, including the double space after "Gender
                // =".
                Assert.Equal(new[] { "PlayerType = Type: Core", "Gender =  Gender: Male", "PlayTime = 10", "GenreExperience = Experience: High",
                    "GameExperience = Experience: Pro", "Systems = System: PS3;", "Age = 30" }, Screen.ProbandData);
            }
        }

        [Fact]
        public void LicenceDialogKeepsTheEntriesAndTheChecksRefuseEveryCode()
        {
            using (Form1 Window = Ui.Start())
            using (Ui Dialogs = new Ui())
            {
                Startscreen Screen = (Startscreen)Window.Controls["StartScreen"];
                try
                {
                    Dialogs.OnForm = Form =>
                    {
                        TextBox[] Boxes = Ui.All<TextBox>(Form).ToArray();
                        Button Enter = Ui.Button(Form, Resources.EnterButton);
                        // Enter with all boxes empty keeps the licence form open.
                        Enter.PerformClick();
                        Assert.True(Form.Visible);
                        for (int i = 0; i < Boxes.Length; i++)
                            Boxes[i].Text = "entry" + i;
                        Enter.PerformClick();
                    };
                    Ui.Button(Screen, Resources.GetLicence_Button).PerformClick();

                    // The only message box seen during the whole licence step is the one for
                    // missing proband data.
                    Assert.Equal(new[] { Resources.NoProbandData }, Dialogs.Messages);
                    // Reload reads the stored values back, which shows the entries were saved and
                    // not only kept in memory.
                    Settings.Default.Reload();
                    Assert.Equal(new[] { "entry0", "entry1", "entry2", "entry3" },
                        new[] { Settings.Default.UserName, Settings.Default.UserCompany, Settings.Default.UserEMail, Settings.Default.LicenceCode });
                    // A made-up code fails both checks, so the label keeps its demo text.
                    Assert.False(Screen.Licence.CheckValidEntriesCode());
                    Assert.False(Screen.Licence.CheckLicenceCode());
                    Assert.Contains(Resources.DEMOUser, Ui.All<Label>(Screen).Single().Text);

                    using (LicenseForm Again = new LicenseForm())
                    {
                        Again.Show();
                        // A fresh licence form fills its four boxes from the saved settings, in
                        // the same order.
                        Assert.Equal(new[] { "entry0", "entry1", "entry2", "entry3" }, Ui.All<TextBox>(Again).Select(Box => Box.Text));
                    }
                }
                finally
                {
                    Settings.Default.Reset();
                }
            }
        }
    }
}
