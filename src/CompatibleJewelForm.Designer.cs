namespace MHGS
{
  partial class CompatibleJewelForm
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
      this.listViewJewel = new System.Windows.Forms.ListView();
      this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
      this.label7 = new System.Windows.Forms.Label();
      this.buttonOmit = new System.Windows.Forms.Button();
      this.buttonFind = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // listViewJewel
      // 
      this.listViewJewel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.listViewJewel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader25,
        this.columnHeader27,
        this.columnHeader28,
        this.columnHeader29,
        this.columnHeader30});
      this.listViewJewel.FullRowSelect = true;
      this.listViewJewel.GridLines = true;
      this.listViewJewel.Location = new System.Drawing.Point(15, 26);
      this.listViewJewel.Name = "listViewJewel";
      this.listViewJewel.Size = new System.Drawing.Size(556, 176);
      this.listViewJewel.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.listViewJewel.TabIndex = 22;
      this.listViewJewel.UseCompatibleStateImageBehavior = false;
      this.listViewJewel.View = System.Windows.Forms.View.Details;
      this.listViewJewel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewJewel_MouseDoubleClick);
      // 
      // columnHeader25
      // 
      this.columnHeader25.Text = "名称";
      this.columnHeader25.Width = 140;
      // 
      // columnHeader27
      // 
      this.columnHeader27.Text = "スキル１";
      this.columnHeader27.Width = 100;
      // 
      // columnHeader28
      // 
      this.columnHeader28.Text = "スキル２";
      this.columnHeader28.Width = 100;
      // 
      // columnHeader29
      // 
      this.columnHeader29.Text = "スキル３";
      this.columnHeader29.Width = 100;
      // 
      // columnHeader30
      // 
      this.columnHeader30.Text = "スキル４";
      this.columnHeader30.Width = 100;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(12, 9);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(41, 12);
      this.label7.TabIndex = 21;
      this.label7.Text = "固定珠";
      // 
      // buttonOmit
      // 
      this.buttonOmit.Enabled = false;
      this.buttonOmit.Location = new System.Drawing.Point(389, 208);
      this.buttonOmit.Name = "buttonOmit";
      this.buttonOmit.Size = new System.Drawing.Size(88, 27);
      this.buttonOmit.TabIndex = 31;
      this.buttonOmit.Text = "除外設定";
      this.buttonOmit.UseVisualStyleBackColor = true;
      // 
      // buttonFind
      // 
      this.buttonFind.Location = new System.Drawing.Point(483, 208);
      this.buttonFind.Name = "buttonFind";
      this.buttonFind.Size = new System.Drawing.Size(88, 27);
      this.buttonFind.TabIndex = 32;
      this.buttonFind.Text = "検索";
      this.buttonFind.UseVisualStyleBackColor = true;
      // 
      // CompatibleJewelForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(588, 247);
      this.Controls.Add(this.buttonOmit);
      this.Controls.Add(this.buttonFind);
      this.Controls.Add(this.listViewJewel);
      this.Controls.Add(this.label7);
      this.Name = "CompatibleJewelForm";
      this.Text = "CompatibleJewelForm";
      this.Load += new System.EventHandler(this.CompatibleJewelForm_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ListView listViewJewel;
    private System.Windows.Forms.ColumnHeader columnHeader25;
    private System.Windows.Forms.ColumnHeader columnHeader27;
    private System.Windows.Forms.ColumnHeader columnHeader28;
    private System.Windows.Forms.ColumnHeader columnHeader29;
    private System.Windows.Forms.ColumnHeader columnHeader30;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Button buttonOmit;
    private System.Windows.Forms.Button buttonFind;
  }
}
