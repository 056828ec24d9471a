namespace TCT
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel lyricsPanel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.TextBox title;
        private System.Windows.Forms.Label artistLabel;
        private System.Windows.Forms.TextBox artist;
        private System.Windows.Forms.Label albumLabel;
        private System.Windows.Forms.TextBox album;
        private System.Windows.Forms.Label yearLabel;
        private System.Windows.Forms.TextBox year;
        private System.Windows.Forms.Label lyricsLabel;
        private System.Windows.Forms.TextBox lyrics;
        private System.Windows.Forms.Button save;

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
            this.lyricsPanel = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.TextBox();
            this.artistLabel = new System.Windows.Forms.Label();
            this.artist = new System.Windows.Forms.TextBox();
            this.albumLabel = new System.Windows.Forms.Label();
            this.album = new System.Windows.Forms.TextBox();
            this.yearLabel = new System.Windows.Forms.Label();
            this.year = new System.Windows.Forms.TextBox();
            this.lyricsLabel = new System.Windows.Forms.Label();
            this.lyrics = new System.Windows.Forms.TextBox();
            this.save = new System.Windows.Forms.Button();
            this.lyricsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Font = new System.Drawing.Font("Nirmala UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(125)))));
            this.titleLabel.Location = new System.Drawing.Point(12, 16);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(70, 21);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Title";
            // 
            // title
            // 
            this.title.Font = new System.Drawing.Font("Nirmala UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.title.Location = new System.Drawing.Point(88, 12);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(684, 29);
            this.title.TabIndex = 1;
            // 
            // artistLabel
            // 
            this.artistLabel.Font = new System.Drawing.Font("Nirmala UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.artistLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(125)))));
            this.artistLabel.Location = new System.Drawing.Point(12, 54);
            this.artistLabel.Name = "artistLabel";
            this.artistLabel.Size = new System.Drawing.Size(70, 21);
            this.artistLabel.TabIndex = 2;
            this.artistLabel.Text = "Artist";
            // 
            // artist
            // 
            this.artist.Font = new System.Drawing.Font("Nirmala UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.artist.Location = new System.Drawing.Point(88, 50);
            this.artist.Name = "artist";
            this.artist.Size = new System.Drawing.Size(684, 29);
            this.artist.TabIndex = 3;
            // 
            // albumLabel
            // 
            this.albumLabel.Font = new System.Drawing.Font("Nirmala UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.albumLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(125)))));
            this.albumLabel.Location = new System.Drawing.Point(12, 92);
            this.albumLabel.Name = "albumLabel";
            this.albumLabel.Size = new System.Drawing.Size(70, 21);
            this.albumLabel.TabIndex = 4;
            this.albumLabel.Text = "Album";
            // 
            // album
            // 
            this.album.Font = new System.Drawing.Font("Nirmala UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.album.Location = new System.Drawing.Point(88, 88);
            this.album.Name = "album";
            this.album.Size = new System.Drawing.Size(684, 29);
            this.album.TabIndex = 5;
            // 
            // yearLabel
            // 
            this.yearLabel.Font = new System.Drawing.Font("Nirmala UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.yearLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(125)))));
            this.yearLabel.Location = new System.Drawing.Point(12, 130);
            this.yearLabel.Name = "yearLabel";
            this.yearLabel.Size = new System.Drawing.Size(70, 21);
            this.yearLabel.TabIndex = 6;
            this.yearLabel.Text = "Year";
            // 
            // year
            // 
            this.year.Font = new System.Drawing.Font("Nirmala UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.year.Location = new System.Drawing.Point(88, 126);
            this.year.Name = "year";
            this.year.Size = new System.Drawing.Size(684, 29);
            this.year.TabIndex = 7;
            // 
            // lyricsLabel
            // 
            this.lyricsLabel.Font = new System.Drawing.Font("Nirmala UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lyricsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(125)))));
            this.lyricsLabel.Location = new System.Drawing.Point(12, 168);
            this.lyricsLabel.Name = "lyricsLabel";
            this.lyricsLabel.Size = new System.Drawing.Size(70, 21);
            this.lyricsLabel.TabIndex = 8;
            this.lyricsLabel.Text = "Lyrics";
            // 
            // lyrics
            // 
            this.lyrics.Font = new System.Drawing.Font("Nirmala UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lyrics.Location = new System.Drawing.Point(88, 164);
            this.lyrics.Multiline = true;
            this.lyrics.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lyrics.Name = "lyrics";
            this.lyrics.Size = new System.Drawing.Size(684, 214);
            this.lyrics.TabIndex = 9;
            // 
            // save
            // 
            this.save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(30)))), ((int)(((byte)(55)))));
            this.save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.save.Font = new System.Drawing.Font("Nirmala UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.save.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(125)))));
            this.save.Location = new System.Drawing.Point(276, 394);
            this.save.Name = "save";
            this.save.Size = new System.Drawing.Size(232, 40);
            this.save.TabIndex = 10;
            this.save.Text = "Save Tags";
            this.save.UseVisualStyleBackColor = false;
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // lyricsPanel
            // 
            this.lyricsPanel.Controls.Add(this.save);
            this.lyricsPanel.Controls.Add(this.lyrics);
            this.lyricsPanel.Controls.Add(this.lyricsLabel);
            this.lyricsPanel.Controls.Add(this.year);
            this.lyricsPanel.Controls.Add(this.yearLabel);
            this.lyricsPanel.Controls.Add(this.album);
            this.lyricsPanel.Controls.Add(this.albumLabel);
            this.lyricsPanel.Controls.Add(this.artist);
            this.lyricsPanel.Controls.Add(this.artistLabel);
            this.lyricsPanel.Controls.Add(this.title);
            this.lyricsPanel.Controls.Add(this.titleLabel);
            this.lyricsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lyricsPanel.Location = new System.Drawing.Point(0, 0);
            this.lyricsPanel.Name = "lyricsPanel";
            this.lyricsPanel.Size = new System.Drawing.Size(784, 444);
            this.lyricsPanel.TabIndex = 0;
            this.lyricsPanel.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(75)))));
            this.ClientSize = new System.Drawing.Size(784, 444);
            this.Controls.Add(this.lyricsPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "TCT";
            this.lyricsPanel.ResumeLayout(false);
            this.lyricsPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
