namespace SelroLor {
    partial class DiagnoseControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnoseControl));
            this.lbl_status_error = new System.Windows.Forms.Label();
            this.lbl_status_conn = new System.Windows.Forms.Label();
            this.lbl_status_injectiontime = new System.Windows.Forms.Label();
            this.lbl_xconfig = new System.Windows.Forms.Label();
            this.lbl_status = new System.Windows.Forms.Label();
            this.lbl_connection = new System.Windows.Forms.Label();
            this.lbl_diagnose = new System.Windows.Forms.Label();
            this.lbl_counter = new System.Windows.Forms.Label();
            this.lbl_status_injectioncnt = new System.Windows.Forms.Label();
            this.lbl_version = new System.Windows.Forms.Label();
            this.lbl_id = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_status_error
            // 
            this.lbl_status_error.AutoSize = true;
            this.lbl_status_error.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_status_error.Location = new System.Drawing.Point(184, 37);
            this.lbl_status_error.Name = "lbl_status_error";
            this.lbl_status_error.Size = new System.Drawing.Size(11, 13);
            this.lbl_status_error.TabIndex = 5;
            this.lbl_status_error.Text = "-";
            // 
            // lbl_status_conn
            // 
            this.lbl_status_conn.AutoSize = true;
            this.lbl_status_conn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_status_conn.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_status_conn.Location = new System.Drawing.Point(184, 11);
            this.lbl_status_conn.Name = "lbl_status_conn";
            this.lbl_status_conn.Size = new System.Drawing.Size(122, 13);
            this.lbl_status_conn.TabIndex = 6;
            this.lbl_status_conn.Text = "GEEN VERBINDING";
            // 
            // lbl_status_injectiontime
            // 
            this.lbl_status_injectiontime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_status_injectiontime.Location = new System.Drawing.Point(263, 130);
            this.lbl_status_injectiontime.Name = "lbl_status_injectiontime";
            this.lbl_status_injectiontime.Size = new System.Drawing.Size(53, 13);
            this.lbl_status_injectiontime.TabIndex = 7;
            this.lbl_status_injectiontime.Text = "0";
            this.lbl_status_injectiontime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_xconfig
            // 
            this.lbl_xconfig.AutoSize = true;
            this.lbl_xconfig.Location = new System.Drawing.Point(184, 130);
            this.lbl_xconfig.Name = "lbl_xconfig";
            this.lbl_xconfig.Size = new System.Drawing.Size(54, 13);
            this.lbl_xconfig.TabIndex = 8;
            this.lbl_xconfig.Text = "Instelling :";
            // 
            // lbl_status
            // 
            this.lbl_status.AutoSize = true;
            this.lbl_status.Location = new System.Drawing.Point(115, 37);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(43, 13);
            this.lbl_status.TabIndex = 3;
            this.lbl_status.Text = "Status :";
            // 
            // lbl_connection
            // 
            this.lbl_connection.AutoSize = true;
            this.lbl_connection.Location = new System.Drawing.Point(115, 11);
            this.lbl_connection.Name = "lbl_connection";
            this.lbl_connection.Size = new System.Drawing.Size(63, 13);
            this.lbl_connection.TabIndex = 4;
            this.lbl_connection.Text = "Verbinding :";
            // 
            // lbl_diagnose
            // 
            this.lbl_diagnose.AutoSize = true;
            this.lbl_diagnose.BackColor = System.Drawing.Color.White;
            this.lbl_diagnose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_diagnose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diagnose.Location = new System.Drawing.Point(6, 5);
            this.lbl_diagnose.Name = "lbl_diagnose";
            this.lbl_diagnose.Padding = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.lbl_diagnose.Size = new System.Drawing.Size(75, 23);
            this.lbl_diagnose.TabIndex = 2;
            this.lbl_diagnose.Text = "Diagnose";
            // 
            // lbl_counter
            // 
            this.lbl_counter.AutoSize = true;
            this.lbl_counter.Location = new System.Drawing.Point(184, 107);
            this.lbl_counter.Name = "lbl_counter";
            this.lbl_counter.Size = new System.Drawing.Size(39, 13);
            this.lbl_counter.TabIndex = 8;
            this.lbl_counter.Text = "Teller :";
            // 
            // lbl_status_injectioncnt
            // 
            this.lbl_status_injectioncnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_status_injectioncnt.Location = new System.Drawing.Point(263, 107);
            this.lbl_status_injectioncnt.Name = "lbl_status_injectioncnt";
            this.lbl_status_injectioncnt.Size = new System.Drawing.Size(53, 13);
            this.lbl_status_injectioncnt.TabIndex = 7;
            this.lbl_status_injectioncnt.Text = "0";
            this.lbl_status_injectioncnt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_version
            // 
            this.lbl_version.AutoSize = true;
            this.lbl_version.Location = new System.Drawing.Point(115, 63);
            this.lbl_version.Name = "lbl_version";
            this.lbl_version.Size = new System.Drawing.Size(42, 13);
            this.lbl_version.TabIndex = 3;
            this.lbl_version.Text = "Versie :";
            // 
            // lbl_id
            // 
            this.lbl_id.AutoSize = true;
            this.lbl_id.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_id.Location = new System.Drawing.Point(184, 63);
            this.lbl_id.Name = "lbl_id";
            this.lbl_id.Size = new System.Drawing.Size(11, 13);
            this.lbl_id.TabIndex = 5;
            this.lbl_id.Text = "-";
            // 
            // DiagnoseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.lbl_id);
            this.Controls.Add(this.lbl_status_error);
            this.Controls.Add(this.lbl_status_conn);
            this.Controls.Add(this.lbl_status_injectioncnt);
            this.Controls.Add(this.lbl_status_injectiontime);
            this.Controls.Add(this.lbl_counter);
            this.Controls.Add(this.lbl_version);
            this.Controls.Add(this.lbl_xconfig);
            this.Controls.Add(this.lbl_status);
            this.Controls.Add(this.lbl_connection);
            this.Controls.Add(this.lbl_diagnose);
            this.Name = "DiagnoseControl";
            this.Size = new System.Drawing.Size(336, 414);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_status_error;
        private System.Windows.Forms.Label lbl_status_conn;
        private System.Windows.Forms.Label lbl_status_injectiontime;
        private System.Windows.Forms.Label lbl_xconfig;
        private System.Windows.Forms.Label lbl_status;
        private System.Windows.Forms.Label lbl_connection;
        private System.Windows.Forms.Label lbl_diagnose;
        private System.Windows.Forms.Label lbl_counter;
        private System.Windows.Forms.Label lbl_status_injectioncnt;
        private System.Windows.Forms.Label lbl_version;
        private System.Windows.Forms.Label lbl_id;
    }
}
