/*
 * Shows a fixed-size about dialog with the program name, a description and a version line. Its OK
 * button closes the window and is also the accept button, so Enter closes it too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kraeuterh
{
    /// - About window of my small word processor.
    /// 
    /// @version 1.0
    /// 
    public class Form2 : Form
    {
        /// <summary>
        /// Construction of the about window.
        /// </summary>
        public Form2()
        {
            this.InitializeComponent();
        }


        /// - "OK" clicked
        /// 
        /// @param sender
        /// @param e
        private void btSchliessen_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// - releases the used components.
        /// 
        /// @param disposing
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit Dispose call, not from the
            // finalizer path; the base form then releases its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbName = new System.Windows.Forms.Label();
            this.lbBeschreibung = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.btSchliessen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lbName.Location = new System.Drawing.Point(12, 12);
            this.lbName.Name = "lbName";
            this.lbName.Text = "Kraeuterh";
            // 
            // lbBeschreibung
            // 
            this.lbBeschreibung.AutoSize = true;
            this.lbBeschreibung.Location = new System.Drawing.Point(12, 42);
            this.lbBeschreibung.Name = "lbBeschreibung";
            this.lbBeschreibung.Text = "my small word processor";
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new System.Drawing.Point(12, 62);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Text = "Version 1.0";
            // 
            // btSchliessen
            // 
            this.btSchliessen.Location = new System.Drawing.Point(177, 90);
            this.btSchliessen.Name = "btSchliessen";
            this.btSchliessen.Size = new System.Drawing.Size(75, 23);
            this.btSchliessen.TabIndex = 0;
            this.btSchliessen.Text = "&OK";
            this.btSchliessen.Click += new System.EventHandler(this.btSchliessen_Click);
            // 
            // Form2
            // 
            this.AcceptButton = this.btSchliessen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 125);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbBeschreibung);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.btSchliessen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.Text = "About Kraeuterh";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;

        private Label lbName;
        private Label lbBeschreibung;
        private Label lbVersion;
        private Button btSchliessen;
    }
}
