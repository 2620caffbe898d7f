namespace NewFieldConverter
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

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
            this.trackBarShikii = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize) (this.trackBarShikii)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBarShikii
            // 
            this.trackBarShikii.Location = new System.Drawing.Point(12, 64);
            this.trackBarShikii.Maximum = 255;
            this.trackBarShikii.Name = "trackBarShikii";
            this.trackBarShikii.Size = new System.Drawing.Size(376, 45);
            this.trackBarShikii.TickFrequency = 15;
            this.trackBarShikii.Value = 15;
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.trackBarShikii);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize) (this.trackBarShikii)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TrackBar trackBarShikii;
    }
}
