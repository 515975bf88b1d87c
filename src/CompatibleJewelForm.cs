/*
 * Shows a list of jewels and returns the one the user double-clicks. ListJewel must be set before
 * the form loads, because the Load handler builds one row per jewel from it and keeps each
 * JewelData in its row's Tag. A double-click on a single selected row stores that jewel in Result
 * and sets DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MHGS
{
  public partial class CompatibleJewelForm : Form
  {
    private List<JewelData> listJewel;
    private JewelData resultJewelData;

    public List<JewelData> ListJewel
    {
      set { listJewel = value; }
      get { return listJewel; }
    }
    public JewelData Result
    {
      set { resultJewelData = value; }
      get { return resultJewelData; }
    }

    public CompatibleJewelForm()
    {
      InitializeComponent();
    }

    private void CompatibleJewelForm_Load(object sender, EventArgs e)
    {
      SetJewelList(ListJewel);
    }

    private void SetJewelList(List<JewelData> listJewel)
    {
      // Clearing first keeps repeated calls from duplicating rows; a null list makes the foreach
      // throw.
      listViewJewel.Items.Clear();
      foreach (JewelData j in listJewel)
      {
        ListViewItem l = new ListViewItem(j.Name);
        foreach (SkillData s in j.ListSkillData)
        {
          // Each skill fills the next column after the name, in list order.
          l.SubItems.Add(s.ToString());
        }
        l.Tag = j;
        listViewJewel.Items.Add(l);
      }
    }

    private void listViewJewel_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (listViewJewel.SelectedItems.Count != 1) { return; }
      Result = listViewJewel.SelectedItems[0].Tag as JewelData;
      DialogResult = System.Windows.Forms.DialogResult.OK;
    }
  }
}
