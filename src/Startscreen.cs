/*
 * A start panel that lets the user pick a video file and a data file, run a participant
 * questionnaire, see version and licence text, and start either measurement or analysis.
 * CreateStartScreenPanel must run first: it builds and wires every control, loads five remembered
 * paths per file list from the settings, and adds the panel to the given window. Start Measurement
 * is enabled once a video path is present, and Start Analysis once a data path is also set. The
 * start buttons raise their events through the parent control's Invoke, passing the chosen paths.
 * The licence check through LicenseForm decides the demo text, whether the licence button is
 * shown, and the flag passed with a measurement.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Deployment;
using System.Deployment.Application;
using System.Drawing;
using FlowPlayer.Properties;

namespace FlowPlayer
{
    /// <summary>
    /// Startscreen of Program
    /// </summary>
	class Startscreen : Panel
	{
        /// <summary>
        /// possible events after clicks
        /// </summary>
        public event StartMeasurementClick Start_Measurement_Click;   // Event declaration
        /// <summary>
        /// Raised only from the button handlers below, through Parent.Invoke, so subscribers run on
        /// the parent control's thread.
        /// </summary>
        public event StartAnalyzeClick Start_Analyzing_Click;   // Event declaration

        /// <summary>
        /// The questionnaire dialog; it is reused across clicks, and ProbandData holds its last
        /// result. The array is seven nulls until the questionnaire has been shown once.
        /// </summary>
        ProbandData pd = new ProbandData();
        public string[] ProbandData = new string[7];

        /// <summary>
        /// User Interface
        /// </summary>
        public ComboBox VideoFileName = new ComboBox();
        ComboBox DataFileName = new ComboBox();
        OpenFileDialog LoadFile = new OpenFileDialog();
        OpenFileDialog LoadData = new OpenFileDialog();
        Button StartMeasurement = new Button();
        Button StartAnalyzation = new Button();
        Button StartProbandQuest = new Button();
        Button EnterLicenceButton = new Button();
        /// <summary>
        /// licence agent
        /// </summary>
        public LicenseForm Licence = new LicenseForm();
        /// <summary>
        /// Licence text appended to the version label; UpdateStatusInfo rebuilds it on every
        /// licence check.
        /// </summary>
        string LicenceInfo="";
        Label Version_Label = new Label();
        /// <summary>
        /// languages that user can select
        /// </summary>
        public ComboBox LanguageSelection = new ComboBox();
        #region delegates
        /// <summary>
        /// delegates for events
        /// </summary>
        /// <param name="Filename_Video"></param>
        /// <param name="LicenceStatus"></param>
        public delegate void StartMeasurementClick(string Filename_Video, bool LicenceStatus);
        /// <summary>
        /// The argument order of these delegates matches the object arrays passed to Parent.Invoke,
        /// so changing a signature means changing those arrays too.
        /// </summary>
        public delegate void StartAnalyzeClick(string Filename_Video, string Filename_Data);
        public delegate void LoadDataClick();
        #endregion

        /// <summary>
        /// create start screen
        /// </summary>
        /// <param name="Window"></param>
        /// <param name="Location"></param>
        /// <param name="Size"></param>
        public void CreateStartScreenPanel(Form1 Window, Point Location, Size Size)
        {
            // Sets up the panel itself; child controls are added below, and the panel joins the
            // window only at the end.
            this.Location = Location;
            this.Size = Size;
            this.BackColor = Color.Beige;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Name = "StartScreen";
            this.AutoSize = true;
            // Each combo box is seeded from five saved slots, newest first; the FileOk handlers
            // keep that order when a new path is chosen.
            VideoFileName.Items.Add(Properties.Settings.Default.VideoFileComboList1);
            VideoFileName.Items.Add(Properties.Settings.Default.VideoFileComboList2);
            VideoFileName.Items.Add(Properties.Settings.Default.VideoFileComboList3);
            VideoFileName.Items.Add(Properties.Settings.Default.VideoFileComboList4);
            VideoFileName.Items.Add(Properties.Settings.Default.VideoFileComboList5);
            DataFileName.Items.Add(Properties.Settings.Default.DataFileComboList1);
            DataFileName.Items.Add(Properties.Settings.Default.DataFileComboList2);
            DataFileName.Items.Add(Properties.Settings.Default.DataFileComboList3);
            DataFileName.Items.Add(Properties.Settings.Default.DataFileComboList4);
            DataFileName.Items.Add(Properties.Settings.Default.DataFileComboList5);
            // Load game video
            GroupBox GameVideoGroupBox = new GroupBox();
            GameVideoGroupBox.Text = Properties.Resources.Load_Game_Video_Button;
            GameVideoGroupBox.Location = new Point(10, 10);
            GameVideoGroupBox.AutoSize = true;
            // The zero size together with AutoSize lets the group box grow to fit its child combo
            // box and button.
            GameVideoGroupBox.Size = new Size(0, 0);
            this.Controls.Add(GameVideoGroupBox);

            VideoFileName.Location = new Point(10, 20);
            VideoFileName.Size = new Size(300, 20);
            GameVideoGroupBox.Controls.Add(VideoFileName);
            // TextChanged fires both for typing and for picking a remembered entry, so either way
            // can enable Start Measurement.
            VideoFileName.TextChanged += new EventHandler(VideoFileName_TextChanged);

            Button VideoLoadButton = new Button();
            VideoLoadButton.UseCompatibleTextRendering = true;
            VideoLoadButton.Location = new Point(320, 20);
            VideoLoadButton.Size = new Size(50, 20);
            VideoLoadButton.AutoSize = true;
            VideoLoadButton.Text = Properties.Resources.Select_Button;
            GameVideoGroupBox.Controls.Add(VideoLoadButton);
            VideoLoadButton.Click += new EventHandler(VideoLoadButton_Click);

            ////////////// DATA FILE

            GroupBox FlowDataGroupBox = new GroupBox();
            FlowDataGroupBox.Text = Properties.Resources.Load_Flow_Data_Button;
            FlowDataGroupBox.Location = new Point(10, 80);
            FlowDataGroupBox.AutoSize = true;
            FlowDataGroupBox.Size = new Size(0, 0);
            this.Controls.Add(FlowDataGroupBox);
            DataFileName.Location = new Point(10, 20);
            DataFileName.Size = new Size(300, 20);
            FlowDataGroupBox.Controls.Add(DataFileName);
            DataFileName.TextChanged += new EventHandler(DataFileName_TextChanged);

            Button DataLoadButton = new Button();
            DataLoadButton.UseCompatibleTextRendering = true;
            DataLoadButton.Location = new Point(320, 20);
            DataLoadButton.Size = new Size(50, 20);
            DataLoadButton.AutoSize = true;
            DataLoadButton.Text = Properties.Resources.Select_Button;
            FlowDataGroupBox.Controls.Add(DataLoadButton);
            DataLoadButton.Click += new EventHandler(DataLoadButton_Click);


            ////////////////  Start buttons

            int ButtonWidth = 120;
            // Every start button is 40 pixels high.
            int ButtonHeigth = 80 / 2;
            StartProbandQuest.UseCompatibleTextRendering = true;
            StartProbandQuest.Location = new Point(10, 150);
            StartProbandQuest.Size = new Size(ButtonWidth, ButtonHeigth);
            StartProbandQuest.Text = Properties.Resources.Start_Proband_Quest_Button;
            StartProbandQuest.Enabled = true;
            this.Controls.Add(StartProbandQuest);
            StartProbandQuest.Click += new EventHandler(StartProbandQuest_Click);

            StartMeasurement.UseCompatibleTextRendering = true;
            // With 120-pixel buttons the x positions are 10, 140 and 270, which leaves a 10-pixel
            // gap between neighbours.
            StartMeasurement.Location = new Point(20 + ButtonWidth, 150);
            StartMeasurement.Size = new Size(ButtonWidth, ButtonHeigth);
            StartMeasurement.Text = Properties.Resources.Start_Flow_Measurement_Button;
            // Stays disabled until a video path appears; neither handler below ever disables it
            // again.
            StartMeasurement.Enabled = false;
            this.Controls.Add(StartMeasurement);
            StartMeasurement.Click += new EventHandler(this.StartMeasurement_Click);

            StartAnalyzation.UseCompatibleTextRendering = true;
            StartAnalyzation.Location = new Point(30 + ButtonWidth + ButtonWidth, 150);
            StartAnalyzation.Size = new Size(ButtonWidth, ButtonHeigth);
            StartAnalyzation.Text = Properties.Resources.Analyze_Flow_Data_Button;
            StartAnalyzation.Enabled = false;
            this.Controls.Add(StartAnalyzation);
            StartAnalyzation.Click += new EventHandler(StartAnalyzation_Click);

            EnterLicenceButton.UseCompatibleTextRendering = true;
            EnterLicenceButton.Location = new Point(30 + ButtonWidth + ButtonWidth, 350);
            EnterLicenceButton.Size = new Size(ButtonWidth, ButtonHeigth);
            EnterLicenceButton.Text = Properties.Resources.GetLicence_Button;
            // Starts disabled; UpdateStatusInfo enables and shows it only while the licence
            // entries fail the check.
            EnterLicenceButton.Enabled = false;
            this.Controls.Add(EnterLicenceButton);
            EnterLicenceButton.Click += new EventHandler(EnterLicenceButton_Click);

            //////////////// Version

            Version_Label.Location = new Point(20, 200);
            Version_Label.AutoSize = true;
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            string ProgramVersion;
            try
            {
                // CurrentDeployment throws when the program is not running as a ClickOnce
                // deployment, so the catch falls back to the assembly version.
                ProgramVersion = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
            }
            catch (Exception e)
            {
                // This is can happen if running in debug mode!!!
                ProgramVersion = myAssembly.GetName().Version.ToString();
            }
            Version_Label.UseCompatibleTextRendering = true;

            // Runs before the label text is assigned at 187, so on this first call only
            // LicenceInfo matters; anything the licensed branch writes into the still-empty label
            // is overwritten at 187 and restored by the append at 189.
            UpdateStatusInfo();

            int BuildNumber = myAssembly.GetName().Version.Build;
            int Revision = myAssembly.GetName().Version.Revision;
            DateTime dtExeDate = new DateTime(2000, 1, 1, 0, 0, 0);
            dtExeDate = dtExeDate.AddDays(BuildNumber);
            dtExeDate = dtExeDate.AddSeconds(Revision * 2);
            // The text ends with the Lizenziert resource followed by a newline. UpdateStatusInfo
            // later cuts the text back to the end of that resource to replace the demo lines.
            Version_Label.Text = Properties.Resources.GFAT_Name + "\n" + Properties.Resources.Version + ProgramVersion + "\n" + Properties.Resources.BuildDate + ": " + dtExeDate.ToString() + "\n" + "\n" + Resources.LeagalLine + "\n" + "\n" + FlowPlayer.Properties.Resources.Website + "\n" + "\n" + Resources.Lizenziert + " " + "\n";
            this.Controls.Add(Version_Label);
            Version_Label.Text += LicenceInfo;

            // Subscribed so that accepting a licence in the dialog refreshes the label and the
            // licence button at once.
            Licence.Licence_Accepted += new LicenseForm.LicenceAccepted(Licence_Licence_Accepted);
			Window.Controls.Add(this);
        }

        private void Licence_Licence_Accepted()
        {
            UpdateStatusInfo();
        }

        /// <summary>
        /// licenceinfos are updated
        /// </summary>
        private void UpdateStatusInfo()
        {
            // When the entries fail the check, the demo text and System-ID are written only to
            // LicenceInfo, not to the label; they reach the label through the append in
            // CreateStartScreenPanel.
            if (!Licence.CheckValidEntriesCode())
            {
                LicenceInfo = Properties.Resources.DEMOUser;
                EnterLicenceButton.Enabled = true;
                EnterLicenceButton.Show();
                EnterLicenceButton.Enabled = true;
                LicenceInfo += "\nSystem-ID: " + Properties.Settings.Default.SystemCode;
            }
            else
            {
                if (!Licence.CheckValidEntriesCode())
                {
                    LicenceInfo = Properties.Resources.DEMOUser;
                    EnterLicenceButton.Enabled = true;
                    EnterLicenceButton.Show();
                    EnterLicenceButton.Enabled = true;
                }
                else
                {
                    // Licensed path: the licence text becomes the user name and company from the
                    // settings.
                    LicenceInfo = "";
                    LicenceInfo += "\n" + Properties.Settings.Default.UserName + "\n" + Properties.Settings.Default.UserCompany;
                    // If demo text is showing, the label is cut back to the end of the first
                    // Lizenziert occurrence, which drops the demo line and System-ID before the
                    // user lines are appended. Without demo text the user lines are appended
                    // again.
                    if (Version_Label.Text.Contains(Properties.Resources.DEMOUser))
                    {
                        Version_Label.Text = Version_Label.Text.Substring(0, Version_Label.Text.IndexOf(Properties.Resources.Lizenziert) + Properties.Resources.Lizenziert.Length);
                    }
                    Version_Label.Text += "\n" + LicenceInfo;
                    EnterLicenceButton.Enabled = false;
                    EnterLicenceButton.Hide();
                }
            }
        }

        /// <summary>
        /// clicking on enterlicencebutton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnterLicenceButton_Click(Object sender, EventArgs e)
        {
            // Blocks until the licence dialog closes; an accepted licence comes back through
            // Licence_Accepted, not through this call.
            Licence.ShowDialog();
        }

        /// <summary>
        /// sets data for proband
        /// </summary>
        /// <param name="data"></param>
        public void SetProbandData(string data)
        {
            // Hands the string straight to the questionnaire dialog; its format is whatever
            // ProbandData.setData expects.
            pd.setData(data);
        }

        /// <summary>
        /// start proband questionaire
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void StartProbandQuest_Click(Object sender, EventArgs e)
        {
            // ShowDialog blocks, and the result is read after the dialog closes, however it was
            // closed.
            pd.ShowDialog();
            ProbandData = pd.getData();
        }
        /// <summary>
        /// fileselector - datafile changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DataFileName_TextChanged(object sender, EventArgs e)
        {
            // Analysis also needs measurement to be enabled; clearing the text does not disable
            // anything.
            if ((DataFileName.Text != "") && StartMeasurement.Enabled)
            {
                StartAnalyzation.Enabled = true;
            }
        }
        /// <summary>
        /// fileselector - videofile changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void VideoFileName_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text enables measurement; the path is not checked for existence here.
            if (VideoFileName.Text != "")
            {
                StartMeasurement.Enabled = true;
            }
        }
        /// <summary>
        /// analyze datafile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		void StartAnalyzation_Click(Object sender, EventArgs e)
		{
            try
            {
                // Invoke runs the subscribers with the video path and the data path, in that
                // order. GetBaseException reports the innermost exception, so a failure inside a
                // handler shows its own message.
                Parent.Invoke(Start_Analyzing_Click, new Object[] { VideoFileName.Text, DataFileName.Text});
            }
            catch (Exception ex)
            {
                MessageBox.Show("startscreen.cs " + ex.GetBaseException().Message, Properties.Resources.Wrong_File_Type_Error);
            }
		}

        /// <summary>
        /// starts measurement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void StartMeasurement_Click(Object sender, EventArgs e)
		{
            // The flag is true only when both licence checks pass. Failing entries show the demo
            // warning, but measurement still starts with false. Valid entries with a failing
            // licence code also give false, without a warning.
            bool LicenceStatus = false;
            if (Licence.CheckValidEntriesCode())
            {
                if (Licence.CheckLicenceCode())
                {
                    LicenceStatus = true;
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.DemoWarning, "Info");
            }
            try
            {
                // Measurement receives only the video path; the data path is not used here.
                Parent.Invoke(Start_Measurement_Click, new Object[] { VideoFileName.Text, LicenceStatus });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.Wrong_File_Type_Error);
            }
		}
        /// <summary>
        /// load datafile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		void DataLoadButton_Click(Object sender, EventArgs e)
		{
            // Removing before adding keeps exactly one FileOk subscription however often the
            // button is clicked. Removing a delegate that is not subscribed does nothing.
            LoadData.Filter = Properties.Resources.Load_Data_Filter;
            LoadData.FileOk -= new CancelEventHandler(LoadData_FileOk);
            LoadData.FileOk += new CancelEventHandler(LoadData_FileOk);
            LoadData.ShowDialog();
            // Re-runs the enabling check after the dialog closes, whether with OK or Cancel; the
            // handler ignores its arguments, so null is accepted.
            DataFileName_TextChanged(this, null);
		}

        /// <summary>
        /// clicking ok to load datafile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LoadData_FileOk(Object sender, CancelEventArgs e)
        {
            
            // CheckFileExists is the dialog's option, true by default, not a test of the chosen
            // file. With it set, the dialog itself refuses paths that do not exist.
            if (LoadData.CheckFileExists)
            {
                //Update the file list in the settings file.
                if (!DataFileName.Items.Contains(LoadData.FileName))
                {
                    Properties.Settings.Default.DataFileComboList5 = Properties.Settings.Default.DataFileComboList4;
                    Properties.Settings.Default.DataFileComboList4 = Properties.Settings.Default.DataFileComboList3;
                    Properties.Settings.Default.DataFileComboList3 = Properties.Settings.Default.DataFileComboList2;
                    Properties.Settings.Default.DataFileComboList2 = Properties.Settings.Default.DataFileComboList1;
                    Properties.Settings.Default.DataFileComboList1 = LoadData.FileName;
                    Properties.Settings.Default.Save();
                    DataFileName.Items.Clear();
                    DataFileName.Items.Add(Properties.Settings.Default.DataFileComboList1);
                    DataFileName.Items.Add(Properties.Settings.Default.DataFileComboList2);
                    DataFileName.Items.Add(Properties.Settings.Default.DataFileComboList3);
                    DataFileName.Items.Add(Properties.Settings.Default.DataFileComboList4);
                    DataFileName.Items.Add(Properties.Settings.Default.DataFileComboList5);                    
                }
                // Setting Text also raises DataFileName_TextChanged, which applies the same
                // enabling rule.
                DataFileName.Text = LoadData.FileName;
                if (StartMeasurement.Enabled)
                {
                    StartAnalyzation.Enabled = true;
                }
            }
            
        }
        /// <summary>
        /// load video file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		void VideoLoadButton_Click(Object sender, EventArgs e)
		{
            LoadFile.Filter = Properties.Resources.Load_Video_Filter;
            LoadFile.FileOk -= new CancelEventHandler(LoadFile_FileOk);
            LoadFile.FileOk += new CancelEventHandler(LoadFile_FileOk);
            // Single selection guarantees that FileName holds exactly one path.
            LoadFile.Multiselect = false;
            LoadFile.ShowDialog();
		}

        /// <summary>
        /// click ok to load videofile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LoadFile_FileOk(object sender, CancelEventArgs e)
        {
            if (LoadFile.CheckFileExists)
            {
                //Update the file list in the settings file.
                if (!VideoFileName.Items.Contains(LoadFile.FileName))
                {
                    Properties.Settings.Default.VideoFileComboList5 = Properties.Settings.Default.VideoFileComboList4;
                    Properties.Settings.Default.VideoFileComboList4 = Properties.Settings.Default.VideoFileComboList3;
                    Properties.Settings.Default.VideoFileComboList3 = Properties.Settings.Default.VideoFileComboList2;
                    Properties.Settings.Default.VideoFileComboList2 = Properties.Settings.Default.VideoFileComboList1;
                    Properties.Settings.Default.VideoFileComboList1 = LoadFile.FileName;
                    Properties.Settings.Default.Save();
                    VideoFileName.Items.Clear();
                    VideoFileName.Items.Add(Properties.Settings.Default.VideoFileComboList1);
                    VideoFileName.Items.Add(Properties.Settings.Default.VideoFileComboList2);
                    VideoFileName.Items.Add(Properties.Settings.Default.VideoFileComboList3);
                    VideoFileName.Items.Add(Properties.Settings.Default.VideoFileComboList4);
                    VideoFileName.Items.Add(Properties.Settings.Default.VideoFileComboList5);                    
                }
                // Setting the text also raises VideoFileName_TextChanged, so the next line repeats
                // what that handler does.
                VideoFileName.Text = LoadFile.FileName;
                StartMeasurement.Enabled = true;
                // This looks only at the data dialog's own FileName, which stays empty until that
                // dialog has been confirmed; a data path typed into the combo box does not count
                // here.
                if ((LoadData.FileName != "") && LoadData.CheckFileExists)
                {
                    StartAnalyzation.Enabled = true;
                }
            }
        }

        /// <summary>
        /// sets size of panel
        /// </summary>
        /// <param name="NewSize"></param>
        public void SetSize(Size NewSize)
        {
            // Lets the owning window resize the panel after CreateStartScreenPanel has placed it.
            this.Size = NewSize;
        }

        /// <summary>
        /// sets location of panel
        /// </summary>
        /// <param name="Location"></param>
        public void SetLocation(Point Location)
        {
            // Lets the owning window move the panel; child positions are relative to the panel, so
            // they move with it.
            this.Location = Location;
        }
	}
}
