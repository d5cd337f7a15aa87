/*
 * Runs the analysis path end to end on a generated flow data file and a video file. It checks area
 * percentages, area names, drawn points, the jump on a click, saving and reloading, recovery from
 * bad input, and the CSV export. The three records sit at the corners of the answer scale, so each
 * falls clearly into one flow area and the expected shares are whole thirds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FlowPlayer.Properties;
using Xunit;

namespace FlowPlayer.Tests
{
    public class AnalysisTests
    {
        /// <summary>
        /// Seven key = value pairs separated by '|'. The CSV test expects one line per pair, with
        /// PlayerType first and Age seventh.
        /// </summary>
        const string PlayerData = "PlayerType = Type: Core|Gender =  Gender: Male|PlayTime = 10|GenreExperience = Experience: High|GameExperience = Experience: Pro|Systems = System: XBOX;System: XBOX360;|Age = 30";

        /// <summary>a flow data file with Windows line ends: FLOW (skill 5, challenge 5), ANXIETY (skill 1, challenge 5), BOREDOM (skill 5, challenge 1)</summary>
        static string WriteFlowData()
        {
            string File = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".fgd");
            // Anforderung fills the challenge answer (the node's first child) and Fähigkeit the
            // skill answer (the second child). The second record uses the label Frame instead of
            // TimeIndex, and the third comment contains the word Frame and a comma, yet all three
            // must still load as nodes.
            System.IO.File.WriteAllText(File,
                "TimeIndex: 2| Anforderung: 5| Fähigkeit: 5| Erregung: 4| Gefühl: 4| Kommentar: in the flow\r\n" +
                "Frame: 4| Anforderung: 5| Fähigkeit: 1| Erregung: 2| Gefühl: 2| Kommentar: too hard\r\n" +
                "TimeIndex: 6| Anforderung: 1| Fähigkeit: 5| Erregung: 3| Gefühl: 1| Kommentar: boring, no Frame drops\r\n" +
                "Timer: 2000\r\n" +
                "PlayerData: " + PlayerData + "\r\n");
            return File;
        }

        static Form1 Analyze(string FlowDataFile)
        {
            Form1 Window = Ui.Start();
            Startscreen Screen = (Startscreen)Window.Controls["StartScreen"];
            Screen.VideoFileName.Text = Ui.Video;
            Ui.Get<ComboBox>(Screen, "DataFileName").Text = FlowDataFile;
            Ui.Button(Screen, Resources.Analyze_Flow_Data_Button).PerformClick();
            return Window;
        }

        static string[] Statistics(Form1 Window)
        {
            return ((DataView)Window.Controls["DataView"]).SendData();
        }

        static string Percent(string Statistics, string Tag)
        {
            // Single throws unless exactly one part starts with the tag. The figure after '~' is
            // rounded, so a third becomes "33".
            string Area = Statistics.Split('|').Single(Part => Part.StartsWith(Tag));
            return Math.Round(Convert.ToDouble(Area.Split('~')[1])).ToString();
        }

        [Fact]
        public void AnalysisPlacesTheAnswersInTheirFlowAreasAndKeepsThemWhenResized()
        {
            using (Ui Dialogs = new Ui())
            using (Form1 Window = Analyze(WriteFlowData()))
            {
                Assert.Empty(Dialogs.Messages);
                // One record out of three in each of FLOW, ANXIETY and BOREDOM gives 33 % each and
                // 0 % for the normal area.
                string[] Before = Statistics(Window);
                Assert.Equal("33", Percent(Before[0], Resources.Flow_Tag));
                Assert.Equal("33", Percent(Before[0], Resources.Anxiety_Tag));
                Assert.Equal("33", Percent(Before[0], Resources.Boredom_Tag));
                Assert.Equal("0", Percent(Before[0], Resources.Normal_Tag));
                // Answers 5 and 1 map to 90 % and 10 %, from (5 - 0.5) / 5 = 0.9 and (1 - 0.5) / 5
                // = 0.1. Skill is listed before challenge.
                Assert.Equal("Skill: 90 %; Challenge: 90 %; Area: FLOW|Skill: 10 %; Challenge: 90 %; Area: ANXIETY|Skill: 90 %; Challenge: 10 %; Area: BOREDOM|",
                    ((FlowView_2D)Window.Controls["FlowView"]).SendAreaNames());
                ProbandData Proband = Ui.Get<ProbandData>(Window.Controls["StartScreen"], "pd");
                // Both systems listed in PlayerData must end up checked on the proband form.
                Assert.True(Ui.Get<CheckBox>(Proband, "XBOXCheckBox").Checked && Ui.Get<CheckBox>(Proband, "XBOX360CheckBox").Checked);

                // After a resize the area shares must stay exactly equal. The per-node values in
                // the second string may move by up to 2 through pixel rounding, with ANXIETY
                // staying near -80 and BOREDOM near +80.
                Window.Size = new Size(1200, 950);
                Application.DoEvents();
                string[] After = Statistics(Window);
                Assert.Equal(Before[0], After[0]);
                int[] FlowBefore = Before[1].TrimEnd('|').Split('|').Select(Node => int.Parse(Node.Split('~')[1])).ToArray();
                int[] FlowAfter = After[1].TrimEnd('|').Split('|').Select(Node => int.Parse(Node.Split('~')[1])).ToArray();
                for (int i = 0; i < 3; i++)
                    Assert.InRange(FlowAfter[i] - FlowBefore[i], -2, 2);
                Assert.InRange(FlowAfter[1], -82, -78);
                Assert.InRange(FlowAfter[2], 78, 82);
            }
        }

        [Fact]
        public void ClickOnAPointMovesTheVideoThereAndShowsItsComment()
        {
            using (new Ui())
            using (Form1 Window = Analyze(WriteFlowData()))
            {
                FlowView_2D View = (FlowView_2D)Window.Controls["FlowView"];
                TreeNode Node = Ui.Get<FlowData>(Window, "flowdata")._DataView.Nodes[1];
                int[] Point = Node.Nodes[5].Text.Split(',').Select(int.Parse).ToArray();
                // OnMouseClick is protected, so it is called through reflection, and it raises the
                // MouseClick event that the panel handles. The offset of (+2, -2) stays inside the
                // 5-pixel hit square.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(View, new object[] { new MouseEventArgs(MouseButtons.Left, 1, Point[0] + 2, Point[1] - 2, 0) });

                // The second point with Timer 2000 gives (1 + 1) * 2000 / 1000 = 4.0 s.
                Assert.Equal(4.0, Ui.Get<video>(Window, "filmfenster").getVideoPosition(), 1);
                Assert.Equal(50, Window.VideoTrackBar.Value);
                Assert.Equal("too hard", Window.Controls["CommentBox"].Text);
            }
        }

        [Fact]
        public void SaveDataWritesAFlowDataFileThatAnalyzeLoadsBack()
        {
            string Saved = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".fgd");
            using (Ui Dialogs = new Ui { FileName = Saved })
            using (Form1 Window = Analyze(WriteFlowData()))
            {
                Ui.Button(Window, Resources.Save_Data_Button).PerformClick();
                string[] Lines = File.ReadAllLines(Saved);
                Assert.Equal("Frame: 4| Anforderung: 5| Fähigkeit: 1| Erregung: 2| Gefühl: 2| Kommentar: too hard", Lines[1]);
                // Skip(3) must leave exactly the Timer and PlayerData lines, so the saved file is
                // three records followed by these two lines. The second record keeps its Frame
                // label.
                Assert.Equal(new[] { "Timer: 2000", "PlayerData: " + PlayerData }, Lines.Skip(3));

                // Reloading the saved file through the start screen must give the same challenge,
                // skill and comment, node by node, as the original.
                Ui.Button(Window, Resources.Load_Files_Button).PerformClick();
                Startscreen Screen = (Startscreen)Window.Controls["StartScreen"];
                Ui.Get<ComboBox>(Screen, "DataFileName").Text = Saved;
                Ui.Button(Screen, Resources.Analyze_Flow_Data_Button).PerformClick();
                Assert.Equal(new[] { "5|5|in the flow", "5|1|too hard", "1|5|boring, no Frame drops" }, Ui.Get<FlowData>(Window, "flowdata")._DataView.Nodes.Cast<TreeNode>()
                    .Select(Node => Node.Nodes[0].Text + "|" + Node.Nodes[1].Text + "|" + Node.Nodes[4].Text));
                Assert.Equal("33", Percent(Statistics(Window)[0], Resources.Flow_Tag));
                Assert.Empty(Dialogs.Messages);

                FlowData Data = Ui.Get<FlowData>(Window, "flowdata");
                // A copy filled through EnterData must serialise the same as the original.
                // Afterwards the data view is destroyed and recreated, and it must be found again
                // by its name.
                FlowData Copy = new FlowData { _DataView = new TreeView() };
                Copy.EnterData(Data._DataView);
                Assert.Equal(Data.sendFlowData(), Copy.sendFlowData());
                Data.Destroy(Window);
                Data.CreateFlowDataView(Window, new Point(650, 330), new Size(180, 270));
                Assert.NotNull(Window.Controls["DataTreeView"]);
            }
        }

        [Fact]
        public void AMissingDataFileOrVideoReturnsToTheStartScreenAndTheNextAnalysisWorks()
        {
            using (Ui Dialogs = new Ui())
            using (Form1 Window = Analyze("/no/such/game.fgd"))
            {
                Startscreen Screen = (Startscreen)Window.Controls["StartScreen"];
                // A data file that does not exist is reported as the wrong file type, with no
                // other message.
                Assert.Equal(new[] { Resources.Wrong_File_Type_Error }, Dialogs.Messages);
                Assert.True(Screen.Visible && Screen.Enabled);

                Screen.VideoFileName.Text = "/no/such/game.avi";
                Ui.Get<ComboBox>(Screen, "DataFileName").Text = WriteFlowData();
                Ui.Button(Screen, Resources.Analyze_Flow_Data_Button).PerformClick();
                Assert.Contains(Resources.Error_Video_Codec_unknown, Dialogs.Messages.Last());
                Assert.True(Screen.Visible && Screen.Enabled);
                Window.Location = new Point(10, 10);
                Application.DoEvents();

                Screen.VideoFileName.Text = Ui.Video;
                ComboBox DataFileName = Ui.Get<ComboBox>(Screen, "DataFileName");
                string Good = DataFileName.Text;
                DataFileName.Text = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".fgd");
                // A non-numeric time and a line without fields must be refused as the wrong file
                // type, leaving the start screen usable.
                File.WriteAllText(DataFileName.Text, "TimeIndex: two| Anforderung: x\nnonsense\n");
                Ui.Button(Screen, Resources.Analyze_Flow_Data_Button).PerformClick();
                Assert.Equal(Resources.Wrong_File_Type_Error, Dialogs.Messages.Last());
                Assert.True(Screen.Visible && Screen.Enabled);

                DataFileName.Text = Good;
                Ui.Button(Screen, Resources.Analyze_Flow_Data_Button).PerformClick();
                // After three failed attempts the same screen must still turn the good file into
                // three nodes with the same 33 % flow share as the first test.
                Assert.Equal(4, Dialogs.Messages.Count);
                Assert.Equal(3, Ui.Get<FlowData>(Window, "flowdata")._DataView.Nodes.Count);
                Assert.Equal(7, ((DataView)Window.Controls["DataView"]).TabCount);
                Assert.Equal("33", Percent(Statistics(Window)[0], Resources.Flow_Tag));
            }
        }

        [Fact]
        public void CsvExportAfterAnalysisWritesProbandStatisticsAndOneRowPerNode()
        {
            string Csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            using (Ui Dialogs = new Ui { FileName = Csv })
            using (Form1 Window = Analyze(WriteFlowData()))
            {
                Ui.Button(Window, Resources.CSVExport).PerformClick();

                Assert.Empty(Dialogs.Messages);
                string[] Lines = File.ReadAllLines(Csv);
                Assert.Equal("PlayerType ; Type: Core;", Lines[0]);
                Assert.Equal("Age ; 30;", Lines[6]);
                Assert.Contains(Resources.Flow_Tag + ";33.3333", Lines[16]);
                Assert.Equal("Time (sec);FlowValue;Experience;Raw_Challenge;Raw_Skill;Raw_Exitement;Raw_Feeling;Skill;Challenge;Area;Comment;", Lines[18]);
                // Skip(7) drops the time, the flow value, the experience and the four raw answers,
                // leaving skill, challenge, area and comment. The comma in the third comment
                // survives because fields are split on ';'. The rows end without the trailing ';'
                // that the header has.
                Assert.Equal(new[] { "90 %;90 %;FLOW;in the flow", "10 %;90 %;ANXIETY;too hard", "90 %;10 %;BOREDOM;boring, no Frame drops" },
                    Lines.Skip(19).Select(Line => string.Join(";", Line.Split(';').Skip(7))));
            }
        }
    }
}
