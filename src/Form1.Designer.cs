namespace ExportDataInExcel {
    public partial class Form1 : global::System.Windows.Forms.Form {

        internal System.Windows.Forms.Button Button1;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.RadioButton rdoObjectPasting;
        internal System.Windows.Forms.RadioButton rdoSysteIO;
        internal System.Windows.Forms.RadioButton rdOBasicMethod;
        internal System.Windows.Forms.Label lblCount;
        internal System.Windows.Forms.ProgressBar pb1;
        internal System.Windows.Forms.ProgressBar pb;
        internal System.Windows.Forms.Button cmdObjectPasting;
        internal System.Windows.Forms.Button cmdSysteIO;
        internal System.Windows.Forms.Button cmdExport;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.Button1 = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.rdoObjectPasting = new System.Windows.Forms.RadioButton();
            this.rdoSysteIO = new System.Windows.Forms.RadioButton();
            this.rdOBasicMethod = new System.Windows.Forms.RadioButton();
            this.lblCount = new System.Windows.Forms.Label();
            this.pb1 = new System.Windows.Forms.ProgressBar();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.cmdObjectPasting = new System.Windows.Forms.Button();
            this.cmdSysteIO = new System.Windows.Forms.Button();
            this.cmdExport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Button1
            // 
            this.Button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button1.Location = new System.Drawing.Point(298, 103);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(91, 23);
            this.Button1.TabIndex = 27;
            this.Button1.Text = "About";
            this.Button1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // Label1
            // 
            this.Label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.Label1.Location = new System.Drawing.Point(12, 100);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(377, 2);
            this.Label1.TabIndex = 26;
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rdoObjectPasting
            // 
            this.rdoObjectPasting.AutoSize = true;
            this.rdoObjectPasting.Location = new System.Drawing.Point(12, 69);
            this.rdoObjectPasting.Name = "rdoObjectPasting";
            this.rdoObjectPasting.Size = new System.Drawing.Size(185, 16);
            this.rdoObjectPasting.TabIndex = 23;
            this.rdoObjectPasting.Text = "Using Object Pasting Method";
            this.rdoObjectPasting.UseVisualStyleBackColor = true;
            this.rdoObjectPasting.CheckedChanged += new System.EventHandler(this.rdoObjectPasting_CheckedChanged);
            // 
            // rdoSysteIO
            // 
            this.rdoSysteIO.AutoSize = true;
            this.rdoSysteIO.Location = new System.Drawing.Point(12, 41);
            this.rdoSysteIO.Name = "rdoSysteIO";
            this.rdoSysteIO.Size = new System.Drawing.Size(113, 16);
            this.rdoSysteIO.TabIndex = 24;
            this.rdoSysteIO.Text = "Using System.IO";
            this.rdoSysteIO.UseVisualStyleBackColor = true;
            this.rdoSysteIO.CheckedChanged += new System.EventHandler(this.rdoObjectPasting_CheckedChanged);
            // 
            // rdOBasicMethod
            // 
            this.rdOBasicMethod.AutoSize = true;
            this.rdOBasicMethod.Checked = true;
            this.rdOBasicMethod.Location = new System.Drawing.Point(12, 12);
            this.rdOBasicMethod.Name = "rdOBasicMethod";
            this.rdOBasicMethod.Size = new System.Drawing.Size(131, 16);
            this.rdOBasicMethod.TabIndex = 25;
            this.rdOBasicMethod.TabStop = true;
            this.rdOBasicMethod.Text = "Using Basic Method";
            this.rdOBasicMethod.UseVisualStyleBackColor = true;
            this.rdOBasicMethod.CheckedChanged += new System.EventHandler(this.rdoObjectPasting_CheckedChanged);
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCount.Location = new System.Drawing.Point(21, 112);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 13);
            this.lblCount.TabIndex = 22;
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pb1
            // 
            this.pb1.Location = new System.Drawing.Point(12, 128);
            this.pb1.Name = "pb1";
            this.pb1.Size = new System.Drawing.Size(377, 12);
            this.pb1.TabIndex = 20;
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(12, 146);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(377, 12);
            this.pb.TabIndex = 21;
            // 
            // cmdObjectPasting
            // 
            this.cmdObjectPasting.Enabled = false;
            this.cmdObjectPasting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdObjectPasting.Location = new System.Drawing.Point(298, 69);
            this.cmdObjectPasting.Name = "cmdObjectPasting";
            this.cmdObjectPasting.Size = new System.Drawing.Size(91, 23);
            this.cmdObjectPasting.TabIndex = 17;
            this.cmdObjectPasting.Text = "E&xport Data ";
            this.cmdObjectPasting.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdObjectPasting.UseVisualStyleBackColor = true;
            this.cmdObjectPasting.Click += new System.EventHandler(this.cmdObjectPasting_Click);
            // 
            // cmdSysteIO
            // 
            this.cmdSysteIO.Enabled = false;
            this.cmdSysteIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSysteIO.Location = new System.Drawing.Point(298, 41);
            this.cmdSysteIO.Name = "cmdSysteIO";
            this.cmdSysteIO.Size = new System.Drawing.Size(91, 23);
            this.cmdSysteIO.TabIndex = 18;
            this.cmdSysteIO.Text = "E&xport Data ";
            this.cmdSysteIO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdSysteIO.UseVisualStyleBackColor = true;
            this.cmdSysteIO.Click += new System.EventHandler(this.cmdSysteIO_Click);
            // 
            // cmdExport
            // 
            this.cmdExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdExport.Location = new System.Drawing.Point(298, 12);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(91, 23);
            this.cmdExport.TabIndex = 19;
            this.cmdExport.Text = "E&xport Data ";
            this.cmdExport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdExport.UseVisualStyleBackColor = true;
            this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 184);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.rdoObjectPasting);
            this.Controls.Add(this.rdoSysteIO);
            this.Controls.Add(this.rdOBasicMethod);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.pb1);
            this.Controls.Add(this.pb);
            this.Controls.Add(this.cmdObjectPasting);
            this.Controls.Add(this.cmdSysteIO);
            this.Controls.Add(this.cmdExport);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
