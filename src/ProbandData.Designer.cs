using System.Windows.Forms;
namespace FlowPlayer
{
    partial class ProbandData
    {
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.GroupBox PlayerTypeGroupBox;
        private System.Windows.Forms.RadioButton NoGamerRadioButton;
        private System.Windows.Forms.RadioButton CasualGamerRadioButton;
        private System.Windows.Forms.RadioButton CoreGamerRadioButton;
        
        private System.Windows.Forms.GroupBox GenreExpGroupBox;
        private System.Windows.Forms.RadioButton ProGenreExpRadioButton;
        private System.Windows.Forms.RadioButton HighGenreExpRadioButton;
        private System.Windows.Forms.RadioButton MediumGenreExpRadioButton;
        private System.Windows.Forms.RadioButton LowGenreExpRadioButton;
        private System.Windows.Forms.RadioButton NoneGenreExpRadioButton;
        
        private System.Windows.Forms.GroupBox GenderGroupBox;
        private System.Windows.Forms.RadioButton FemaleRadioButton;
        private System.Windows.Forms.RadioButton MaleRadioButton;
        
        private System.Windows.Forms.GroupBox PlayTimeGroupBox;     
        private System.Windows.Forms.TextBox TimeTextBox;
        private System.Windows.Forms.Label TimeLabel;
        
        private System.Windows.Forms.GroupBox GameExpGroupBox;
        private System.Windows.Forms.RadioButton ProGameExpRadioButton;
        private System.Windows.Forms.RadioButton HighGameExpRadioButton;
        private System.Windows.Forms.RadioButton MediumGameExpRadioButton;
        private System.Windows.Forms.RadioButton LowGameExpRadioButton;
        private System.Windows.Forms.RadioButton NoneGameExpRadioButton;
        
        private System.Windows.Forms.Button OKButton;
        
        private System.Windows.Forms.GroupBox AgeGroupBox;
        private System.Windows.Forms.Label AgeLabel;
        private System.Windows.Forms.TextBox AgeTextBox;
        
        private System.Windows.Forms.GroupBox SystemGroupBox;
        private System.Windows.Forms.CheckBox PS3CheckBox;
        private System.Windows.Forms.CheckBox PS2CheckBox;
        private System.Windows.Forms.CheckBox XBOX360CheckBox;
        private System.Windows.Forms.CheckBox XBOXCheckBox;
        private System.Windows.Forms.CheckBox PCWCheckBox;
        private System.Windows.Forms.CheckBox MacCheckBox;
        private System.Windows.Forms.CheckBox PCLCheckBox;
        private System.Windows.Forms.CheckBox WIICheckBox;
        private System.Windows.Forms.CheckBox NDSCheckBox;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PlayerTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.NoGamerRadioButton = new System.Windows.Forms.RadioButton();
            this.CasualGamerRadioButton = new System.Windows.Forms.RadioButton();
            this.CoreGamerRadioButton = new System.Windows.Forms.RadioButton();
            this.GenreExpGroupBox = new System.Windows.Forms.GroupBox();
            this.ProGenreExpRadioButton = new System.Windows.Forms.RadioButton();
            this.HighGenreExpRadioButton = new System.Windows.Forms.RadioButton();
            this.MediumGenreExpRadioButton = new System.Windows.Forms.RadioButton();
            this.LowGenreExpRadioButton = new System.Windows.Forms.RadioButton();
            this.NoneGenreExpRadioButton = new System.Windows.Forms.RadioButton();
            this.GenderGroupBox = new System.Windows.Forms.GroupBox();
            this.FemaleRadioButton = new System.Windows.Forms.RadioButton();
            this.MaleRadioButton = new System.Windows.Forms.RadioButton();
            this.PlayTimeGroupBox = new System.Windows.Forms.GroupBox();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.TimeTextBox = new System.Windows.Forms.TextBox();
            this.GameExpGroupBox = new System.Windows.Forms.GroupBox();
            this.ProGameExpRadioButton = new System.Windows.Forms.RadioButton();
            this.HighGameExpRadioButton = new System.Windows.Forms.RadioButton();
            this.MediumGameExpRadioButton = new System.Windows.Forms.RadioButton();
            this.LowGameExpRadioButton = new System.Windows.Forms.RadioButton();
            this.NoneGameExpRadioButton = new System.Windows.Forms.RadioButton();
            this.OKButton = new System.Windows.Forms.Button();
            this.AgeGroupBox = new System.Windows.Forms.GroupBox();
            this.AgeLabel = new System.Windows.Forms.Label();
            this.AgeTextBox = new System.Windows.Forms.TextBox();
            this.SystemGroupBox = new System.Windows.Forms.GroupBox();
            this.WIICheckBox = new System.Windows.Forms.CheckBox();
            this.NDSCheckBox = new System.Windows.Forms.CheckBox();
            this.MacCheckBox = new System.Windows.Forms.CheckBox();
            this.PCLCheckBox = new System.Windows.Forms.CheckBox();
            this.PS3CheckBox = new System.Windows.Forms.CheckBox();
            this.PS2CheckBox = new System.Windows.Forms.CheckBox();
            this.XBOX360CheckBox = new System.Windows.Forms.CheckBox();
            this.XBOXCheckBox = new System.Windows.Forms.CheckBox();
            this.PCWCheckBox = new System.Windows.Forms.CheckBox();

