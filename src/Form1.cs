using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

using System.Reflection;
using System.Globalization;
using System.Windows.Forms.VisualStyles;

namespace FlowPlayer
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private string Title;
        private bool Measurement;
        private bool Questionaire;

        public TrackBar VideoTrackBar = new TrackBar();
        public System.Windows.Forms.Button VideoPlayButton = new Button();

        private FlowView_2D flowview = new FlowView_2D();
        private FlowData flowdata = new FlowData();
        private Questionnaire QuestForm = new Questionnaire();
        private System.Windows.Forms.TextBox Commentbox = new TextBox();
        private Startscreen StartScreen = new Startscreen();
        private System.Windows.Forms.Button BackButton = new Button();
        private DataView DataView;
        private DataExportBox SaveBox = new DataExportBox();

        private video filmfenster;

        private int updateCounter;


        private int MEASURE_TIMER = 60 * 1000;
        private System.Timers.Timer myTimer = new System.Timers.Timer();
        private System.Timers.Timer VideoTrackCounter = new System.Timers.Timer();


        public event Reactivate NewRound;
        public event ShrinkVideo Shrink;
        public event RedrawTrack UpdateTrack;
        public event UpdateFlowViewDelegate DrawFlowData;
        private event MoveTrackbarDelegate MoveTrackbar;

        protected bool LicenceAvailable;
        protected int QuestionCounter;

        /*************************************************************************/
        /****                         constructor                             ****/
        /*************************************************************************/
        public Form1()
        {
            InitializeComponent();

            CenterToScreen();

            this.Text = Properties.Resources.GFAT_Name;
            Title = Text;

            Properties.Resources.Culture = new CultureInfo("de-DE");

            // adding buttons, seekbars, ...
            StartScreen.CreateStartScreenPanel(this, new System.Drawing.Point((Size.Width - 400) / 2, (Size.Height - 400) / 2), new System.Drawing.Size(400, 400));
            StartScreen.Start_Measurement_Click += new Startscreen.StartMeasurementClick(StartScreen_Start_Measurement_Click);
            StartScreen.Start_Analyzing_Click += new Startscreen.StartAnalyzeClick(StartScreen_Start_Analyzing_Click);

            SaveBox.SaveData += new DataExportBox.SaveDataClick(SaveBox_SaveData);
            SaveBox.LoadData += new DataExportBox.LoadDataClick(SaveBox_LoadData);
            SaveBox.ProbandData += new DataExportBox.ProbandDataClick(SaveBox_ProbandData);

            UpdateTrack += new Form1.RedrawTrack(Form1_UpdateTrack);

            // Handle Life Event in FlowView_2D
            flowview.SetVideoTime += new FlowView_2D.SetVideoTimeDelegate(flowview_SetVideoTime);

            // Timer to move the trackbar
            VideoTrackCounter.Elapsed += new ElapsedEventHandler(VideoTrackCounter_Elapsed);
            VideoTrackCounter.Interval = 10;

            MoveTrackbar += new MoveTrackbarDelegate(Form1_MoveTrackbar);

            VideoPlayButton.Click += new EventHandler(VideoPlayButton_Click);

            VideoTrackBar.MouseDown += new MouseEventHandler(VideoTrackBar_MouseDown);
            VideoTrackBar.MouseUp += new MouseEventHandler(VideoTrackBar_MouseUp);

            flowview.SendComment += new FlowView_2D.SendCommentDelegate(flowview_SendComment);

            flowdata.SetNewTimer += new FlowData.SetTimer(flowdata_SetNewTimer);

            flowdata.SetProbandData += new FlowData.SetProband(flowdata_SetProbandData);

#if (DEBUG)
            ShowAllResources();
#endif
            BackButton.Text = Properties.Resources.Back;
            BackButton.Location = new Point(0, 0);
            BackButton.UseCompatibleTextRendering = true;
            this.Controls.Add(BackButton);
            BackButton.Click += new EventHandler(BackButton_Click);
            BackButton.Name = "BackButton";
            BackButton.Hide();

            if (StartScreen.Licence.CheckValidEntriesCode())
            {
                if (StartScreen.Licence.CheckLicenceCode())
                {
                    LicenceAvailable = true;
                }
            }
        }

        private void flowdata_SetProbandData(string data)
        {
            StartScreen.ProbandData = data.Split('|');
            StartScreen.SetProbandData(data);
        }

        private void flowdata_SetNewTimer(int timer)
        {
            MEASURE_TIMER = timer;
            flowview.setMeasureTimer(timer);
        }

        private void SaveBox_OpenLicenceScreen()
        {
            StartScreen.Licence.ShowDialog();
        }

        /**************************************************************************/
        /****                            Debug-Methoden                         ***/
        /**************************************************************************/

        private static void ShowAllResources()
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            String[] names = myAssembly.GetManifestResourceNames();
            string res = "";
            foreach (string name in names)
            {
                res += name + '\n';
            }
            MessageBox.Show("Verfügbare Ressource-Namen:" + '\n' + res);
        }

        private void SaveBox_ProbandData()
        {
            StartScreen.StartProbandQuest_Click(this, null);
            EnterExportData();
        }

        private void EnterExportData()
        {
            String[] FlowData = new String[7];
            String[] ViewData = new String[5];
            try
            {
                DataView.Window_DrawFlowData(flowdata._DataView, filmfenster.getVideoPosition(), filmfenster.getVideoDuration(), false);
                ViewData = DataView.SendData();
            }
            catch (Exception) { }
            FlowData[0] = ViewData[0];
            FlowData[1] = ViewData[1];
            FlowData[2] = ViewData[2];
            FlowData[3] = flowdata.sendFlowData();
            FlowData[4] = filmfenster.getVideoDuration().ToString();
            FlowData[5] = StartScreen.ProbandData[0] + "|" + StartScreen.ProbandData[1] + "|" + StartScreen.ProbandData[2] + "|" + StartScreen.ProbandData[3] + "|" + StartScreen.ProbandData[4] + "|" + StartScreen.ProbandData[5] + "|" + StartScreen.ProbandData[6];
            FlowData[6] = flowview.SendAreaNames();

            SaveBox.EnterData(FlowData);
        }

        private void flowview_SetVideoTime(double Time)
        {
            filmfenster.setVideoPosition(Time);
            VideoTrackBar.Value = System.Convert.ToInt16(Time / filmfenster.getVideoDuration() * 100);
        }

        private void SaveBox_LoadData()
        {
            filmfenster.PauseVideo();
            VideoTrackCounter.Stop();
            SaveBox.Hide();
            this.Controls.RemoveByKey("SaveBox");

            this.Controls.RemoveByKey("VideoPanel");
            this.Controls.RemoveByKey("VideoForm");

            this.Controls.RemoveByKey("DataView");
            filmfenster.CloseVideoWindow();

            //hide and clear saved flow data
            flowdata._DataView.Nodes.Clear();
            flowdata._DataView.Hide();
            VideoTrackBar.Hide();
            VideoPlayButton.Hide();
            DataView = null;
            StartScreen.Enabled = true;
            StartScreen.Show();
            flowview.Hide();
            Commentbox.Hide();
        }

        private void SaveBox_SaveData(String Filename_Data)
        {
            try
            {
                String QuestData = StartScreen.ProbandData[0] + "|" + StartScreen.ProbandData[1] + "|" + StartScreen.ProbandData[2] + "|" + StartScreen.ProbandData[3] + "|" + StartScreen.ProbandData[4] + "|" + StartScreen.ProbandData[5] + "|" + StartScreen.ProbandData[6];

                flowdata.SaveFile(Filename_Data, MEASURE_TIMER, QuestData);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /**************************************************************************/
        /****                       Trackbar function                           ***/
        /**************************************************************************/
        private void Form1_UpdateTrack(double VideoTime, double VideoDuration)
        {
            updateCounter += 1;
            if (updateCounter == 10)
            {
                int value = System.Convert.ToInt16(VideoTime / VideoDuration * 100);
                if (value <= 100)
                    VideoTrackBar.Value = value;
                updateCounter = 0;
                this.Text = Title + " " + Properties.Resources.Time + ": " + VideoTime.ToString("########.") + " sec.";

            }
        }

        private void setupTrackbar(Point new_Location)
        {
            if (this.Controls.ContainsKey("VideoTrackBar"))
            {
                this.Controls.RemoveByKey("VideoTrackBar");
            }
            VideoTrackBar.Size = new System.Drawing.Size(600, 10);
            VideoTrackBar.Location = new_Location;
            VideoTrackBar.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            VideoTrackBar.TickFrequency = 1;
            VideoTrackBar.Maximum = 100;
            VideoTrackBar.Name = "VideoTrackBar";
            VideoTrackBar.Value = 0;
            VideoTrackBar.PerformLayout();
            this.Controls.Add(VideoTrackBar);
        }

        private void setupCommentBox(Point new_Location)
        {
            if (this.Controls.ContainsKey("CommentBox"))
            {
                this.Controls.RemoveByKey("CommentBox");
            }
            Commentbox.Location = new_Location;
            Commentbox.Multiline = true;
            Commentbox.Size = new System.Drawing.Size(310, 40);
            Commentbox.Enabled = false;
            Commentbox.Name = "CommentBox";
            this.Controls.Add(Commentbox);
        }

        private void setupPlayButton(Point new_Location)
        {
            if (this.Controls.ContainsKey("VideoPlayButton"))
            {
                this.Controls.RemoveByKey("VideoPlayButton");
            }

            VideoPlayButton.UseCompatibleTextRendering = true;
            VideoPlayButton.AutoSize = true;
            VideoPlayButton.Text = Properties.Resources.VideoPlayButton_Play;
            VideoPlayButton.Location = new_Location;
            VideoPlayButton.Name = "VideoPlayButton";
            this.Controls.Add(VideoPlayButton);
        }

        /**************************************************************************/
        /****                       Analyze Data Screen                         ***/
        /**************************************************************************/

        private void StartScreen_Start_Analyzing_Click(string Filename_Video, string Filename_Data)
        {
            Boolean error = false;

            StartScreen.Enabled = false;
            StartScreen.Hide();
            flowview.CreateFlowViewPanel(this, new System.Drawing.Point(440, 20), new System.Drawing.Size(300, 300));

            flowview.setMeasureTimer(MEASURE_TIMER);

            flowdata.CreateFlowDataView(this, new System.Drawing.Point(650, 330), new System.Drawing.Size(180, 270));

            if (DataView == null)
            {
                DataView = new DataView();
                DataView.CreateDataViewTabControl(this, new System.Drawing.Point(20, 420), new System.Drawing.Size(400, 200));
                DataView.SetFlowViewSize(flowview.Size);
            }
            else
            {
                DataView.SetFlowViewSize(flowview.Size);
            }


            if (Filename_Data != "Data")
            {

                if (filmfenster == null)
                {
                    filmfenster = new video();
                    filmfenster.CreateVideoPanel(this, new System.Drawing.Point(20, 20), new System.Drawing.Size(400, 300));
                }
                else
                {
                    filmfenster.ReopenVideoWindow(new System.Drawing.Point(20, 20), new System.Drawing.Size(400, 300));
                }
                try
                {
                    flowdata.LoadFile(Filename_Data);
                }
                catch (Exception)
                {
                    MessageBox.Show(Properties.Resources.Wrong_File_Type_Error);
                    error = true;
                    StartScreen.Enabled = true;
                    StartScreen.Show();
                    return;
                }

            }
            else
            {
                QuestForm.Hide();
                this.Controls.RemoveByKey("VideoPanel");
                this.Controls.RemoveByKey("VideoForm");
                Measurement = false;

                if (filmfenster == null)
                {
                    filmfenster = new video();
                    filmfenster.CreateVideoPanel(this, new System.Drawing.Point(20, 20), new System.Drawing.Size(400, 300));
                }
                else
                {
                    filmfenster.ReopenVideoWindow(new System.Drawing.Point(20, 20), new System.Drawing.Size(400, 300));
                }
            }


            try
            {
                filmfenster.OpenVideo(Filename_Video);
            }
            catch (Exception)
            {
                error = true;

            }

            if (!error)
            {
                try
                {
                    DrawFlowData(flowdata._DataView, filmfenster.getVideoPosition(), filmfenster.getVideoDuration(), false);
                } catch(Exception e) {
                    MessageBox.Show("Form1.cs " + e.Message);
                }
                flowview.CreateFlowViewPanel(this, new System.Drawing.Point(440, 20), new System.Drawing.Size(300, 300));

                if (DataView == null)
                {
                    DataView = new DataView();
                    DataView.CreateDataViewTabControl(this, new System.Drawing.Point(20, 420), new System.Drawing.Size(400, 200));
                    DataView.SetFlowViewSize(flowdata.Size);
                }
                else
                {
                    DataView.SetFlowViewSize(flowdata.Size);
                }

                SaveBox.CreateSaveBoxPanel(this, new System.Drawing.Point(440, 330), new System.Drawing.Size(150, 290));
                flowdata.CreateFlowDataView(this, new System.Drawing.Point(650, 330), new System.Drawing.Size(180, 270));

                setupTrackbar(new System.Drawing.Point(20, 320));
                setupPlayButton(new System.Drawing.Point(20, 380));
                setupCommentBox(new System.Drawing.Point(110, 376));

                VideoTrackBar.Show();
                VideoPlayButton.Show();
                Commentbox.Show();
                VideoTrackBar.Enabled = true;
                VideoPlayButton.Show();
                SaveBox.Show();
                flowview.Show();

                EnterExportData();
            }
            else
            {
                DataView.Destroy(this);
                if (DataView == null)
                {
                    DataView = new DataView();
                }
                this.Controls.RemoveByKey("DataView");
                DataView = null;
                flowdata._DataView.Nodes.Clear();

                StartScreen.Enabled = true;
                StartScreen.Show();
            }

            Form1_ClientSizeChanged(this, null);
        }

        private void flowview_SendComment(string Text)
        {
            Text = Text.Split('\r')[0];
            Commentbox.Text = Text;
        }

        /**************************************************************************/
        /****                      Measurement Screen                           ***/
        /**************************************************************************/

        private void StartScreen_Start_Measurement_Click(string Filename_Video, Boolean LicenceStatus)
        {

            StartScreen.Enabled = false;
            StartScreen.Hide();

            if (filmfenster == null)
            {
                filmfenster = new video();
                float scale = 0.9f;
                int video_width, video_height;
                video_width = System.Convert.ToInt16(this.Size.Width * scale);
                video_height = System.Convert.ToInt16(this.Size.Height * scale);
                filmfenster.VideoEnds += new video.VideoEnd(filmfenster_VideoEnds);
                filmfenster.CreateVideoPanel(this, new Point((this.Size.Width - video_width) / 2, 20), new System.Drawing.Size(video_width, video_height));
            }
            else
            {
                filmfenster.ReopenVideoWindow(new Point((Size.Width - 400) / 2, 20), new System.Drawing.Size(400, 300));
            }

            try
            {
                filmfenster.OpenVideo(Filename_Video);
            }
            catch (Exception)
            {
                StartScreen.Enabled = true;
                StartScreen.Show();
                throw;
            }

            BackButton.Show();
            flowview.CreateFlowViewPanel(this, new Point(440, 20), new Size(300, 300));
            flowview.Hide();

            flowdata.CreateFlowDataView(this, new Point(550, 330), new Size(150, 250));

            setupTrackbar(new System.Drawing.Point((Size.Width - 600) / 2, 20 + filmfenster.getSize().Height));
            VideoTrackBar.Enabled = false;
            VideoPlayButton.Hide();

            Commentbox.Hide();

            QuestForm.Hide();
            QuestionCounter = 0;
            startMeasurement();

        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            filmfenster.PauseVideo();
            VideoTrackCounter.Stop();
            if (myTimer != null)
            {
                myTimer.Stop();
            }
            QuestForm.Hide();
            filmfenster.CloseVideoWindow();

            this.Controls.RemoveByKey("VideoPanel");

            //hide and clear saved flow data
            flowdata._DataView.Nodes.Clear();
            flowdata._DataView.Hide();
            VideoTrackBar.Hide();
            VideoPlayButton.Hide();

            BackButton.Hide();
            StartScreen.Enabled = true;
            StartScreen.Show();
            Measurement = false;
        }




        private void VideoTrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            filmfenster.setVideoPosition(VideoTrackBar.Value * filmfenster.getVideoDuration() / 100);
            VideoTrackCounter.Start();
        }

        private void VideoTrackBar_MouseDown(object sender, MouseEventArgs e)
        {
            filmfenster.setVideoPosition(VideoTrackBar.Value * filmfenster.getVideoDuration() / 100);
            VideoTrackCounter.Stop();
        }

        /*************************************************************************/
        /****                    start measurement function                   ****/
        /*************************************************************************/
        public void startMeasurement()
        {
            QuestForm.CreateQuestionnaire(this, new System.Drawing.Point((Size.Width - 600) / 2, 360), new System.Drawing.Size(0, 0));
            QuestForm.ReadQuestData -= new Questionnaire.ContinueButtonPressedDelegate(CopyQuestData);
            QuestForm.ReadQuestData += new Questionnaire.ContinueButtonPressedDelegate(CopyQuestData);

            QuestForm.Enabled = false;


            flowdata._DataView.Nodes.Clear();
            filmfenster.PlayVideo();
            VideoTrackCounter.Start();
            filmfenster.VideoEnds -= new video.VideoEnd(filmfenster_VideoEnds);
            filmfenster.VideoEnds += new video.VideoEnd(filmfenster_VideoEnds);

            if (myTimer == null)
            {
                myTimer = new System.Timers.Timer();
            }
            myTimer.Elapsed -= new ElapsedEventHandler(myTimer_Elapsed);
            myTimer.Elapsed += new ElapsedEventHandler(myTimer_Elapsed);
            myTimer.Interval = MEASURE_TIMER;
            myTimer.Start();
            Measurement = true;

            Form1_ClientSizeChanged(this, null);
        }

        /*************************************************************************/
        /****                         ended the video                         ****/
        /*************************************************************************/
        private void filmfenster_VideoEnds()
        {
            if (Measurement && myTimer != null)
            {
                Questionaire = true;
                Form1_ClientSizeChanged(this, null);
                myTimer.Stop();
                myTimer.Dispose();
                myTimer = null;
                VideoTrackCounter.Stop();
                this.Invoke(NewRound);
            }
        }

        /*************************************************************************/
        /****             copying the data from the questionnaire             ****/
        /*************************************************************************/
        private void CopyQuestData(string Data)
        {
            double TimeIndex = filmfenster.getVideoPosition();
            double Duration = filmfenster.getVideoDuration();
            flowdata._DataView.Nodes.Add("TimeIndex", "TimeIndex: " + TimeIndex.ToString());
            int last_pos = flowdata._DataView.Nodes.Count - 1;

            string[] QuestionData = Data.Split('|');
            flowdata._DataView.Nodes[last_pos].Nodes.Add("Anforderung", QuestionData[0]);
            flowdata._DataView.Nodes[last_pos].Nodes.Add("Fähigkeit", QuestionData[1]);
            flowdata._DataView.Nodes[last_pos].Nodes.Add("Erregung", QuestionData[2]);

            flowdata._DataView.Nodes[last_pos].Nodes.Add("Gefühl", QuestionData[3]);
            flowdata._DataView.Nodes[last_pos].Nodes.Add("Kommentar", QuestionData[4]);

            QuestForm.Enabled = false;
            QuestionCounter++;

            if (LicenceAvailable)
            {
                if (TimeIndex < Duration && Measurement)
                {
                    DrawFlowData(flowdata._DataView, TimeIndex, Duration, true);
                    Questionaire = false;
                    filmfenster.PlayVideo();
                    myTimer.Start();
                    VideoTrackCounter.Start();
                    Form1_ClientSizeChanged(this, null);
                    return;
                }
                else
                {
                    DrawFlowData(flowdata._DataView, TimeIndex, Duration, false);
                    BackButton.Hide();
                    flowview.Show();
                    StartScreen_Start_Analyzing_Click(StartScreen.VideoFileName.Text, "Data");
                }
            }
            else
            {
                if (QuestionCounter > 4 || Convert.ToInt16(TimeIndex) == Convert.ToInt16(Duration))
                {
                    double timer = MEASURE_TIMER / 1000;
                    double NewTime = TimeIndex + timer;
                    while (NewTime < Duration)
                    {

                        flowdata._DataView.Nodes.Add("TimeIndex", "TimeIndex: " + NewTime.ToString());
                        last_pos = flowdata._DataView.Nodes.Count - 1;
                        QuestionData = "3|3|3|3||".Split('|');
                        flowdata._DataView.Nodes[last_pos].Nodes.Add("Anforderung", QuestionData[0]);
                        flowdata._DataView.Nodes[last_pos].Nodes.Add("Fähigkeit", QuestionData[1]);
                        flowdata._DataView.Nodes[last_pos].Nodes.Add("Erregung", QuestionData[2]);
                        flowdata._DataView.Nodes[last_pos].Nodes.Add("Gefühl", QuestionData[3]);
                        flowdata._DataView.Nodes[last_pos].Nodes.Add("Kommentar", QuestionData[4]);

                        NewTime += timer;
                    }

                    DrawFlowData(flowdata._DataView, TimeIndex, Duration, false);
                    BackButton.Hide();
                    flowview.Show();
                    StartScreen_Start_Analyzing_Click(StartScreen.VideoFileName.Text, "Data");
                }
                else
                {
                    DrawFlowData(flowdata._DataView, TimeIndex, Duration, true);
                    Questionaire = false;
                    filmfenster.PlayVideo();
                    myTimer.Start();
                    VideoTrackCounter.Start();
                    Form1_ClientSizeChanged(this, null);
                }

            }
        }



        #region EventHandler
        /***************/
        /*  counter  ***/
        /***************/
        private void myTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Questionaire = true;
            myTimer.Stop();
            VideoTrackCounter.Stop();
            try
            {
                this.Invoke(NewRound);
                this.Invoke(Shrink);
                filmfenster.PauseVideo();
                this.Invoke(MoveTrackbar);
            }
            catch (ObjectDisposedException ex)
            {
                Console.WriteLine("Caught: {0}", ex.Message);
            }
        }

        private void VideoTrackCounter_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (filmfenster != null)
                {
                    this.Invoke(UpdateTrack, filmfenster.getVideoPosition(), filmfenster.getVideoDuration());
                }
            }
            catch (ObjectDisposedException ex)
            {
                Console.WriteLine("Caught: {0}", ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("Caught: {0}", ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.InnerException != null ? ex.InnerException.Message : "");
            }

        }

        private void VideoPlayButton_Click(object sender, EventArgs e)
        {
            if (VideoPlayButton.Text == Properties.Resources.VideoPlayButton_Play)
            {
                VideoPlayButton.Text = Properties.Resources.VideoPlayButton_Pause;
                filmfenster.PlayVideo();
                VideoTrackCounter.Start();
            }
            else if (VideoPlayButton.Text == Properties.Resources.VideoPlayButton_Pause)
            {
                VideoPlayButton.Text = Properties.Resources.VideoPlayButton_Play;
                filmfenster.PauseVideo();
                VideoTrackCounter.Stop();
            }
        }

        #endregion


        private void Form1_ClientSizeChanged(object sender, EventArgs e)
        {
            float scale;
            if (Measurement)
            {
                scale = 0.9f;
            }
            else
            {
                scale = 0.5f;
            }
            if (StartScreen != null)
            {
                StartScreen.SetLocation(new Point((Size.Width - 400) / 2, (Size.Height - 400) / 2));
            }
            if (filmfenster != null)
            {
                int video_width = System.Convert.ToInt16(Size.Width * scale);
                int video_height = System.Convert.ToInt16(Size.Height * scale);
                if (Measurement && Questionaire)
                {

                    filmfenster.SetSize(new Size(video_width / 2, video_height / 2));
                    filmfenster.SetPosition(new Point((Size.Width - video_width / 2) / 2, 20));

                }
                if (Measurement && !Questionaire)
                {
                    filmfenster.SetPosition(new Point((Size.Width - video_width) / 2, 20));
                    if (Size.Height - 150 > video_height / 0.9f)
                    {
                        filmfenster.SetSize(new Size(video_width, video_height));
                    }
                    else
                    {
                        double ratio = filmfenster.getAspectRatio();
                        int height = Size.Height - 150;
                        int width = System.Convert.ToInt32(height * ratio);
                        filmfenster.SetSize(new Size(width, height));
                        filmfenster.SetPosition(new Point((Size.Width - width) / 2, 20));
                    }
                }
                filmfenster.setVideoPosition(filmfenster.getVideoPosition());
                if (!Measurement)
                {
                    filmfenster.SetPosition(new Point(20, 20));
                    filmfenster.SetSize(new Size(video_width, video_height));
                }
                if (flowview != null)
                {
                    int flowview_width_height = System.Convert.ToInt16(video_width / filmfenster.getAspectRatio());
                    flowview.SetSize(new System.Drawing.Size(flowview_width_height, flowview_width_height));
                    flowview.SetLocation(new Point(40 + video_width, 20));

                    if (DataView != null)
                    {
                        DataView.SetFlowViewSize(flowview.Size);
                    }
                }
                if (DataView != null)
                {
                    DataView.SetLocation(new Point(20, 130 + filmfenster.getSize().Height));
                    DataView.SetFlowViewSize(flowview.Size);
                    DataView.SetSize(new System.Drawing.Size(filmfenster.getSize().Width, DataView.Size.Height));
                }
            }
            if (VideoTrackBar != null && filmfenster != null)
            {
                if (Measurement && Questionaire)
                {
                    VideoTrackBar.Location = new Point((Size.Width - 600) / 2, 20 + filmfenster.getSize().Height);
                }
                if (Measurement && !Questionaire)
                {
                    setupTrackbar(new Point((Size.Width - 600) / 2, 20 + filmfenster.getSize().Height));
                }
                if (!Measurement)
                {
                    VideoTrackBar.Location = new Point(20, 20 + filmfenster.getSize().Height);
                    VideoTrackBar.Size = new System.Drawing.Size(filmfenster.getSize().Width, 20);
                }

            }
            if (Commentbox != null && filmfenster != null)
            {
                if (!Measurement)
                {
                    Commentbox.Location = new Point(150, 80 + filmfenster.getSize().Height);
                    Commentbox.Size = new System.Drawing.Size(filmfenster.getSize().Width - 150, Commentbox.Size.Height);
                    Commentbox.Enabled = true;
                }
                if (Measurement)
                {
                    Commentbox.Location = new Point((Size.Width - 600) / 2, 80 + filmfenster.getSize().Height);
                }
            }
            if (QuestForm != null)
            {
                if (Measurement && Questionaire)
                {
                    QuestForm.SetPosition(new Point((Size.Width - 600) / 2, 80 + filmfenster.getSize().Height));
                }
            }
            if (VideoPlayButton != null && filmfenster != null && !Measurement)
            {
                VideoPlayButton.Location = new Point(20, 90 + filmfenster.getSize().Height);
            }
            if (SaveBox != null && filmfenster != null && !Measurement)
            {
                SaveBox.Location = new Point(40 + filmfenster.getSize().Width + filmfenster.getSize().Height - SaveBox.Size.Width, 40 + filmfenster.getSize().Height);
            }

        }

        private delegate void MoveTrackbarDelegate();
        private void Form1_MoveTrackbar()
        {
            Form1_ClientSizeChanged(this, null);
        }
        private void Form1_LocationChanged(object sender, EventArgs e)
        {

            if (filmfenster != null)
            {
                filmfenster.setVideoPosition(filmfenster.getVideoPosition());
            }
        }


        #region Delegates
        public delegate void Reactivate();       
        public delegate void ShrinkVideo();
        public delegate void RedrawTrack(double VideoTime, double VideoDuration);
        public delegate void UpdateFlowViewDelegate(TreeView FlowData, double Time, double Duration, bool runningMeasurement);
        #endregion
    }
}
