namespace vlfsdash_clone
{
    partial class Options
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.lblReply = new System.Windows.Forms.Label();
            this.numReply = new System.Windows.Forms.NumericUpDown();
            this.lblInterval = new System.Windows.Forms.Label();
            this.numInterval = new System.Windows.Forms.NumericUpDown();
            this.lblFuel = new System.Windows.Forms.Label();
            this.numFuel = new System.Windows.Forms.NumericUpDown();
            this.rbKPH = new System.Windows.Forms.RadioButton();
            this.rbMPH = new System.Windows.Forms.RadioButton();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.chkOnTop = new System.Windows.Forms.CheckBox();
            this.chkDigital = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblIP
            // 
            this.lblIP.Location = new System.Drawing.Point(12, 15);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(140, 20);
            this.lblIP.Text = "LFS host";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(160, 12);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(120, 20);
            this.txtIP.TabIndex = 0;
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(12, 43);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(140, 20);
            this.lblPort.Text = "InSim port";
            // 
            // numPort
            // 
            this.numPort.Location = new System.Drawing.Point(160, 40);
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(120, 20);
            this.numPort.TabIndex = 1;
            this.numPort.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numPort.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            // 
            // lblReply
            // 
            this.lblReply.Location = new System.Drawing.Point(12, 71);
            this.lblReply.Name = "lblReply";
            this.lblReply.Size = new System.Drawing.Size(140, 20);
            this.lblReply.Text = "Reply port";
            // 
            // numReply
            // 
            this.numReply.Location = new System.Drawing.Point(160, 68);
            this.numReply.Name = "numReply";
            this.numReply.Size = new System.Drawing.Size(120, 20);
            this.numReply.TabIndex = 2;
            this.numReply.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numReply.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            // 
            // lblInterval
            // 
            this.lblInterval.Location = new System.Drawing.Point(12, 99);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(140, 20);
            this.lblInterval.Text = "OutGauge interval (ms)";
            // 
            // numInterval
            // 
            this.numInterval.Location = new System.Drawing.Point(160, 96);
            this.numInterval.Name = "numInterval";
            this.numInterval.Size = new System.Drawing.Size(120, 20);
            this.numInterval.TabIndex = 3;
            this.numInterval.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numInterval.Maximum = new decimal(new int[] {1000, 0, 0, 0});
            // 
            // lblFuel
            // 
            this.lblFuel.Location = new System.Drawing.Point(12, 127);
            this.lblFuel.Name = "lblFuel";
            this.lblFuel.Size = new System.Drawing.Size(140, 20);
            this.lblFuel.Text = "Fuel alarm % (0 = off)";
            // 
            // numFuel
            // 
            this.numFuel.Location = new System.Drawing.Point(160, 124);
            this.numFuel.Name = "numFuel";
            this.numFuel.Size = new System.Drawing.Size(120, 20);
            this.numFuel.TabIndex = 4;
            this.numFuel.Minimum = new decimal(new int[] {0, 0, 0, 0});
            this.numFuel.Maximum = new decimal(new int[] {100, 0, 0, 0});
            // 
            // rbKPH
            // 
            this.rbKPH.Location = new System.Drawing.Point(160, 152);
            this.rbKPH.Name = "rbKPH";
            this.rbKPH.Size = new System.Drawing.Size(56, 20);
            this.rbKPH.TabIndex = 5;
            this.rbKPH.Text = "KPH";
            // 
            // rbMPH
            // 
            this.rbMPH.Location = new System.Drawing.Point(220, 152);
            this.rbMPH.Name = "rbMPH";
            this.rbMPH.Size = new System.Drawing.Size(56, 20);
            this.rbMPH.TabIndex = 6;
            this.rbMPH.Text = "MPH";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Location = new System.Drawing.Point(12, 155);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(140, 20);
            this.lblSpeed.Text = "Speed units";
            // 
            // chkOnTop
            // 
            this.chkOnTop.Location = new System.Drawing.Point(12, 180);
            this.chkOnTop.Name = "chkOnTop";
            this.chkOnTop.Size = new System.Drawing.Size(268, 20);
            this.chkOnTop.TabIndex = 7;
            this.chkOnTop.Text = "Always on top";
            // 
            // chkDigital
            // 
            this.chkDigital.Location = new System.Drawing.Point(12, 206);
            this.chkDigital.Name = "chkDigital";
            this.chkDigital.Size = new System.Drawing.Size(268, 20);
            this.chkDigital.TabIndex = 8;
            this.chkDigital.Text = "Digital readouts";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(124, 240);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            // 
            // Options
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 275);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.numPort);
            this.Controls.Add(this.lblReply);
            this.Controls.Add(this.numReply);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.numInterval);
            this.Controls.Add(this.lblFuel);
            this.Controls.Add(this.numFuel);
            this.Controls.Add(this.rbKPH);
            this.Controls.Add(this.rbMPH);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.chkOnTop);
            this.Controls.Add(this.chkDigital);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.Label lblReply;
        private System.Windows.Forms.NumericUpDown numReply;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.NumericUpDown numInterval;
        private System.Windows.Forms.Label lblFuel;
        private System.Windows.Forms.NumericUpDown numFuel;
        private System.Windows.Forms.RadioButton rbKPH;
        private System.Windows.Forms.RadioButton rbMPH;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.CheckBox chkOnTop;
        private System.Windows.Forms.CheckBox chkDigital;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
