namespace MHGS
{
    partial class OmitPartsForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージドリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxFind = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonToOmit = new System.Windows.Forms.Button();
            this.buttonToFind = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.listBoxOmit = new System.Windows.Forms.ListBox();
            this.buttonFind = new System.Windows.Forms.Button();
            this.textBoxStr = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.checkBoxHead = new System.Windows.Forms.CheckBox();
            this.checkBoxBody = new System.Windows.Forms.CheckBox();
            this.checkBoxArm = new System.Windows.Forms.CheckBox();
            this.checkBoxWst = new System.Windows.Forms.CheckBox();
            this.checkBoxLeg = new System.Windows.Forms.CheckBox();
            this.checkBoxCuff = new System.Windows.Forms.CheckBox();
            this.checkBoxJewel = new System.Windows.Forms.CheckBox();
            this.buttonCheckAll = new System.Windows.Forms.Button();
            this.buttonClearAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxFind
            // 
            this.listBoxFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxFind.FormattingEnabled = true;
            this.listBoxFind.ItemHeight = 12;
            this.listBoxFind.Location = new System.Drawing.Point(12, 54);
            this.listBoxFind.Name = "listBoxFind";
            this.listBoxFind.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxFind.Size = new System.Drawing.Size(185, 244);
            this.listBoxFind.Sorted = true;
            this.listBoxFind.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "検索対象";
            // 
            // buttonToOmit
            // 
            this.buttonToOmit.Location = new System.Drawing.Point(203, 131);
            this.buttonToOmit.Name = "buttonToOmit";
            this.buttonToOmit.Size = new System.Drawing.Size(53, 23);
            this.buttonToOmit.TabIndex = 21;
            this.buttonToOmit.Text = "＞";
            this.buttonToOmit.UseVisualStyleBackColor = true;
            this.buttonToOmit.Click += new System.EventHandler(this.buttonToOmit_Click);
            // 
            // buttonToFind
            // 
            this.buttonToFind.Location = new System.Drawing.Point(203, 160);
            this.buttonToFind.Name = "buttonToFind";
            this.buttonToFind.Size = new System.Drawing.Size(53, 23);
            this.buttonToFind.TabIndex = 22;
            this.buttonToFind.Text = "＜";
            this.buttonToFind.UseVisualStyleBackColor = true;
            this.buttonToFind.Click += new System.EventHandler(this.buttonToFind_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(260, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 24;
            this.label2.Text = "除外対象";
            // 
            // listBoxOmit
            // 
            this.listBoxOmit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxOmit.FormattingEnabled = true;
            this.listBoxOmit.ItemHeight = 12;
            this.listBoxOmit.Location = new System.Drawing.Point(262, 54);
            this.listBoxOmit.Name = "listBoxOmit";
            this.listBoxOmit.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxOmit.Size = new System.Drawing.Size(185, 244);
            this.listBoxOmit.Sorted = true;
            this.listBoxOmit.TabIndex = 23;
            // 
            // buttonFind
            // 
            this.buttonFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonFind.Location = new System.Drawing.Point(341, 305);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(53, 23);
            this.buttonFind.TabIndex = 27;
            this.buttonFind.Text = "検索";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // textBoxStr
            // 
            this.textBoxStr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxStr.Location = new System.Drawing.Point(83, 307);
            this.textBoxStr.Name = "textBoxStr";
            this.textBoxStr.Size = new System.Drawing.Size(252, 19);
            this.textBoxStr.TabIndex = 26;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 310);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 25;
            this.label3.Text = "検索文字列";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(399, 305);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(53, 23);
            this.buttonClose.TabIndex = 28;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // checkBoxHead
            // 
            this.checkBoxHead.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxHead.Checked = true;
            this.checkBoxHead.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHead.Location = new System.Drawing.Point(12, 12);
            this.checkBoxHead.Name = "checkBoxHead";
            this.checkBoxHead.Size = new System.Drawing.Size(32, 24);
            this.checkBoxHead.TabIndex = 29;
            this.checkBoxHead.Text = "頭";
            this.checkBoxHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxHead.UseVisualStyleBackColor = true;
            // 
            // checkBoxBody
            // 
            this.checkBoxBody.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxBody.Checked = true;
            this.checkBoxBody.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBody.Location = new System.Drawing.Point(50, 12);
            this.checkBoxBody.Name = "checkBoxBody";
            this.checkBoxBody.Size = new System.Drawing.Size(32, 24);
            this.checkBoxBody.TabIndex = 30;
            this.checkBoxBody.Text = "胴";
            this.checkBoxBody.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxBody.UseVisualStyleBackColor = true;
            // 
            // checkBoxArm
            // 
            this.checkBoxArm.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxArm.Checked = true;
            this.checkBoxArm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxArm.Location = new System.Drawing.Point(88, 12);
            this.checkBoxArm.Name = "checkBoxArm";
            this.checkBoxArm.Size = new System.Drawing.Size(32, 24);
            this.checkBoxArm.TabIndex = 31;
            this.checkBoxArm.Text = "腕";
            this.checkBoxArm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxArm.UseVisualStyleBackColor = true;
            // 
            // checkBoxWst
            // 
            this.checkBoxWst.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxWst.Checked = true;
            this.checkBoxWst.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWst.Location = new System.Drawing.Point(126, 12);
            this.checkBoxWst.Name = "checkBoxWst";
            this.checkBoxWst.Size = new System.Drawing.Size(32, 24);
            this.checkBoxWst.TabIndex = 32;
            this.checkBoxWst.Text = "腰";
            this.checkBoxWst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxWst.UseVisualStyleBackColor = true;
            // 
            // checkBoxLeg
            // 
            this.checkBoxLeg.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLeg.Checked = true;
            this.checkBoxLeg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLeg.Location = new System.Drawing.Point(164, 12);
            this.checkBoxLeg.Name = "checkBoxLeg";
            this.checkBoxLeg.Size = new System.Drawing.Size(32, 24);
            this.checkBoxLeg.TabIndex = 33;
            this.checkBoxLeg.Text = "足";
            this.checkBoxLeg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxLeg.UseVisualStyleBackColor = true;
            // 
            // checkBoxCuff
            // 
            this.checkBoxCuff.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCuff.Checked = true;
            this.checkBoxCuff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCuff.Location = new System.Drawing.Point(202, 12);
            this.checkBoxCuff.Name = "checkBoxCuff";
            this.checkBoxCuff.Size = new System.Drawing.Size(32, 24);
            this.checkBoxCuff.TabIndex = 34;
            this.checkBoxCuff.Text = "カ";
            this.checkBoxCuff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCuff.UseVisualStyleBackColor = true;
            // 
            // checkBoxJewel
            // 
            this.checkBoxJewel.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxJewel.Checked = true;
            this.checkBoxJewel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxJewel.Location = new System.Drawing.Point(240, 12);
            this.checkBoxJewel.Name = "checkBoxJewel";
            this.checkBoxJewel.Size = new System.Drawing.Size(32, 24);
            this.checkBoxJewel.TabIndex = 35;
            this.checkBoxJewel.Text = "珠";
            this.checkBoxJewel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxJewel.UseVisualStyleBackColor = true;
            // 
            // buttonCheckAll
            // 
            this.buttonCheckAll.Location = new System.Drawing.Point(278, 13);
            this.buttonCheckAll.Name = "buttonCheckAll";
            this.buttonCheckAll.Size = new System.Drawing.Size(70, 23);
            this.buttonCheckAll.TabIndex = 36;
            this.buttonCheckAll.Text = "全チェック";
            this.buttonCheckAll.UseVisualStyleBackColor = true;
            this.buttonCheckAll.Click += new System.EventHandler(this.buttonCheckAll_Click);
            // 
            // buttonClearAll
            // 
            this.buttonClearAll.Location = new System.Drawing.Point(354, 13);
            this.buttonClearAll.Name = "buttonClearAll";
            this.buttonClearAll.Size = new System.Drawing.Size(70, 23);
            this.buttonClearAll.TabIndex = 37;
            this.buttonClearAll.Text = "全クリア";
            this.buttonClearAll.UseVisualStyleBackColor = true;
            this.buttonClearAll.Click += new System.EventHandler(this.buttonClearAll_Click);
            // 
            // OmitPartsForm
            // 
            this.AcceptButton = this.buttonFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(464, 336);
            this.Controls.Add(this.buttonClearAll);
            this.Controls.Add(this.buttonCheckAll);
            this.Controls.Add(this.checkBoxJewel);
            this.Controls.Add(this.checkBoxCuff);
            this.Controls.Add(this.checkBoxLeg);
            this.Controls.Add(this.checkBoxWst);
            this.Controls.Add(this.checkBoxArm);
            this.Controls.Add(this.checkBoxBody);
            this.Controls.Add(this.checkBoxHead);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.textBoxStr);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listBoxOmit);
            this.Controls.Add(this.buttonToFind);
            this.Controls.Add(this.buttonToOmit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxFind);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(480, 1280);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 320);
            this.Name = "OmitPartsForm";
            this.Text = "除外装備設定";
            this.Load += new System.EventHandler(this.OmitPartsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox listBoxFind;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonToOmit;
        private System.Windows.Forms.Button buttonToFind;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox listBoxOmit;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.TextBox textBoxStr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.CheckBox checkBoxHead;
        private System.Windows.Forms.CheckBox checkBoxBody;
        private System.Windows.Forms.CheckBox checkBoxArm;
        private System.Windows.Forms.CheckBox checkBoxWst;
        private System.Windows.Forms.CheckBox checkBoxLeg;
        private System.Windows.Forms.CheckBox checkBoxCuff;
        private System.Windows.Forms.CheckBox checkBoxJewel;
        private System.Windows.Forms.Button buttonCheckAll;
        private System.Windows.Forms.Button buttonClearAll;
    }
}
