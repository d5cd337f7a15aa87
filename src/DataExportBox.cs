/*
 * Provides a beige panel, hosted by a Form1 window, with save, CSV-export, proband-data and load
 * buttons. CreateSaveBoxPanel must run first to lay out the controls, wire the handlers and attach
 * the panel to the window, and EnterData then supplies the seven-slot data array that the save and
 * export buttons read. Save, load and proband actions do no work here; they raise events through
 * the parent control's Invoke, so the host carries them out. Only the CSV export writes a file
 * itself, turning '|' and '~' delimited strings into semicolon-separated lines.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace FlowPlayer
{
    class DataExportBox : Panel
    {
        private Form1 ParentWindow;
        private Button SaveDataButton = new Button();
        private Button ExportDataButton = new Button();
        private Button ProbandDataButton = new Button();
        private GroupBox SaveGroup = new GroupBox();
        private GroupBox LoadGroup = new GroupBox();
        private SaveFileDialog SaveDialog = new SaveFileDialog();
        private SaveFileDialog SaveDataDialog = new SaveFileDialog();
        /// <summary>
        /// Slots as the export reads them: 0 names, 1 flow values, 2 experience, 3 raw data, 4
        /// total duration, 5 proband info, 6 area labels, each split on '|'.
        /// </summary>
        private string[] CSVDATA = new string[7];
        private Button LoadFileButton = new Button();

        /// <summary>
        /// Subscribers receive the file name chosen in SaveDialog.
        /// </summary>
        public delegate void SaveDataClick(string Filename_Data);
        public event SaveDataClick SaveData;

        public delegate void LoadDataClick();
        public event LoadDataClick LoadData;

        public delegate void ProbandDataClick();
        public event ProbandDataClick ProbandData;

        public delegate void OpenLicenceScreenClick();

        /// <summary>
        /// Each button handler is removed before it is added, so calling this again does not leave
        /// a button with two subscriptions.
        /// </summary>
        public void CreateSaveBoxPanel(Form1 Window, Point Location, Size Size)
        {
            this.Location = Location;
            this.Size = Size;
            this.AutoSize = true;
            this.BackColor = Color.Beige;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Name = "ExportBox";
            ParentWindow = Window;

            SaveGroup.Location = new Point(10, 10);
            // Starting at x = 10 and taking 20 from the panel width leaves a 10-pixel margin on
            // both sides.
            SaveGroup.Size = new Size(this.Size.Width - 20, 150);
            SaveGroup.AutoSize = true;
            SaveGroup.Text = Properties.Resources.Save_Data_Group;
            this.Controls.Add(SaveGroup);

            SaveDataButton.Location = new Point(10, 20);
            SaveDataButton.Text = Properties.Resources.Save_Data_Button;
            SaveDataButton.AutoSize = true;
            SaveDataButton.UseCompatibleTextRendering = true;
            SaveGroup.Controls.Add(SaveDataButton);

            ExportDataButton.Location = new Point(10, 60);
            ExportDataButton.Text = Properties.Resources.CSVExport;
            ExportDataButton.AutoSize = true;
            ExportDataButton.UseCompatibleTextRendering = true;
            SaveGroup.Controls.Add(ExportDataButton);
            ExportDataButton.Click -= new System.EventHandler(ExportDataButton_Click);
            ExportDataButton.Click += new System.EventHandler(ExportDataButton_Click);

            ProbandDataButton.Location = new Point(10, 100);
            ProbandDataButton.Text = Properties.Resources.ProbandDataButton;
            ProbandDataButton.AutoSize = true;
            ProbandDataButton.UseCompatibleTextRendering = true;
            SaveGroup.Controls.Add(ProbandDataButton);
            ProbandDataButton.Click -= new System.EventHandler(ProbandDataButton_Click);
            ProbandDataButton.Click += new System.EventHandler(ProbandDataButton_Click);

            // The save dialog uses the load filter, so saved files match what the load path
            // expects.
            SaveDialog.Filter = Properties.Resources.Load_Data_Filter;
            SaveDataButton.Click -= new System.EventHandler(SaveDataButton_Click);
            SaveDataButton.Click += new System.EventHandler(SaveDataButton_Click);
            SaveDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.SaveDialog_FileOk);

            LoadGroup.Location = new Point(10, 200);
            LoadGroup.Size = new Size(this.Size.Width - 20, 50);

            LoadGroup.Text = Properties.Resources.Load_Data_Group;
            this.Controls.Add(LoadGroup);

            LoadFileButton.Text = Properties.Resources.Load_Files_Button;
            LoadFileButton.AutoSize = true;
            LoadFileButton.Location = new Point(10, 20);
            LoadFileButton.UseCompatibleTextRendering = true;
            LoadGroup.Controls.Add(LoadFileButton);

            LoadFileButton.Click -= new System.EventHandler(LoadFileButton_Click);
            LoadFileButton.Click += new System.EventHandler(LoadFileButton_Click);

            Window.Controls.Add(this);
        }
        private void ProbandDataButton_Click(object sender, EventArgs e)
        {
            // Control.Invoke runs the delegate synchronously on the thread that owns the parent's
            // handle.
            this.Parent.Invoke(ProbandData);
        }
        private void ExportDataButton_Click(object sender, EventArgs e)
        {
            // An empty first proband field counts as no proband data. This reads slot 5, so
            // EnterData must have supplied it before the button is used.
            if (CSVDATA[5].Split(new char[] { '|' })[0] == "")
            {
                MessageBox.Show(Properties.Resources.NoProbandData);
                return;
            }
            SaveDataDialog.Filter = Properties.Resources.Load_CSV_Filter;
            SaveDataDialog.FileOk -= new System.ComponentModel.CancelEventHandler(this.SaveDataDialog_FileOk);
            SaveDataDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.SaveDataDialog_FileOk);
            SaveDataDialog.ShowDialog();
        }

        private void SaveDataDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (SaveDataDialog.FileName != "")
            {
                try
                {
                    // Passing false overwrites any existing file, and Encoding.Default writes in
                    // the system's default code page.
                    using (System.IO.StreamWriter FileWriter = new System.IO.StreamWriter(SaveDataDialog.FileName, false, Encoding.Default))
                    {
                        // Each proband field becomes its own line, with every '=' turned into a
                        // separator, so "Age=30" is written as "Age;30;".
                        string[] ProbandInfo = CSVDATA[5].Split(new char[] { '|' });
                        for (int i = 0; i < ProbandInfo.Length; i++)
                            FileWriter.Write(ProbandInfo[i].Replace('=',';') + ';' + '\n');
                        FileWriter.Write('\n');
                        // The labels are stripped in place, so CSVDATA[6] stays stripped for any
                        // later export of the same data.
                        CSVDATA[6] = CSVDATA[6].Replace("Skill: ", "");
                        CSVDATA[6] = CSVDATA[6].Replace(" Challenge: ", "");
                        CSVDATA[6] = CSVDATA[6].Replace(" Area: ", "");
                        string[] Names = CSVDATA[0].Split(new char[] { '|' });
                        string[] FlowValue = CSVDATA[1].Split(new char[] { '|' });
                        string[] Experience = CSVDATA[2].Split(new char[] { '|' });
                        string[] RawData = CSVDATA[3].Split(new char[] { '|' });
                        string[] AreaNames = CSVDATA[6].Split(new char[] { '|' });
                        for (int i = 0; i < Names.Length; i++)
                            FileWriter.Write(Names[i].Replace('~',';') + '%' + ';' + '\n');
                        FileWriter.Write('\n');
                        // The total duration is spread over all elements but the last. For
                        // example, "60" with 7 flow elements gives 60 / 6 = 10 per sample.
                        double SampleInterval = Convert.ToDouble(CSVDATA[4]) / (FlowValue.Length - 1);
                        FileWriter.WriteLine("Time (sec);FlowValue;Experience;Raw_Challenge;Raw_Skill;Raw_Exitement;Raw_Feeling;Skill;Challenge;Area;Comment;");

                        // The last '|' element is skipped, matching the divisor above.
                        for (int i = 0; i < FlowValue.Length - 1; i++)
                        {
                            string[] FlowValuePart = FlowValue[i].Split(new char[] { '~' });
                            string[] ExperiencePart = Experience[i].Split(new char[] { '~' });
                            string[] RawDataPart = RawData[i].Split(new char[] { '~' });
                            // The stored index is shifted by one, so index 0 with a 10-second
                            // interval is written as 10, not 0. Convert.ToInt16 caps the index at
                            // 32767.
                            double SampleTime = ((Convert.ToInt16(FlowValuePart[0]) + 1)) * SampleInterval;
                            // The '#' format drops leading zeros and keeps at most three decimals,
                            // so 0.5 prints as ".5" and 12.3456 as "12.346", with the current
                            // culture's decimal separator.
                            FileWriter.Write(SampleTime.ToString("#######.###") + ';' + FlowValuePart[1] + ';' + ExperiencePart[1] + ';' + RawDataPart[1] + ';' + RawDataPart[2] + ';' + RawDataPart[3] + ';' + RawDataPart[4] + ';' + AreaNames[i] + ';' + RawDataPart[5] + '\n');
                        }
                    }
                }
                catch (Exception Exception)
                {
                    // Any error stops the export and shows only the message, and lines written
                    // before the failure stay in the file.
                    MessageBox.Show(Exception.Message);
                }
            }
        }

        public void EnterData(string[] DATA)
        {
            // The caller's array itself is kept, so later changes on either side, such as the
            // label stripping in the export, are shared.
            CSVDATA = DATA;
        }
        private void LoadFileButton_Click(object sender, EventArgs e)
        {
            this.Parent.Invoke(LoadData);
        }
        private void SaveDataButton_Click(object sender, EventArgs e)
        {
            if (CSVDATA[5].Split(new char[] { '|' })[0] == "")
            {
                MessageBox.Show(Properties.Resources.NoProbandData);
                return;
            }
            SaveDialog.ShowDialog();
        }

        private void SaveDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The file name is handed to the host through the SaveData event; nothing is written
            // here.
            if (SaveDialog.FileName != "")
                this.Parent.Invoke(SaveData, SaveDialog.FileName);
        }
    }
}
