namespace ElveMex.Dialog_Boxes.Data_Events
{
    partial class ListEventPopupDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.clbListEvents = new System.Windows.Forms.CheckedListBox();
            this.lbEvents = new System.Windows.Forms.Label();
            this.cbAdd = new System.Windows.Forms.CheckBox();
            this.cbModify = new System.Windows.Forms.CheckBox();
            this.cbDelete = new System.Windows.Forms.CheckBox();
            this.cbMerge = new System.Windows.Forms.CheckBox();
            this.tbOperationsPrompt = new System.Windows.Forms.TextBox();
            this.btDone = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clbListEvents
            // 
            this.clbListEvents.CheckOnClick = true;
            this.clbListEvents.FormattingEnabled = true;
            this.clbListEvents.Location = new System.Drawing.Point(28, 41);
            this.clbListEvents.Name = "clbListEvents";
            this.clbListEvents.Size = new System.Drawing.Size(252, 94);
            this.clbListEvents.TabIndex = 0;
            this.clbListEvents.SelectedValueChanged += new System.EventHandler(this.clbListEvents_SelectedValueChanged);
            this.clbListEvents.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbListEvents_ItemCheck);
            // 
            // lbEvents
            // 
            this.lbEvents.AutoSize = true;
            this.lbEvents.Location = new System.Drawing.Point(12, 21);
            this.lbEvents.Name = "lbEvents";
            this.lbEvents.Size = new System.Drawing.Size(76, 13);
            this.lbEvents.TabIndex = 1;
            this.lbEvents.Text = "Select Events:";
            // 
            // cbAdd
            // 
            this.cbAdd.AutoSize = true;
            this.cbAdd.Location = new System.Drawing.Point(28, 186);
            this.cbAdd.Name = "cbAdd";
            this.cbAdd.Size = new System.Drawing.Size(45, 17);
            this.cbAdd.TabIndex = 2;
            this.cbAdd.Text = "Add";
            this.cbAdd.UseVisualStyleBackColor = true;
            this.cbAdd.CheckedChanged += new System.EventHandler(this.cbAdd_CheckedChanged);
            // 
            // cbModify
            // 
            this.cbModify.AutoSize = true;
            this.cbModify.Location = new System.Drawing.Point(28, 209);
            this.cbModify.Name = "cbModify";
            this.cbModify.Size = new System.Drawing.Size(57, 17);
            this.cbModify.TabIndex = 3;
            this.cbModify.Text = "Modify";
            this.cbModify.UseVisualStyleBackColor = true;
            this.cbModify.CheckedChanged += new System.EventHandler(this.cbModify_CheckedChanged);
            // 
            // cbDelete
            // 
            this.cbDelete.AutoSize = true;
            this.cbDelete.Location = new System.Drawing.Point(28, 232);
            this.cbDelete.Name = "cbDelete";
            this.cbDelete.Size = new System.Drawing.Size(57, 17);
            this.cbDelete.TabIndex = 4;
            this.cbDelete.Text = "Delete";
            this.cbDelete.UseVisualStyleBackColor = true;
            this.cbDelete.CheckedChanged += new System.EventHandler(this.cbDelete_CheckedChanged);
            // 
            // cbMerge
            // 
            this.cbMerge.AutoSize = true;
            this.cbMerge.Location = new System.Drawing.Point(28, 255);
            this.cbMerge.Name = "cbMerge";
            this.cbMerge.Size = new System.Drawing.Size(56, 17);
            this.cbMerge.TabIndex = 5;
            this.cbMerge.Text = "Merge";
            this.cbMerge.UseVisualStyleBackColor = true;
            this.cbMerge.CheckedChanged += new System.EventHandler(this.cbMerge_CheckedChanged);
            // 
            // tbOperationsPrompt
            // 
            this.tbOperationsPrompt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOperationsPrompt.Location = new System.Drawing.Point(15, 146);
            this.tbOperationsPrompt.Multiline = true;
            this.tbOperationsPrompt.Name = "tbOperationsPrompt";
            this.tbOperationsPrompt.ReadOnly = true;
            this.tbOperationsPrompt.Size = new System.Drawing.Size(265, 34);
            this.tbOperationsPrompt.TabIndex = 6;
            this.tbOperationsPrompt.Text = "Select the types of operation for which you want to monitor events (at least one " +
                "is required):";
            // 
            // btDone
            // 
            this.btDone.Enabled = false;
            this.btDone.Location = new System.Drawing.Point(70, 290);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(75, 23);
            this.btDone.TabIndex = 7;
            this.btDone.Text = "Done";
            this.btDone.UseVisualStyleBackColor = true;
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(151, 290);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // ListEventPopupDialog
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(292, 325);
            this.ControlBox = false;
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btDone);
            this.Controls.Add(this.tbOperationsPrompt);
            this.Controls.Add(this.cbMerge);
            this.Controls.Add(this.cbDelete);
            this.Controls.Add(this.cbModify);
            this.Controls.Add(this.cbAdd);
            this.Controls.Add(this.lbEvents);
            this.Controls.Add(this.clbListEvents);
            this.Name = "ListEventPopupDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "List Event Definition";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox clbListEvents;
        private System.Windows.Forms.Label lbEvents;
        private System.Windows.Forms.CheckBox cbAdd;
        private System.Windows.Forms.CheckBox cbModify;
        private System.Windows.Forms.CheckBox cbDelete;
        private System.Windows.Forms.CheckBox cbMerge;
        private System.Windows.Forms.TextBox tbOperationsPrompt;
        private System.Windows.Forms.Button btDone;
        private System.Windows.Forms.Button btCancel;
    }
}
