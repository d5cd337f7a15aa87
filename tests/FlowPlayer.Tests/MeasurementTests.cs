/*
 * Drives real measurements through the start screen and the questionnaire. It checks the nodes
 * that answers produce, how a measurement ends, the demo limit, recovery from a missing video, and
 * how the video window handles being reopened and reaching its end. StartMeasurement sets the
 * interval before pressing start, and every test expects the demo warning as the first message.
 * The tests wait for the questionnaire to be visible and enabled instead of sleeping for a fixed
 * time.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FlowPlayer.Properties;
using Xunit;

namespace FlowPlayer.Tests
{
    public class MeasurementTests
    {
        /// <summary>a main window whose measurement of the test video has started, at the given interval</summary>
        static Form1 StartMeasurement(Ui Dialogs, string Video, int Interval)
        {
            Form1 Window = Ui.Start();
            Ui.Set(Window, "MEASURE_TIMER", Interval);
            Startscreen Screen = (Startscreen)Window.Controls["StartScreen"];
            Screen.VideoFileName.Text = Video;
            Ui.Button(Screen, Resources.Start_Flow_Measurement_Button).PerformClick();
            Assert.Equal(Resources.DemoWarning, Dialogs.Messages.First());
            return Window;
        }

        static Questionnaire WaitForQuestionnaire(Form1 Window)
        {
            Questionnaire Quest = Ui.Get<Questionnaire>(Window, "QuestForm");
            Assert.True(Ui.WaitFor(() => Quest.Visible && Quest.Enabled));
            return Quest;
        }

        static void Answer(Questionnaire Quest, int Challenge, int Skill, int Excitement, int Feeling, string Comment)
        {
            // Radio buttons are named Q<question>_<answer>, with question 1 for challenge, 2 for
            // skill, 3 for excitement and 4 for feeling. The node stores them in that order as its
            // first four children, with the comment fifth.
            Ui.Get<RadioButton>(Quest, "Q1_" + Challenge).Checked = true;
            Ui.Get<RadioButton>(Quest, "Q2_" + Skill).Checked = true;
            Ui.Get<RadioButton>(Quest, "Q3_" + Excitement).Checked = true;
            Ui.Get<RadioButton>(Quest, "Q4_" + Feeling).Checked = true;
            Ui.Get<TextBox>(Quest, "Commentbox").Text = Comment;
            Ui.Get<Button>(Quest, "ContinueButton").PerformClick();
        }

        static TreeView Nodes(Form1 Window)
        {
            return Ui.Get<FlowData>(Window, "flowdata")._DataView;
        }

        [Fact]
        public void MeasurementAsksEachIntervalAndAtTheEndThenShowsTheAnalysis()
        {
            using (Ui Dialogs = new Ui())
            using (Form1 Window = StartMeasurement(Dialogs, Ui.Video, 3000))
            {
                video Film = Ui.Get<video>(Window, "filmfenster");
                int PlayingWidth = Film.getSize().Width;
                Questionnaire Quest = WaitForQuestionnaire(Window);
                // With a 3000 ms interval the first stop comes near 3 s, and the upper bound
                // allows for slow playback of the test.
                Assert.InRange(Film.getVideoPosition(), 2.9, 4.5);
                Assert.True(Film.getSize().Width < PlayingWidth);

                // Continuing with nothing checked is refused, and no node is recorded.
                Ui.Get<Button>(Quest, "ContinueButton").PerformClick();
                Assert.Equal(Resources.Message_Answer_All_Questions, Dialogs.Messages.Last());
                Assert.Empty(Nodes(Window).Nodes);

                Answer(Quest, 1, 2, 3, 4, "first");
                Assert.Single(Nodes(Window).Nodes);
                Assert.Equal(new[] { "1", "2", "3", "4", "first" }, Nodes(Window).Nodes[0].Nodes.Cast<TreeNode>().Take(5).Select(Node => Node.Text));
                // Answering resumes playback, so the position must move past 4.6 s, beyond where
                // it stopped.
                Assert.True(Ui.WaitFor(() => Film.getVideoPosition() > 4.6));

                Answer(WaitForQuestionnaire(Window), 5, 5, 5, 5, "second");
                // Two more answers: one at the next interval and one at the end of the video.
                Answer(WaitForQuestionnaire(Window), 3, 3, 3, 3, "at the end");

                Assert.Equal(3, Nodes(Window).Nodes.Count);
                // The last node carries the end time, formatted by concatenation, so 8.0 becomes
                // "TimeIndex: 8".
                Assert.Equal("TimeIndex: " + 8.0, Nodes(Window).Nodes[2].Text);
                Assert.True(Window.Controls["DataView"].Visible);
                Assert.True(Window.Controls["FlowView"].Visible);
                Assert.False(Window.Controls["BackButton"].Visible);
            }
        }

        [Fact]
        public void DemoMeasurementEndsAfterFiveRoundsAndFillsTheRestWithThrees()
        {
            using (Ui Dialogs = new Ui())
            using (Form1 Window = StartMeasurement(Dialogs, Ui.Video, 1000))
            {
                // Five answered rounds at a 1 s interval reach the demo limit, after which no
                // questionnaire is shown.
                for (int Round = 0; Round < 5; Round++)
                    Answer(WaitForQuestionnaire(Window), 5, 4, 3, 2, "round " + Round);

                Assert.False(Ui.Get<Questionnaire>(Window, "QuestForm").Visible);
                // The nodes after the fifth, six or seven nodes in total depending on timing, are
                // filled with 3 for every answer and an empty comment.
                Assert.InRange(Nodes(Window).Nodes.Count, 6, 7);
                Assert.All(Nodes(Window).Nodes.Cast<TreeNode>().Skip(5), Node => Assert.Equal(new[] { "3", "3", "3", "3", "" }, Node.Nodes.Cast<TreeNode>().Take(5).Select(Answer => Answer.Text)));
                Assert.True(Window.Controls["DataView"].Visible);
            }
        }

        [Fact]
        public void MissingVideoGivesTheErrorAndLeavesTheStartScreenUsable()
        {
            using (Ui Dialogs = new Ui())
            using (Form1 Window = StartMeasurement(Dialogs, "/no/such/game.avi", 1000))
            {
                Startscreen Screen = (Startscreen)Window.Controls["StartScreen"];
                // The demo warning comes first, so the test accepts any later message that
                // contains the codec error.
                Assert.Contains(Dialogs.Messages, Message => Message.Contains(Resources.Error_Video_Codec_unknown));
                Assert.True(Screen.Visible && Screen.Enabled);

                Screen.VideoFileName.Text = Ui.Video;
                Ui.Button(Screen, Resources.Start_Flow_Measurement_Button).PerformClick();
                // A second start on the same screen with a good video reaches the running
                // measurement, which the visible back button shows.
                Assert.True(Window.Controls["BackButton"].Visible);
                ((Button)Window.Controls["BackButton"]).PerformClick();
                Assert.True(Screen.Visible && Screen.Enabled);
            }
        }

        [Fact]
        public void SecondMeasurementRecordsOneNodePerAnsweredQuestionnaire()
        {
            using (Ui Dialogs = new Ui())
            using (Form1 Window = StartMeasurement(Dialogs, Ui.Video, 1000))
            {
                // Leaving a measurement and starting again in the same window: one answer must
                // still give exactly one node, not one per start.
                Startscreen Screen = (Startscreen)Window.Controls["StartScreen"];
                ((Button)Window.Controls["BackButton"]).PerformClick();
                Ui.Button(Screen, Resources.Start_Flow_Measurement_Button).PerformClick();

                Answer(WaitForQuestionnaire(Window), 2, 2, 2, 2, "once");
                Assert.Single(Nodes(Window).Nodes);
                ((Button)Window.Controls["BackButton"]).PerformClick();
            }
        }

        [Fact]
        public void VideoWindowOpenedAgainEndsAndShrinksOnceStopsAtAFileItCantOpenAndClosesItsPanel()
        {
            using (Ui Dialogs = new Ui())
            using (Form1 Window = Ui.Start())
            {
                video Film = new video();
                // A missing file throws DirectXException even before any panel has been created.
                Assert.Throws<Microsoft.DirectX.DirectXException>(() => Film.OpenVideo("/no/such/game.avi"));
                // Creating the panel and opening a file twice must leave a single handler on the
                // window's Shrink delegate.
                for (int Open = 0; Open < 2; Open++)
                {
                    Film.CreateVideoPanel(Window, new Point(20, 20), new Size(400, 300));
                    Film.OpenVideo(Ui.Video);
                }
                int Ends = 0;
                Film.VideoEnds += delegate { Ends++; };
                Assert.Single(Ui.Get<Delegate>(Window, "Shrink").GetInvocationList());

                // Playback starts 0.2 s before the end so that Ending comes quickly. The extra
                // wait afterwards gives any second Ending time to arrive before the count of
                // exactly one is checked.
                Film.setVideoPosition(Film.getVideoDuration() - 0.2);
                Film.PlayVideo();
                Assert.True(Ui.WaitFor(() => Ends > 0));
                Ui.WaitFor(() => false, 0.2);
                Assert.Equal(1, Ends);
                double AspectRatio = Film.getAspectRatio();
                // A failed open must leave the aspect ratio of the already open video unchanged.
                Assert.Throws<Microsoft.DirectX.DirectXException>(() => Film.OpenVideo("/no/such/game.avi"));
                Assert.Equal(AspectRatio, Film.getAspectRatio());

                Film.CloseVideoWindow();
                Assert.Null(Window.Controls["VideoPanel"]);
            }
        }
    }
}
