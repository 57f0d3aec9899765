namespace UchPlanToXML {
    partial class FormUserInput {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label_UserChoosing = new System.Windows.Forms.Label();
            this.comboBox_UserChoosing = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_UserChoosing
            // 
            this.label_UserChoosing.AutoSize = true;
            this.label_UserChoosing.Location = new System.Drawing.Point(12, 15);
            this.label_UserChoosing.Name = "label_UserChoosing";
            this.label_UserChoosing.Size = new System.Drawing.Size(380, 13);
            this.label_UserChoosing.TabIndex = 0;
            this.label_UserChoosing.Text = "В файле учебного плана нет этих сведений. Выберите значение из списка:";
            // 
            // comboBox_UserChoosing
            // 
            this.comboBox_UserChoosing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_UserChoosing.FormattingEnabled = true;
            this.comboBox_UserChoosing.Location = new System.Drawing.Point(15, 40);
            this.comboBox_UserChoosing.Name = "comboBox_UserChoosing";
            this.comboBox_UserChoosing.Size = new System.Drawing.Size(557, 21);
            this.comboBox_UserChoosing.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(416, 76);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "ОК";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(497, 76);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Отмена";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormUserInput
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(584, 111);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboBox_UserChoosing);
            this.Controls.Add(this.label_UserChoosing);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserInput";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Уточните данные учебного плана";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_UserChoosing;
        public System.Windows.Forms.ComboBox comboBox_UserChoosing;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