            this.PlayerTypeGroupBox.SuspendLayout();
            this.GenreExpGroupBox.SuspendLayout();
            this.GenderGroupBox.SuspendLayout();
            this.PlayTimeGroupBox.SuspendLayout();
            this.GameExpGroupBox.SuspendLayout();
            this.AgeGroupBox.SuspendLayout();
            this.SystemGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // PlayerTypeGroupBox
            // 
            this.PlayerTypeGroupBox.Controls.Add(this.NoGamerRadioButton);
            this.PlayerTypeGroupBox.Controls.Add(this.CasualGamerRadioButton);
            this.PlayerTypeGroupBox.Controls.Add(this.CoreGamerRadioButton);
            this.PlayerTypeGroupBox.Location = new System.Drawing.Point(10, 11);
            this.PlayerTypeGroupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.PlayerTypeGroupBox.Name = "PlayerTypeGroupBox";
            this.PlayerTypeGroupBox.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.PlayerTypeGroupBox.Size = new System.Drawing.Size(137, 87);
            this.PlayerTypeGroupBox.TabIndex = 0;
            this.PlayerTypeGroupBox.TabStop = false;
            this.PlayerTypeGroupBox.Text = "Player Type";
            this.PlayerTypeGroupBox.UseCompatibleTextRendering = true;
            // 
            // NoGamerRadioButton
            // 
            this.NoGamerRadioButton.AutoSize = true;
            this.NoGamerRadioButton.Location = new System.Drawing.Point(5, 62);
            this.NoGamerRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.NoGamerRadioButton.Name = "NoGamerRadioButton";
            this.NoGamerRadioButton.Size = new System.Drawing.Size(74, 18);
            this.NoGamerRadioButton.TabIndex = 2;
            this.NoGamerRadioButton.TabStop = true;
            this.NoGamerRadioButton.Text = "No Gamer";
            this.NoGamerRadioButton.UseCompatibleTextRendering = true;
            this.NoGamerRadioButton.UseVisualStyleBackColor = true;
            // 
            // CasualGamerRadioButton
            // 
            this.CasualGamerRadioButton.AutoSize = true;
            this.CasualGamerRadioButton.Location = new System.Drawing.Point(5, 40);
            this.CasualGamerRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CasualGamerRadioButton.Name = "CasualGamerRadioButton";
            this.CasualGamerRadioButton.Size = new System.Drawing.Size(95, 18);
            this.CasualGamerRadioButton.TabIndex = 1;
            this.CasualGamerRadioButton.TabStop = true;
            this.CasualGamerRadioButton.Text = "Casual Gamer";
            this.CasualGamerRadioButton.UseCompatibleTextRendering = true;
            this.CasualGamerRadioButton.UseVisualStyleBackColor = true;
            // 
            // CoreGamerRadioButton
            // 
            this.CoreGamerRadioButton.AutoSize = true;
            this.CoreGamerRadioButton.Location = new System.Drawing.Point(5, 18);
            this.CoreGamerRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CoreGamerRadioButton.Name = "CoreGamerRadioButton";
            this.CoreGamerRadioButton.Size = new System.Drawing.Size(84, 18);
            this.CoreGamerRadioButton.TabIndex = 0;
            this.CoreGamerRadioButton.TabStop = true;
            this.CoreGamerRadioButton.Text = "Core Gamer";
            this.CoreGamerRadioButton.UseCompatibleTextRendering = true;
            this.CoreGamerRadioButton.UseVisualStyleBackColor = true;
            // 
            // GenreExpGroupBox
            // 
            this.GenreExpGroupBox.Controls.Add(this.ProGenreExpRadioButton);
            this.GenreExpGroupBox.Controls.Add(this.HighGenreExpRadioButton);
            this.GenreExpGroupBox.Controls.Add(this.MediumGenreExpRadioButton);
            this.GenreExpGroupBox.Controls.Add(this.LowGenreExpRadioButton);
            this.GenreExpGroupBox.Controls.Add(this.NoneGenreExpRadioButton);
            this.GenreExpGroupBox.Location = new System.Drawing.Point(10, 102);
            this.GenreExpGroupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GenreExpGroupBox.Name = "GenreExpGroupBox";
            this.GenreExpGroupBox.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GenreExpGroupBox.Size = new System.Drawing.Size(137, 130);
            this.GenreExpGroupBox.TabIndex = 1;
            this.GenreExpGroupBox.TabStop = false;
            this.GenreExpGroupBox.Text = "Experience with GENRE";
            this.GenreExpGroupBox.UseCompatibleTextRendering = true;
            // 
            // ProGenreExpRadioButton
            // 
            this.ProGenreExpRadioButton.AutoSize = true;
            this.ProGenreExpRadioButton.Location = new System.Drawing.Point(5, 106);
            this.ProGenreExpRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ProGenreExpRadioButton.Name = "ProGenreExpRadioButton";
            this.ProGenreExpRadioButton.Size = new System.Drawing.Size(85, 18);
            this.ProGenreExpRadioButton.TabIndex = 4;
            this.ProGenreExpRadioButton.TabStop = true;
            this.ProGenreExpRadioButton.Text = "Professional";
            this.ProGenreExpRadioButton.UseCompatibleTextRendering = true;
            this.ProGenreExpRadioButton.UseVisualStyleBackColor = true;
            // 
            // HighGenreExpRadioButton
            // 
            this.HighGenreExpRadioButton.AutoSize = true;
            this.HighGenreExpRadioButton.Location = new System.Drawing.Point(5, 84);
            this.HighGenreExpRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.HighGenreExpRadioButton.Name = "HighGenreExpRadioButton";
            this.HighGenreExpRadioButton.Size = new System.Drawing.Size(46, 18);
            this.HighGenreExpRadioButton.TabIndex = 3;
            this.HighGenreExpRadioButton.TabStop = true;
            this.HighGenreExpRadioButton.Text = "High";
            this.HighGenreExpRadioButton.UseCompatibleTextRendering = true;
            this.HighGenreExpRadioButton.UseVisualStyleBackColor = true;
            // 
            // MediumGenreExpRadioButton
            // 
            this.MediumGenreExpRadioButton.AutoSize = true;
            this.MediumGenreExpRadioButton.Location = new System.Drawing.Point(5, 62);
            this.MediumGenreExpRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MediumGenreExpRadioButton.Name = "MediumGenreExpRadioButton";
            this.MediumGenreExpRadioButton.Size = new System.Drawing.Size(63, 18);
            this.MediumGenreExpRadioButton.TabIndex = 2;
            this.MediumGenreExpRadioButton.TabStop = true;
            this.MediumGenreExpRadioButton.Text = "Medium";
            this.MediumGenreExpRadioButton.UseCompatibleTextRendering = true;
            this.MediumGenreExpRadioButton.UseVisualStyleBackColor = true;
            // 
            // LowGenreExpRadioButton
            // 
            this.LowGenreExpRadioButton.AutoSize = true;
            this.LowGenreExpRadioButton.Location = new System.Drawing.Point(5, 40);
            this.LowGenreExpRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.LowGenreExpRadioButton.Name = "LowGenreExpRadioButton";
            this.LowGenreExpRadioButton.Size = new System.Drawing.Size(43, 18);
            this.LowGenreExpRadioButton.TabIndex = 1;
            this.LowGenreExpRadioButton.TabStop = true;
            this.LowGenreExpRadioButton.Text = "Low";
            this.LowGenreExpRadioButton.UseCompatibleTextRendering = true;
            this.LowGenreExpRadioButton.UseVisualStyleBackColor = true;
            // 
            // NoneGenreExpRadioButton
            // 
            this.NoneGenreExpRadioButton.AutoSize = true;
            this.NoneGenreExpRadioButton.Location = new System.Drawing.Point(5, 18);
            this.NoneGenreExpRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.NoneGenreExpRadioButton.Name = "NoneGenreExpRadioButton";
            this.NoneGenreExpRadioButton.Size = new System.Drawing.Size(49, 18);
            this.NoneGenreExpRadioButton.TabIndex = 0;
            this.NoneGenreExpRadioButton.TabStop = true;
            this.NoneGenreExpRadioButton.Text = "None";
            this.NoneGenreExpRadioButton.UseCompatibleTextRendering = true;
            this.NoneGenreExpRadioButton.UseVisualStyleBackColor = true;
            // 
            // GenderGroupBox
            // 
            this.GenderGroupBox.Controls.Add(this.FemaleRadioButton);
            this.GenderGroupBox.Controls.Add(this.MaleRadioButton);
            this.GenderGroupBox.Location = new System.Drawing.Point(152, 11);
            this.GenderGroupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GenderGroupBox.Name = "GenderGroupBox";
            this.GenderGroupBox.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GenderGroupBox.Size = new System.Drawing.Size(137, 44);
            this.GenderGroupBox.TabIndex = 2;
            this.GenderGroupBox.TabStop = false;
            this.GenderGroupBox.Text = "Gender";
            this.GenderGroupBox.UseCompatibleTextRendering = true;
            // 
            // FemaleRadioButton
            // 
            this.FemaleRadioButton.AutoSize = true;
            this.FemaleRadioButton.Location = new System.Drawing.Point(75, 18);
            this.FemaleRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.FemaleRadioButton.Name = "FemaleRadioButton";
            this.FemaleRadioButton.Size = new System.Drawing.Size(60, 18);
            this.FemaleRadioButton.TabIndex = 1;
            this.FemaleRadioButton.TabStop = true;
            this.FemaleRadioButton.Text = "Female";
            this.FemaleRadioButton.UseCompatibleTextRendering = true;
            this.FemaleRadioButton.UseVisualStyleBackColor = true;
            // 
            // MaleRadioButton
            // 
            this.MaleRadioButton.AutoSize = true;
            this.MaleRadioButton.Location = new System.Drawing.Point(5, 18);
            this.MaleRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaleRadioButton.Name = "MaleRadioButton";
            this.MaleRadioButton.Size = new System.Drawing.Size(47, 18);
            this.MaleRadioButton.TabIndex = 0;
            this.MaleRadioButton.TabStop = true;
            this.MaleRadioButton.Text = "Male";
            this.MaleRadioButton.UseCompatibleTextRendering = true;
            this.MaleRadioButton.UseVisualStyleBackColor = true;
            // 
            // PlayTimeGroupBox
            // 
            this.PlayTimeGroupBox.Controls.Add(this.TimeLabel);
            this.PlayTimeGroupBox.Controls.Add(this.TimeTextBox);
            this.PlayTimeGroupBox.Location = new System.Drawing.Point(10, 332);
            this.PlayTimeGroupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.PlayTimeGroupBox.Name = "PlayTimeGroupBox";
            this.PlayTimeGroupBox.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.PlayTimeGroupBox.Size = new System.Drawing.Size(158, 38);
            this.PlayTimeGroupBox.TabIndex = 3;
            this.PlayTimeGroupBox.TabStop = false;
            this.PlayTimeGroupBox.Text = "Playing Time per week";
            this.PlayTimeGroupBox.UseCompatibleTextRendering = true;
            // 
            // TimeLabel
            // 
            this.TimeLabel.AutoSize = true;
            this.TimeLabel.Location = new System.Drawing.Point(52, 19);
            this.TimeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new System.Drawing.Size(34, 17);
            this.TimeLabel.TabIndex = 1;
            this.TimeLabel.Text = "Hours";
            this.TimeLabel.UseCompatibleTextRendering = true;
            // 
            // TimeTextBox
            // 
            this.TimeTextBox.Location = new System.Drawing.Point(4, 16);
            this.TimeTextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.TimeTextBox.Name = "TimeTextBox";
            this.TimeTextBox.Size = new System.Drawing.Size(44, 20);
            this.TimeTextBox.TabIndex = 0;
            // 
            // GameExpGroupBox
            // 
            this.GameExpGroupBox.Controls.Add(this.ProGameExpRadioButton);
            this.GameExpGroupBox.Controls.Add(this.HighGameExpRadioButton);
            this.GameExpGroupBox.Controls.Add(this.MediumGameExpRadioButton);
            this.GameExpGroupBox.Controls.Add(this.LowGameExpRadioButton);
            this.GameExpGroupBox.Controls.Add(this.NoneGameExpRadioButton);
            this.GameExpGroupBox.Location = new System.Drawing.Point(152, 102);
            this.GameExpGroupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GameExpGroupBox.Name = "GameExpGroupBox";
            this.GameExpGroupBox.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GameExpGroupBox.Size = new System.Drawing.Size(137, 130);
            this.GameExpGroupBox.TabIndex = 5;
            this.GameExpGroupBox.TabStop = false;
            this.GameExpGroupBox.Text = "Experience with GAME";
            this.GameExpGroupBox.UseCompatibleTextRendering = true;
            // 
            // ProGameExpRadioButton
            // 
            this.ProGameExpRadioButton.AutoSize = true;
            this.ProGameExpRadioButton.Location = new System.Drawing.Point(5, 106);
            this.ProGameExpRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ProGameExpRadioButton.Name = "ProGameExpRadioButton";
            this.ProGameExpRadioButton.Size = new System.Drawing.Size(85, 18);
            this.ProGameExpRadioButton.TabIndex = 4;
            this.ProGameExpRadioButton.TabStop = true;
            this.ProGameExpRadioButton.Text = "Professional";
            this.ProGameExpRadioButton.UseCompatibleTextRendering = true;
            this.ProGameExpRadioButton.UseVisualStyleBackColor = true;
            // 
            // HighGameExpRadioButton
            // 
            this.HighGameExpRadioButton.AutoSize = true;
            this.HighGameExpRadioButton.Location = new System.Drawing.Point(5, 84);
            this.HighGameExpRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.HighGameExpRadioButton.Name = "HighGameExpRadioButton";
            this.HighGameExpRadioButton.Size = new System.Drawing.Size(46, 18);
            this.HighGameExpRadioButton.TabIndex = 3;
            this.HighGameExpRadioButton.TabStop = true;
            this.HighGameExpRadioButton.Text = "High";
            this.HighGameExpRadioButton.UseCompatibleTextRendering = true;
            this.HighGameExpRadioButton.UseVisualStyleBackColor = true;
            // 
            // MediumGameExpRadioButton
            // 
            this.MediumGameExpRadioButton.AutoSize = true;
            this.MediumGameExpRadioButton.Location = new System.Drawing.Point(5, 62);
            this.MediumGameExpRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MediumGameExpRadioButton.Name = "MediumGameExpRadioButton";
            this.MediumGameExpRadioButton.Size = new System.Drawing.Size(63, 18);
            this.MediumGameExpRadioButton.TabIndex = 2;
            this.MediumGameExpRadioButton.TabStop = true;
            this.MediumGameExpRadioButton.Text = "Medium";
            this.MediumGameExpRadioButton.UseCompatibleTextRendering = true;
            this.MediumGameExpRadioButton.UseVisualStyleBackColor = true;
            // 
            // LowGameExpRadioButton
            // 
            this.LowGameExpRadioButton.AutoSize = true;
            this.LowGameExpRadioButton.Location = new System.Drawing.Point(5, 40);
            this.LowGameExpRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.LowGameExpRadioButton.Name = "LowGameExpRadioButton";
            this.LowGameExpRadioButton.Size = new System.Drawing.Size(43, 18);
            this.LowGameExpRadioButton.TabIndex = 1;
            this.LowGameExpRadioButton.TabStop = true;
            this.LowGameExpRadioButton.Text = "Low";
            this.LowGameExpRadioButton.UseCompatibleTextRendering = true;
            this.LowGameExpRadioButton.UseVisualStyleBackColor = true;
            // 
            // NoneGameExpRadioButton
            // 
            this.NoneGameExpRadioButton.AutoSize = true;
            this.NoneGameExpRadioButton.Location = new System.Drawing.Point(5, 18);
            this.NoneGameExpRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.NoneGameExpRadioButton.Name = "NoneGameExpRadioButton";
            this.NoneGameExpRadioButton.Size = new System.Drawing.Size(49, 18);
            this.NoneGameExpRadioButton.TabIndex = 0;
            this.NoneGameExpRadioButton.TabStop = true;
            this.NoneGameExpRadioButton.Text = "None";
            this.NoneGameExpRadioButton.UseCompatibleTextRendering = true;
            this.NoneGameExpRadioButton.UseVisualStyleBackColor = true;
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(232, 351);
            this.OKButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(56, 19);
            this.OKButton.TabIndex = 6;
            this.OKButton.Text = "OK";
            this.OKButton.UseCompatibleTextRendering = true;
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // AgeGroupBox
            // 
            this.AgeGroupBox.Controls.Add(this.AgeLabel);
            this.AgeGroupBox.Controls.Add(this.AgeTextBox);
            this.AgeGroupBox.Location = new System.Drawing.Point(152, 59);
            this.AgeGroupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.AgeGroupBox.Name = "AgeGroupBox";
            this.AgeGroupBox.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.AgeGroupBox.Size = new System.Drawing.Size(137, 38);
            this.AgeGroupBox.TabIndex = 7;
            this.AgeGroupBox.TabStop = false;
            this.AgeGroupBox.Text = "Age";
            this.AgeGroupBox.UseCompatibleTextRendering = true;
            // 
            // AgeLabel
            // 
            this.AgeLabel.AutoSize = true;
            this.AgeLabel.Location = new System.Drawing.Point(52, 19);
            this.AgeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.AgeLabel.Name = "AgeLabel";
            this.AgeLabel.Size = new System.Drawing.Size(34, 17);
            this.AgeLabel.TabIndex = 8;
            this.AgeLabel.Text = "Years";
            this.AgeLabel.UseCompatibleTextRendering = true;
            // 
            // AgeTextBox
            // 
            this.AgeTextBox.Location = new System.Drawing.Point(4, 16);
            this.AgeTextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.AgeTextBox.Name = "AgeTextBox";
            this.AgeTextBox.Size = new System.Drawing.Size(44, 20);
            this.AgeTextBox.TabIndex = 2;
            // 
            // SystemGroupBox
            // 
            this.SystemGroupBox.Controls.Add(this.WIICheckBox);
            this.SystemGroupBox.Controls.Add(this.NDSCheckBox);
            this.SystemGroupBox.Controls.Add(this.MacCheckBox);
            this.SystemGroupBox.Controls.Add(this.PCLCheckBox);
            this.SystemGroupBox.Controls.Add(this.PS3CheckBox);
            this.SystemGroupBox.Controls.Add(this.PS2CheckBox);
            this.SystemGroupBox.Controls.Add(this.XBOX360CheckBox);
            this.SystemGroupBox.Controls.Add(this.XBOXCheckBox);
            this.SystemGroupBox.Controls.Add(this.PCWCheckBox);
            this.SystemGroupBox.Location = new System.Drawing.Point(10, 237);
            this.SystemGroupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.SystemGroupBox.Name = "SystemGroupBox";
            this.SystemGroupBox.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.SystemGroupBox.Size = new System.Drawing.Size(279, 89);
            this.SystemGroupBox.TabIndex = 8;
            this.SystemGroupBox.TabStop = false;
            this.SystemGroupBox.Text = "Systems available for playing";
            this.SystemGroupBox.UseCompatibleTextRendering = true;
            // 
            // WIICheckBox
            // 
            this.WIICheckBox.AutoSize = true;
            this.WIICheckBox.Location = new System.Drawing.Point(104, 63);
            this.WIICheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.WIICheckBox.Name = "WIICheckBox";
            this.WIICheckBox.Size = new System.Drawing.Size(39, 18);
            this.WIICheckBox.TabIndex = 5;
            this.WIICheckBox.Text = "Wii";
            this.WIICheckBox.UseCompatibleTextRendering = true;
            this.WIICheckBox.UseVisualStyleBackColor = true;
            // 
            // NDSCheckBox
            // 
            this.NDSCheckBox.AutoSize = true;
            this.NDSCheckBox.Location = new System.Drawing.Point(187, 63);
            this.NDSCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.NDSCheckBox.Name = "NDSCheckBox";
            this.NDSCheckBox.Size = new System.Drawing.Size(87, 18);
            this.NDSCheckBox.TabIndex = 8;
            this.NDSCheckBox.Text = "Nintendo DS";
            this.NDSCheckBox.UseCompatibleTextRendering = true;
            this.NDSCheckBox.UseVisualStyleBackColor = true;
            // 
            // MacCheckBox
            // 
            this.MacCheckBox.AutoSize = true;
            this.MacCheckBox.Location = new System.Drawing.Point(5, 63);
            this.MacCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MacCheckBox.Name = "MacCheckBox";
            this.MacCheckBox.Size = new System.Drawing.Size(75, 18);
            this.MacCheckBox.TabIndex = 2;
            this.MacCheckBox.Text = "Macintosh";
            this.MacCheckBox.UseCompatibleTextRendering = true;
            this.MacCheckBox.UseVisualStyleBackColor = true;
            // 
            // PCLCheckBox
            // 
            this.PCLCheckBox.AutoSize = true;
            this.PCLCheckBox.Location = new System.Drawing.Point(5, 41);
            this.PCLCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.PCLCheckBox.Name = "PCLCheckBox";
            this.PCLCheckBox.Size = new System.Drawing.Size(70, 18);
            this.PCLCheckBox.TabIndex = 1;
            this.PCLCheckBox.Text = "PC-Linux";
            this.PCLCheckBox.UseCompatibleTextRendering = true;
            this.PCLCheckBox.UseVisualStyleBackColor = true;
            // 
            // PS3CheckBox
            // 
            this.PS3CheckBox.AutoSize = true;
            this.PS3CheckBox.Location = new System.Drawing.Point(187, 40);
            this.PS3CheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.PS3CheckBox.Name = "PS3CheckBox";
            this.PS3CheckBox.Size = new System.Drawing.Size(88, 18);
            this.PS3CheckBox.TabIndex = 7;
            this.PS3CheckBox.Text = "Playstation 3";
            this.PS3CheckBox.UseCompatibleTextRendering = true;
            this.PS3CheckBox.UseVisualStyleBackColor = true;
            // 
            // PS2CheckBox
            // 
            this.PS2CheckBox.AutoSize = true;
            this.PS2CheckBox.Location = new System.Drawing.Point(187, 17);
            this.PS2CheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.PS2CheckBox.Name = "PS2CheckBox";
            this.PS2CheckBox.Size = new System.Drawing.Size(88, 18);
            this.PS2CheckBox.TabIndex = 6;
            this.PS2CheckBox.Text = "Playstation 2";
            this.PS2CheckBox.UseCompatibleTextRendering = true;
            this.PS2CheckBox.UseVisualStyleBackColor = true;
            // 
            // XBOX360CheckBox
            // 
            this.XBOX360CheckBox.AutoSize = true;
            this.XBOX360CheckBox.Location = new System.Drawing.Point(104, 40);
            this.XBOX360CheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.XBOX360CheckBox.Name = "XBOX360CheckBox";
            this.XBOX360CheckBox.Size = new System.Drawing.Size(76, 18);
            this.XBOX360CheckBox.TabIndex = 4;
            this.XBOX360CheckBox.Text = "X-Box 360";
            this.XBOX360CheckBox.UseCompatibleTextRendering = true;
            this.XBOX360CheckBox.UseVisualStyleBackColor = true;
            // 
            // XBOXCheckBox
            // 
            this.XBOXCheckBox.AutoSize = true;
            this.XBOXCheckBox.Location = new System.Drawing.Point(104, 18);
            this.XBOXCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.XBOXCheckBox.Name = "XBOXCheckBox";
            this.XBOXCheckBox.Size = new System.Drawing.Size(54, 18);
            this.XBOXCheckBox.TabIndex = 3;
            this.XBOXCheckBox.Text = "X-Box";
            this.XBOXCheckBox.UseCompatibleTextRendering = true;
            this.XBOXCheckBox.UseVisualStyleBackColor = true;
            // 
            // PCWCheckBox
            // 
            this.PCWCheckBox.AutoSize = true;
            this.PCWCheckBox.Location = new System.Drawing.Point(5, 18);
            this.PCWCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.PCWCheckBox.Name = "PCWCheckBox";
            this.PCWCheckBox.Size = new System.Drawing.Size(89, 18);
            this.PCWCheckBox.TabIndex = 0;
            this.PCWCheckBox.Text = "PC-Windows";
            this.PCWCheckBox.UseCompatibleTextRendering = true;
            this.PCWCheckBox.UseVisualStyleBackColor = true;

