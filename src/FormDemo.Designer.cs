namespace Pastime
{
    partial class FormDemo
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.button_Test = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_Test
            // 
            this.button_Test.Location = new System.Drawing.Point(252, 98);
            this.button_Test.Name = "button_Test";
            this.button_Test.Size = new System.Drawing.Size(95, 31);
            this.button_Test.TabIndex = 0;
            this.button_Test.Text = "Test";
            this.button_Test.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Test.UseVisualStyleBackColor = true;
            this.button_Test.Click += new System.EventHandler(this.button_Test_Click);
            // 
            // FormDemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 279);
            this.Controls.Add(this.button_Test);
            this.Name = "FormDemo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Demo";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormDemo_Paint);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Test;
    }
}
