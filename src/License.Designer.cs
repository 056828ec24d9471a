namespace TCT
{
    partial class License
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label terms;
        private System.Windows.Forms.Button agree;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.terms = new System.Windows.Forms.Label();
            this.agree = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // terms
            // 
            this.terms.Font = new System.Drawing.Font("Nirmala UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.terms.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(125)))));
            this.terms.Location = new System.Drawing.Point(12, 12);
            this.terms.Name = "terms";
            this.terms.Size = new System.Drawing.Size(460, 170);
            this.terms.TabIndex = 0;
            this.terms.Text = "Terms and conditions\r\n\r\nThis software is provided as it is, without warranty of any kind. " +
    "You are responsible for the media you convert and tag with it, and for having the right to do so. " +
    "The authors are not liable for any loss or damage that comes from its use.\r\n\r\n" +
    "Click \'I Agree\' to accept these terms and start the program.";
            // 
            // agree
            // 
            this.agree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(30)))), ((int)(((byte)(55)))));
            this.agree.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.agree.Font = new System.Drawing.Font("Nirmala UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.agree.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(125)))));
            this.agree.Location = new System.Drawing.Point(126, 190);
            this.agree.Name = "agree";
            this.agree.Size = new System.Drawing.Size(232, 40);
            this.agree.TabIndex = 1;
            this.agree.Text = "I Agree";
            this.agree.UseVisualStyleBackColor = false;
            this.agree.Click += new System.EventHandler(this.agree_Click);
            // 
            // License
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(75)))));
            this.ClientSize = new System.Drawing.Size(484, 242);
            this.Controls.Add(this.agree);
            this.Controls.Add(this.terms);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "License";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TCT - License Agreement";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