            // 
            // ProbandData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 382);
            this.ControlBox = false;
            this.Controls.Add(this.SystemGroupBox);
            this.Controls.Add(this.AgeGroupBox);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.GameExpGroupBox);
            this.Controls.Add(this.PlayTimeGroupBox);
            this.Controls.Add(this.GenderGroupBox);
            this.Controls.Add(this.GenreExpGroupBox);
            this.Controls.Add(this.PlayerTypeGroupBox);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "ProbandData";
            this.Text = "Proband Questionaire";
            this.PlayerTypeGroupBox.ResumeLayout(false);
            this.PlayerTypeGroupBox.PerformLayout();
            this.GenreExpGroupBox.ResumeLayout(false);
            this.GenreExpGroupBox.PerformLayout();
            this.GenderGroupBox.ResumeLayout(false);
            this.GenderGroupBox.PerformLayout();
            this.PlayTimeGroupBox.ResumeLayout(false);
            this.PlayTimeGroupBox.PerformLayout();
            this.GameExpGroupBox.ResumeLayout(false);
            this.GameExpGroupBox.PerformLayout();
            this.AgeGroupBox.ResumeLayout(false);
            this.AgeGroupBox.PerformLayout();
            this.SystemGroupBox.ResumeLayout(false);
            this.SystemGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
