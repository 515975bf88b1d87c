/*
 * Lets the user pick skills from a two-level tree into an And list and an Or list, search five
 * equipment groups plus cuffs and jewels for them, and send a chosen result row back to the main
 * form. The checked entries of the two checked list boxes are the only search state: GetFindAnd
 * and GetFindOr turn them back into SkillData from MasterData each time they are needed, and the
 * tree, move and remove handlers rebuild the boxes through SetFindAnd and SetFindOr.
 * buttonFind_Click filters with Query and a rarity range, then fills the seven result views
 * through the Set*List methods, which colour matching skills. Window placement is read from and
 * written to the main form's INI file on load and close.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace MHGS
{
    /// <summary>
    /// MainForm and MasterData must both be set before the form is shown, since the Load and close
    /// handlers and every search dereference them; the parameterless constructor leaves them null.
    /// </summary>
    public class FindFixForm : Form
    {
        /// <summary>
        /// Read for every skill tree build, name lookup and search, so replacing it through the
        /// property changes what later searches see.
        /// </summary>
        private MasterData _master;

        /// <summary>
        /// Supplies INI_PATH for window placement and Job for the result filter, and receives the
        /// fixed equipment and jewels picked by double-click.
        /// </summary>
        private MainForm _mainForm;

        public MainForm MainForm
        {
            get { return _mainForm; }
            set { _mainForm = value; }
        }

        public MasterData MasterData
        {
            get { return _master; }
            set { _master = value; }
        }

        public FindFixForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The properties are assigned before InitializeComponent, and the Load handler that uses
        /// them only runs later, when the form is first shown.
        /// </summary>
        public FindFixForm(MainForm mainForm, MasterData masterData)
        {
            MainForm = mainForm;
            MasterData = masterData;
            InitializeComponent();
        }

        /// <summary>
        /// Each skill type becomes a root node and each of its skills a child, so skill names sit
        /// at Level 1, which is the only level the tree double-click handler accepts.
        /// </summary>
        private void FindFixForm_Load(object sender, EventArgs e)
        {
            TreeNode parent;

            foreach (SkillType skillType in MasterData.ListSkillType)
            {
                parent = new TreeNode(skillType.Name);
                foreach (SkillData skillData in skillType.ListSkillData)
                {
                    parent.Nodes.Add(skillData.Name);
                }
                this.treeViewSkillSelect.Nodes.Add(parent);
            }

            // Indexes 9 and 10 select the items "10" and "11", so a first search without touching
            // the combos keeps rarity 10 to 11.
            this.comboBoxRareMin.SelectedIndex = 9;
            this.comboBoxRareMax.SelectedIndex = 10;

            // A stored WindowState of 1 means the window was maximized on close, in which case the
            // bounds read next are its restore bounds. Missing keys fall back to 0, 0, 1280 and
            // 720; the bounds are set before maximizing so they become the size restored later.
            int wState = (int)Preference.GetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "WindowState", (int)FormWindowState.Normal);
            this.Top = (int)Preference.GetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "Top", 0);
            this.Left = (int)Preference.GetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "Left", 0);
            this.Width = (int)Preference.GetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "Width", 1280);
            this.Height = (int)Preference.GetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "Height", 720);
            if (wState == 1) this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Placement is saved only for Normal and Maximized; when the form closes minimized neither
        /// branch runs and the values already in the file stay.
        /// </summary>
        private void FindFixForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                Preference.SetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "Top", this.Top);
                Preference.SetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "Left", this.Left);
                Preference.SetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "Width", this.Width);
                Preference.SetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "Height", this.Height);
                // Normal is stored as its enum value 0, which the Load handler treats as not
                // maximized.
                Preference.SetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "WindowState", (int)FormWindowState.Normal);
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                // While maximized, Top, Left, Width and Height describe the maximized window, so
                // RestoreBounds is saved instead to keep the normal size for the next load.
                Preference.SetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "Top", this.RestoreBounds.Top);
                Preference.SetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "Left", this.RestoreBounds.Left);
                Preference.SetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "Width", this.RestoreBounds.Width);
                Preference.SetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "Height", this.RestoreBounds.Height);
                // 1 is the value the Load handler checks to maximize again.
                Preference.SetIniDataNum(this.MainForm.INI_PATH, "FindFixForm", "WindowState", 1);
            }
        }

        /// <summary>
        /// Replaces the And box with the given skills' names, all checked, in list order; null just
        /// clears it. Only names are stored, so GetFindAnd has to look each one up again in
        /// MasterData.ListSkill.
        /// </summary>
        public void SetFindAnd(List<SkillData> listSkill)
        {
            this.checkedListBoxAnd.Items.Clear();
            if (listSkill != null)
            {
                foreach (SkillData skillData in listSkill)
                {
                    this.checkedListBoxAnd.Items.Add(skillData.Name, true);
                }
            }
        }

        /// <summary>
        /// Same as SetFindAnd for the Or box.
        /// </summary>
        public void SetFindOr(List<SkillData> listSkill)
        {
            this.checkedListBoxOr.Items.Clear();
            if (listSkill != null)
            {
                foreach (SkillData skillData in listSkill)
                {
                    this.checkedListBoxOr.Items.Add(skillData.Name, true);
                }
            }
        }

        /// <summary>
        /// Returns the SkillData for each checked name in the And box, in box order. Unchecked
        /// names are left out, so unchecking an entry drops it from searches and colouring without
        /// removing it from the box.
        /// </summary>
        public List<SkillData> GetFindAnd()
        {
            List<SkillData> listSkill = new List<SkillData>();

            foreach (String skillName in this.checkedListBoxAnd.CheckedItems)
            {
                // Looks the name up in the full skill list, taking the first SkillData whose Name
                // equals the box text exactly.
                listSkill.Add(MasterData.ListSkill.Find(s => s.Name == skillName));
            }

            return listSkill;
        }

        /// <summary>
        /// Or-box counterpart of GetFindAnd, with the same checked-only filter and name lookup.
        /// </summary>
        public List<SkillData> GetFindOr()
        {
            List<SkillData> listSkill = new List<SkillData>();

            foreach (String skillName in this.checkedListBoxOr.CheckedItems)
            {
                listSkill.Add(MasterData.ListSkill.Find(s => s.Name == skillName));
            }

            return listSkill;
        }

        /// <summary>
        /// Refills listView with one row per cuff in listCuff order. Columns are match count, name,
        /// class, rarity, slots, then one sub-item per skill in the cuff's current skill order,
        /// which buttonFind_Click has sorted beforehand. The search lists are read from the boxes
        /// again here, so colours follow what is checked at the time of the call.
        /// </summary>
        public void SetCuffList(ListView listView, List<CuffData> listCuff)
        {
            CuffData cuff;
            ListViewItem listViewItem;

            List<SkillData> listAndSkill = this.GetFindAnd();
            List<SkillData> listOrSkill = this.GetFindOr();

            // Cleared before filling, so rows from an earlier search never mix with the new ones.
            listView.Items.Clear();

            int match;

            for (int i = 0; i < listCuff.Count; i++)
            {
                cuff = listCuff[i];

                match = cuff.Match;

                // Until a column header is clicked the views sort by this first column's text, in
                // the Descending order the designer sets.
                listViewItem = new ListViewItem(match.ToString());
                listViewItem.Tag = cuff;
                listViewItem.SubItems.Add(cuff.Name);
                listViewItem.SubItems.Add(cuff.Class);
                listViewItem.SubItems.Add(cuff.Rare.ToString());
                listViewItem.SubItems.Add(cuff.Slot.ToString());
                listViewItem.Font = this.Font;
                // Lets each skill sub-item keep its own foreground colour; with it true the item's
                // style would apply to every cell.
                listViewItem.UseItemStyleForSubItems = false;

                Color color;
                // Colour rule per skill: black by default, red when its name is in the And list,
                // blue when in the Or list. The Or check runs last, so a name in both lists ends
                // blue. Example: And = {A}, Or = {B}, skills A, C, B give red, black, blue.
                foreach (SkillData skill in cuff.ListSkillData)
                {
                    color = Color.Black;

                    foreach (SkillData findSkill in listAndSkill)
                    {
                        if (skill.Name == findSkill.Name)
                        {
                            color = Color.Red;
                            break;
                        }
                    }

                    foreach (SkillData findSkill in listOrSkill)
                    {
                        if (skill.Name == findSkill.Name)
                        {
                            color = Color.Blue;
                            break;
                        }
                    }

                    // The cell shows the skill's ToString on white in the form's font.
                    listViewItem.SubItems.Add(skill.ToString(), color, Color.White, listViewItem.Font);
                }

                listView.Items.Add(listViewItem);
            }
        }

        /// <summary>
        /// Jewel version of SetCuffList with the same columns and colouring.
        /// </summary>
        public void SetJewelList(ListView listView, List<JewelData> listJewel)
        {
            JewelData jewel;
            ListViewItem listViewItem;

            List<SkillData> listAndSkill = this.GetFindAnd();
            List<SkillData> listOrSkill = this.GetFindOr();

            listView.Items.Clear();

            int match;

            for (int i = 0; i < listJewel.Count; i++)
            {
                jewel = listJewel[i];

                match = jewel.Match;

                listViewItem = new ListViewItem(match.ToString());
                listViewItem.Tag = jewel;
                listViewItem.SubItems.Add(jewel.Name);
                listViewItem.SubItems.Add(jewel.Class);
                listViewItem.SubItems.Add(jewel.Rare.ToString());
                listViewItem.SubItems.Add(jewel.Slot.ToString());
                listViewItem.Font = this.Font;
                listViewItem.UseItemStyleForSubItems = false;

                Color color;
                foreach (SkillData skill in jewel.ListSkillData)
                {
                    color = Color.Black;

                    foreach (SkillData findSkill in listAndSkill)
                    {
                        if (skill.Name == findSkill.Name)
                        {
                            color = Color.Red;
                            break;
                        }
                    }

                    foreach (SkillData findSkill in listOrSkill)
                    {
                        if (skill.Name == findSkill.Name)
                        {
                            color = Color.Blue;
                            break;
                        }
                    }

                    listViewItem.SubItems.Add(skill.ToString(), color, Color.White, listViewItem.Font);
                }

                listView.Items.Add(listViewItem);
            }
        }

        /// <summary>
        /// Equipment version of SetCuffList; only this one wraps the refill in BeginUpdate and
        /// EndUpdate, which holds repainting until all rows are in.
        /// </summary>
        public void SetEquipList(ListView listView, List<EquipData> listEquip)
        {
            EquipData equip;
            ListViewItem listViewItem;

            List<SkillData> listAndSkill = this.GetFindAnd();
            List<SkillData> listOrSkill = this.GetFindOr();

            listView.BeginUpdate();

            listView.Items.Clear();

            int match;

            for (int i = 0; i < listEquip.Count; i++)
            {
                equip = listEquip[i];

                match = equip.Match;

                listViewItem = new ListViewItem(match.ToString());
                listViewItem.Tag = equip;
                listViewItem.SubItems.Add(equip.Name);
                listViewItem.SubItems.Add(equip.Class);
                listViewItem.SubItems.Add(equip.Rare.ToString());
                listViewItem.SubItems.Add(equip.Slot.ToString());
                listViewItem.Font = this.Font;
                listViewItem.UseItemStyleForSubItems = false;

                Color color;
                foreach (SkillData skill in equip.ListSkillData)
                {
                    color = Color.Black;

                    foreach (SkillData findSkill in listAndSkill)
                    {
                        if (skill.Name == findSkill.Name)
                        {
                            color = Color.Red;
                            break;
                        }
                    }

                    foreach (SkillData findSkill in listOrSkill)
                    {
                        if (skill.Name == findSkill.Name)
                        {
                            color = Color.Blue;
                            break;
                        }
                    }

                    listViewItem.SubItems.Add(skill.ToString(), color, Color.White, listViewItem.Font);
                }

                listView.Items.Add(listViewItem);
            }

            // Pairs with BeginUpdate above; the view does not redraw until this call.
            listView.EndUpdate();
        }

        /// <summary>
        /// Shared by all seven result views. Each click flips the view's sort order and installs a
        /// new ListViewItemComparer for the clicked column; assigning ListViewItemSorter re-sorts
        /// the rows at once. As the designer starts every view at Descending, the first click gives
        /// Ascending, and clicking a different column still only flips the order.
        /// </summary>
        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView listView = (ListView)sender;

            listView.Sorting = listView.Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            listView.ListViewItemSorter = new ListViewItemComparer(e.Column, listView.Sorting);
        }

        /// <summary>
        /// Runs the search for all seven result views. Both skill lists are read once here and
        /// shared by the filters and the skill sorting, while the Set*List calls read them again.
        /// The wait cursor set here is reset only after the cuff and jewel views are filled.
        /// </summary>
        private void buttonFind_Click(object sender, EventArgs e)
        {
            List<SkillData> listFindAndSkill = this.GetFindAnd();
            List<SkillData> listFindOrSkill = this.GetFindOr();
            ListView[] listView = { this.listViewHead, this.listViewBody, this.listViewArm, this.listViewWst, this.listViewLeg };

            Cursor.Current = Cursors.WaitCursor;

            List<EquipData> findResult;
            // The combos are drop-down lists of 1 to 13 and Load selects an item in each, so Text
            // is one of those numbers.
            int rareMin = int.Parse(this.comboBoxRareMin.Text);
            int rareMax = int.Parse(this.comboBoxRareMax.Text);
            // A reversed range is swapped and written back to the combos, e.g. min 12 and max 4
            // become 4 to 12, so the filter and the display agree.
            if (rareMin > rareMax)
            {
                int tmp = rareMax;
                rareMax = rareMin;
                rareMin = tmp;
                this.comboBoxRareMin.Text = rareMin.ToString();
                this.comboBoxRareMax.Text = rareMax.ToString();
            }
            // i indexes MasterData.ListEquip[0] to [4] and the head, body, arm, waist and leg
            // views, whose designer Tag values are the same 0 to 4.
            for (int i = 0; i < 5; i++)
            {
                findResult = null;
                // With checked And skills the first Query pass gets the And list and its count,
                // and checked Or skills then narrow that result in a second pass with 1; with only
                // Or skills one pass with 1 runs on the full group; with neither, the result is an
                // empty list, not the whole group.
                if (listFindAndSkill.Count > 0)
                {
                    findResult = Query.FindEquip(this.MasterData.ListEquip[i], listFindAndSkill, listFindAndSkill.Count);
                    if (listFindOrSkill.Count > 0)
                    {
                        findResult = Query.FindEquip(findResult, listFindOrSkill, 1);
                    }
                }
                else if (listFindOrSkill.Count > 0)
                {
                    findResult = Query.FindEquip(this.MasterData.ListEquip[i], listFindOrSkill, 1);
                }
                else
                {
                    findResult = new List<EquipData>();
                }
                // The job filter has two cases: Job 1 drops entries whose Job is "ガンナー", any other
                // value drops those whose Job is "剣士".
                if (this.MainForm.Job == 1)
                {
                    findResult.RemoveAll(eq => eq.Job == "ガンナー");
                }
                else
                {
                    findResult.RemoveAll(eq => eq.Job == "剣士");
                }

                // The range is inclusive: with 10 to 11, rarity 10 and 11 stay while 9 and 12 are
                // removed.
                findResult.RemoveAll(eq => eq.Rare < rareMin || eq.Rare > rareMax);
                // Each remaining entry's skill list is sorted in place with a SkillComparer built
                // from both search lists, so the views show skills in that order; the sort
                // reorders the entries' own lists rather than a copy.
                foreach (EquipData x in findResult)
                {
                    var c = new SkillComparer(listFindAndSkill, listFindOrSkill);
                    x.ListSkillData.Sort(c);
                }

                // Refilling clears the previous result even when findResult is empty.
                SetEquipList(listView[i], findResult);
            }
            {
                // Cuffs and jewels follow the same And-then-Or pattern through Query.FindCuff and
                // Query.FindJewel, but the job and rarity filters used for equipment are not
                // applied to them.
                List<CuffData> findResultCuff;
                findResultCuff = new List<CuffData>();
                if (listFindAndSkill.Count > 0)
                {
                    findResultCuff = Query.FindCuff(this.MasterData.ListCuff, listFindAndSkill, listFindAndSkill.Count);
                    if (listFindOrSkill.Count > 0)
                    {
                        findResultCuff = Query.FindCuff(findResultCuff, listFindOrSkill, 1);
                    }
                }
                else if (listFindOrSkill.Count > 0)
                {
                    findResultCuff = Query.FindCuff(this.MasterData.ListCuff, listFindOrSkill, 1);
                }
                else
                {
                    findResultCuff = new List<CuffData>();
                }
                foreach (CuffData x in findResultCuff)
                {
                    var c = new SkillComparer(listFindAndSkill, listFindOrSkill);
                    x.ListSkillData.Sort(c);
                }
                List<JewelData> findResultJewel;
                findResultJewel = null;
                if (listFindAndSkill.Count > 0)
                {
                    findResultJewel = Query.FindJewel(this.MasterData.ListJewel, listFindAndSkill, listFindAndSkill.Count);
                    if (listFindOrSkill.Count > 0)
                    {
                        findResultJewel = Query.FindJewel(findResultJewel, listFindOrSkill, 1);
                    }
                }
                else if (listFindOrSkill.Count > 0)
                {
                    findResultJewel = Query.FindJewel(this.MasterData.ListJewel, listFindOrSkill, 1);
                }
                else
                {
                    findResultJewel = new List<JewelData>();
                }
                foreach (JewelData x in findResultJewel)
                {
                    var c = new SkillComparer(listFindAndSkill, listFindOrSkill);
                    x.ListSkillData.Sort(c);
                }

                this.SetCuffList(listViewCuff, findResultCuff);
                this.SetJewelList(listViewJewel, findResultJewel);

                // Reached only after all seven views have been refilled.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes the selected entry of each box, And first, then Or; a box with nothing selected
        /// is left alone. Entries go whether checked or not.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (this.checkedListBoxAnd.SelectedIndex >= 0)
            {
                Object[] listObject = new Object[this.checkedListBoxAnd.SelectedItems.Count];

                // SelectedItems is copied to an array first because removing from Items changes
                // SelectedItems, which would otherwise be altered while it is being walked.
                this.checkedListBoxAnd.SelectedItems.CopyTo(listObject, 0);

                foreach (Object obj in listObject)
                {
                    this.checkedListBoxAnd.Items.Remove(obj);
                }
            }
            if (this.checkedListBoxOr.SelectedIndex >= 0)
            {
                Object[] listObject = new Object[this.checkedListBoxOr.SelectedItems.Count];

                this.checkedListBoxOr.SelectedItems.CopyTo(listObject, 0);

                foreach (Object obj in listObject)
                {
                    this.checkedListBoxOr.Items.Remove(obj);
                }
            }
        }

        /// <summary>
        /// Clears both boxes; the result views keep their last rows until the next search.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            this.checkedListBoxAnd.Items.Clear();
            this.checkedListBoxOr.Items.Clear();
        }

        /// <summary>
        /// Adds a double-clicked skill to the And or Or box. Root nodes are skill types, so the
        /// Level check ignores them.
        /// </summary>
        private void treeViewSkillSelect_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level == 1)
            {
                List<SkillData> listFindAndSkill, listFindOrSkill;
                SkillData sel_and, sel_or, sel_skill;

                listFindAndSkill = this.GetFindAnd();
                listFindOrSkill = this.GetFindOr();

                sel_and = listFindAndSkill.Find(s => s.Name == e.Node.Text);
                sel_or = listFindOrSkill.Find(s => s.Name == e.Node.Text);

                // A skill already checked in either box is not added again; the check sees only
                // checked entries, since the lists come from GetFindAnd and GetFindOr.
                if (sel_and != null || sel_or != null) return;

                sel_skill = this.MasterData.ListSkill.Find(s => s.Name == e.Node.Text);

                // radioButtonOr starts checked, so double-clicks go to the Or box until And is
                // chosen.
                if (this.radioButtonAnd.Checked)
                {
                    listFindAndSkill.Add(sel_skill);
                    // The target list is sorted with SkillData.ComparisonByID and written back
                    // through SetFindAnd or SetFindOr, so the box shows that order, every entry
                    // comes back checked, and unchecked entries of that box disappear.
                    listFindAndSkill.Sort(new Comparison<SkillData>(SkillData.ComparisonByID));
                    this.SetFindAnd(listFindAndSkill);
                }
                else
                {
                    listFindOrSkill.Add(sel_skill);
                    listFindOrSkill.Sort(new Comparison<SkillData>(SkillData.ComparisonByID));
                    this.SetFindOr(listFindOrSkill);
                }
            }
        }

        /// <summary>
        /// Moves the selected And entry to the Or box. The Or list is read before the move and
        /// rebuilt in ID order with the moved skill added, so all its entries come back checked and
        /// unchecked Or entries are dropped; the moved entry is taken whatever its own checked
        /// state.
        /// </summary>
        private void buttonToOr_Click(object sender, EventArgs e)
        {
            if (this.checkedListBoxAnd.SelectedIndex >= 0)
            {
                List<SkillData> listFindOrSkill;
                String skillName;

                listFindOrSkill = this.GetFindOr();
                // The name is read before RemoveAt, because removal shifts the items and the
                // selection no longer points at it.
                skillName = (String)this.checkedListBoxAnd.Items[this.checkedListBoxAnd.SelectedIndex];
                this.checkedListBoxAnd.Items.RemoveAt(this.checkedListBoxAnd.SelectedIndex);

                listFindOrSkill.Add(Query.FindSkillData(this.MasterData.ListSkill, skillName));
                listFindOrSkill.Sort(new Comparison<SkillData>(SkillData.ComparisonByID));

                this.SetFindOr(listFindOrSkill);
            }
        }

        /// <summary>
        /// Mirror of buttonToOr_Click, moving the selected Or entry into the And box under the same
        /// rebuild rules.
        /// </summary>
        private void buttonToAnd_Click(object sender, EventArgs e)
        {
            if (this.checkedListBoxOr.SelectedIndex >= 0)
            {
                List<SkillData> listFindAndSkill;
                String skillName;

                listFindAndSkill = this.GetFindAnd();
                skillName = (String)this.checkedListBoxOr.Items[this.checkedListBoxOr.SelectedIndex];
                this.checkedListBoxOr.Items.RemoveAt(this.checkedListBoxOr.SelectedIndex);

                listFindAndSkill.Add(Query.FindSkillData(this.MasterData.ListSkill, skillName));
                listFindAndSkill.Sort(new Comparison<SkillData>(SkillData.ComparisonByID));

                this.SetFindAnd(listFindAndSkill);
            }
        }

        /// <summary>
        /// Sends the double-clicked row back to the main form; nothing happens unless exactly one
        /// row is selected.
        /// </summary>
        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListView listView = (ListView)sender;

            if (listView.SelectedItems.Count != 1) return;

            // The designer sets each view's Tag to "0" through "6" in tab order: head, body, arm,
            // waist, leg, cuff, jewel. 0 to 5 go to SetFixEquip with that index and 6 to
            // AddFixJewel, each with the row's second column, the name.
            int index = int.Parse(listView.Tag.ToString());
            string fixEquip = listView.SelectedItems[0].SubItems[1].Text;
            if (index < 6)
            {
                this.MainForm.SetFixEquip(index, fixEquip);
            }
            else if (index == 6)
            {
                this.MainForm.AddFixJewel(fixEquip);
            }
        }

        /// <summary>
        /// Writes the rows of the view on the selected tab as text lines; the tabs in tabControl
        /// are in the same order as this array, so SelectedIndex picks the matching view.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            ListView[] listView = { this.listViewHead, this.listViewBody, this.listViewArm, this.listViewWst, this.listViewLeg, this.listViewCuff, this.listViewJewel };
            ListView listTarget = listView[this.tabControl.SelectedIndex];

            // StreamWriter replaces any existing file at this fixed path. Without drive D or the
            // right to write there, the user is told and nothing is written.
            TextWriter tw;
            try { tw = new StreamWriter(@"d:\export.txt"); }
            catch (Exception) { MessageBox.Show(@"d:\export.txt に出力できません"); return; }



            // Each row becomes every sub-item's text followed by a tab, including after the last:
            // a row with match, name, class, rarity, slots and one skill gives six fields and six
            // tabs.
            foreach (ListViewItem listViewItem in listTarget.Items)
            {
                string subItemList = "";
                for (int j = 0; j < listViewItem.SubItems.Count; j++)
                {
                    subItemList += listViewItem.SubItems[j].Text;
                    subItemList += "\t";
                }
                tw.WriteLine(subItemList);
            }

            // Closing flushes the buffered text to the file; lines written before this may not be
            // on disk yet.
            tw.Close();
        }
        #region デザイナ
        //デザイナ
        #region Windows フォーム デザイナで生成されたコード
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless components needing it are added; the controls
            // themselves are released by base.Dispose through the form's Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード




        /// <summary>
        /// These controls are created and configured only in InitializeComponent; the handlers
        /// above rely on the Tag values, tab order and initial Sorting set there.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageHead;
        private System.Windows.Forms.TabPage tabPageBody;
        private System.Windows.Forms.TabPage tabPageJewel;
        private System.Windows.Forms.TabPage tabPageArm;
        private System.Windows.Forms.ListView listViewHead;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ListView listViewJewel;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.TreeView treeViewSkillSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonRemoveAll;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.TabPage tabPageWst;
        private System.Windows.Forms.TabPage tabPageLeg;
        private System.Windows.Forms.TabPage tabPageCuff;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonToOr;
        private System.Windows.Forms.Button buttonToAnd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonOr;
        private System.Windows.Forms.RadioButton radioButtonAnd;
        private System.Windows.Forms.ListView listViewBody;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ListView listViewArm;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ListView listViewWst;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ColumnHeader columnHeader39;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.ColumnHeader columnHeader42;
        private System.Windows.Forms.ColumnHeader columnHeader43;
        private System.Windows.Forms.ListView listViewLeg;
        private System.Windows.Forms.ColumnHeader columnHeader44;
        private System.Windows.Forms.ColumnHeader columnHeader45;
        private System.Windows.Forms.ColumnHeader columnHeader46;
        private System.Windows.Forms.ColumnHeader columnHeader47;
        private System.Windows.Forms.ColumnHeader columnHeader48;
        private System.Windows.Forms.ColumnHeader columnHeader49;
        private System.Windows.Forms.ColumnHeader columnHeader50;
        private System.Windows.Forms.ColumnHeader columnHeader51;
        private System.Windows.Forms.ColumnHeader columnHeader52;
        private System.Windows.Forms.ListView listViewCuff;
        private System.Windows.Forms.ColumnHeader columnHeader53;
        private System.Windows.Forms.ColumnHeader columnHeader54;
        private System.Windows.Forms.ColumnHeader columnHeader55;
        private System.Windows.Forms.ColumnHeader columnHeader56;
        private System.Windows.Forms.ColumnHeader columnHeader57;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.ColumnHeader columnHeader58;
        private System.Windows.Forms.ColumnHeader columnHeader59;
        private System.Windows.Forms.ColumnHeader columnHeader60;
        private System.Windows.Forms.ColumnHeader columnHeader61;
        private System.Windows.Forms.ColumnHeader columnHeader62;
        private System.Windows.Forms.ColumnHeader columnHeader63;
        private System.Windows.Forms.ColumnHeader columnHeader64;
        private System.Windows.Forms.ColumnHeader columnHeader65;
        private System.Windows.Forms.ColumnHeader columnHeader66;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxRareMin;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxRareMax;
        /// <summary>
        /// Both boxes hold skill names as strings with CheckOnClick on; only checked names count
        /// for searches, colouring and the duplicate check when adding from the tree.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBoxOr;
        private System.Windows.Forms.CheckedListBox checkedListBoxAnd;


        /// <summary> 
        ///  デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        ///  コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageHead = new System.Windows.Forms.TabPage();
            this.listViewHead = new System.Windows.Forms.ListView();
            this.columnHeader7 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader8 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader17 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader58 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader14 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader9 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader10 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader11 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader12 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader13 = (new System.Windows.Forms.ColumnHeader());
            this.tabPageBody = new System.Windows.Forms.TabPage();
            this.listViewBody = new System.Windows.Forms.ListView();
            this.columnHeader1 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader2 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader3 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader59 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader4 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader5 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader6 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader15 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader16 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader20 = (new System.Windows.Forms.ColumnHeader());
            this.tabPageArm = new System.Windows.Forms.TabPage();
            this.listViewArm = new System.Windows.Forms.ListView();
            this.columnHeader26 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader27 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader28 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader60 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader29 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader30 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader31 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader32 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader33 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader34 = (new System.Windows.Forms.ColumnHeader());
            this.tabPageWst = new System.Windows.Forms.TabPage();
            this.listViewWst = new System.Windows.Forms.ListView();
            this.columnHeader35 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader36 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader37 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader61 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader38 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader39 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader40 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader41 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader42 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader43 = (new System.Windows.Forms.ColumnHeader());
            this.tabPageLeg = new System.Windows.Forms.TabPage();
            this.listViewLeg = new System.Windows.Forms.ListView();
            this.columnHeader44 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader45 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader46 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader62 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader47 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader48 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader49 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader50 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader51 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader52 = (new System.Windows.Forms.ColumnHeader());
            this.tabPageCuff = new System.Windows.Forms.TabPage();
            this.listViewCuff = new System.Windows.Forms.ListView();
            this.columnHeader53 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader54 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader65 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader63 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader55 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader56 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader57 = (new System.Windows.Forms.ColumnHeader());
            this.tabPageJewel = new System.Windows.Forms.TabPage();
            this.listViewJewel = new System.Windows.Forms.ListView();
            this.columnHeader18 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader19 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader66 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader64 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader21 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader22 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader23 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader24 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader25 = (new System.Windows.Forms.ColumnHeader());
            this.treeViewSkillSelect = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.buttonFind = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonToOr = new System.Windows.Forms.Button();
            this.buttonToAnd = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonOr = new System.Windows.Forms.RadioButton();
            this.radioButtonAnd = new System.Windows.Forms.RadioButton();
            this.buttonExport = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxRareMin = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxRareMax = new System.Windows.Forms.ComboBox();
            this.checkedListBoxOr = new System.Windows.Forms.CheckedListBox();
            this.checkedListBoxAnd = new System.Windows.Forms.CheckedListBox();
            this.tabControl.SuspendLayout();
            this.tabPageHead.SuspendLayout();
            this.tabPageBody.SuspendLayout();
            this.tabPageArm.SuspendLayout();
            this.tabPageWst.SuspendLayout();
            this.tabPageLeg.SuspendLayout();
            this.tabPageCuff.SuspendLayout();
            this.tabPageJewel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageHead);
            this.tabControl.Controls.Add(this.tabPageBody);
            this.tabControl.Controls.Add(this.tabPageArm);
            this.tabControl.Controls.Add(this.tabPageWst);
            this.tabControl.Controls.Add(this.tabPageLeg);
            this.tabControl.Controls.Add(this.tabPageCuff);
            this.tabControl.Controls.Add(this.tabPageJewel);
            this.tabControl.Location = new System.Drawing.Point(194, 38);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1004, 724);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageHead
            // 
            this.tabPageHead.Controls.Add(this.listViewHead);
            this.tabPageHead.Location = new System.Drawing.Point(4, 23);
            this.tabPageHead.Name = "tabPageHead";
            this.tabPageHead.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHead.Size = new System.Drawing.Size(996, 697);
            this.tabPageHead.TabIndex = 0;
            this.tabPageHead.Text = "頭";
            this.tabPageHead.UseVisualStyleBackColor = true;
            // 
            // listViewHead
            // 
            this.listViewHead.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewHead.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader17,
            this.columnHeader58,
            this.columnHeader14,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13});
            this.listViewHead.FullRowSelect = true;
            this.listViewHead.GridLines = true;
            this.listViewHead.Location = new System.Drawing.Point(8, 8);
            this.listViewHead.Name = "listViewHead";
            this.listViewHead.Size = new System.Drawing.Size(980, 679);
            this.listViewHead.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.listViewHead.TabIndex = 14;
            this.listViewHead.Tag = "0";
            this.listViewHead.UseCompatibleStateImageBehavior = false;
            this.listViewHead.View = System.Windows.Forms.View.Details;
            this.listViewHead.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listViewHead.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "合致";
            this.columnHeader7.Width = 40;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "名称";
            this.columnHeader8.Width = 140;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "種別";
            // 
            // columnHeader58
            // 
            this.columnHeader58.Text = "レア";
            this.columnHeader58.Width = 40;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "スロ";
            this.columnHeader14.Width = 40;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "スキル１";
            this.columnHeader9.Width = 100;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "スキル２";
            this.columnHeader10.Width = 100;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "スキル3";
            this.columnHeader11.Width = 100;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "スキル4";
            this.columnHeader12.Width = 100;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "スキル５";
            this.columnHeader13.Width = 100;
            // 
            // tabPageBody
            // 
            this.tabPageBody.Controls.Add(this.listViewBody);
            this.tabPageBody.Location = new System.Drawing.Point(4, 23);
            this.tabPageBody.Name = "tabPageBody";
            this.tabPageBody.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBody.Size = new System.Drawing.Size(996, 697);
            this.tabPageBody.TabIndex = 1;
            this.tabPageBody.Text = "胴";
            this.tabPageBody.UseVisualStyleBackColor = true;
            // 
            // listViewBody
            // 
            this.listViewBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewBody.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader59,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader20});
            this.listViewBody.FullRowSelect = true;
            this.listViewBody.GridLines = true;
            this.listViewBody.Location = new System.Drawing.Point(8, 8);
            this.listViewBody.Name = "listViewBody";
            this.listViewBody.Size = new System.Drawing.Size(980, 679);
            this.listViewBody.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.listViewBody.TabIndex = 15;
            this.listViewBody.Tag = "1";
            this.listViewBody.UseCompatibleStateImageBehavior = false;
            this.listViewBody.View = System.Windows.Forms.View.Details;
            this.listViewBody.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listViewBody.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "合致";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "名称";
            this.columnHeader2.Width = 140;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "種別";
            // 
            // columnHeader59
            // 
            this.columnHeader59.Text = "レア";
            this.columnHeader59.Width = 40;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "スロ";
            this.columnHeader4.Width = 40;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "スキル１";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "スキル２";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "スキル3";
            this.columnHeader15.Width = 100;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "スキル4";
            this.columnHeader16.Width = 100;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "スキル５";
            this.columnHeader20.Width = 100;
            // 
            // tabPageArm
            // 
            this.tabPageArm.Controls.Add(this.listViewArm);
            this.tabPageArm.Location = new System.Drawing.Point(4, 23);
            this.tabPageArm.Name = "tabPageArm";
            this.tabPageArm.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageArm.Size = new System.Drawing.Size(996, 697);
            this.tabPageArm.TabIndex = 3;
            this.tabPageArm.Text = "腕";
            this.tabPageArm.UseVisualStyleBackColor = true;
            // 
            // listViewArm
            // 
            this.listViewArm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewArm.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader60,
            this.columnHeader29,
            this.columnHeader30,
            this.columnHeader31,
            this.columnHeader32,
            this.columnHeader33,
            this.columnHeader34});
            this.listViewArm.FullRowSelect = true;
            this.listViewArm.GridLines = true;
            this.listViewArm.Location = new System.Drawing.Point(8, 8);
            this.listViewArm.Name = "listViewArm";
            this.listViewArm.Size = new System.Drawing.Size(980, 679);
            this.listViewArm.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.listViewArm.TabIndex = 15;
            this.listViewArm.Tag = "2";
            this.listViewArm.UseCompatibleStateImageBehavior = false;
            this.listViewArm.View = System.Windows.Forms.View.Details;
            this.listViewArm.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listViewArm.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "合致";
            this.columnHeader26.Width = 40;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "名称";
            this.columnHeader27.Width = 140;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "種別";
            // 
            // columnHeader60
            // 
            this.columnHeader60.Text = "レア";
            this.columnHeader60.Width = 40;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "スロ";
            this.columnHeader29.Width = 40;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "スキル１";
            this.columnHeader30.Width = 100;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "スキル２";
            this.columnHeader31.Width = 100;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "スキル3";
            this.columnHeader32.Width = 100;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "スキル4";
            this.columnHeader33.Width = 100;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "スキル５";
            this.columnHeader34.Width = 100;
            // 
            // tabPageWst
            // 
            this.tabPageWst.Controls.Add(this.listViewWst);
            this.tabPageWst.Location = new System.Drawing.Point(4, 23);
            this.tabPageWst.Name = "tabPageWst";
            this.tabPageWst.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWst.Size = new System.Drawing.Size(996, 697);
            this.tabPageWst.TabIndex = 4;
            this.tabPageWst.Text = "腰";
            this.tabPageWst.UseVisualStyleBackColor = true;
            // 
            // listViewWst
            // 
            this.listViewWst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewWst.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader35,
            this.columnHeader36,
            this.columnHeader37,
            this.columnHeader61,
            this.columnHeader38,
            this.columnHeader39,
            this.columnHeader40,
            this.columnHeader41,
            this.columnHeader42,
            this.columnHeader43});
            this.listViewWst.FullRowSelect = true;
            this.listViewWst.GridLines = true;
            this.listViewWst.Location = new System.Drawing.Point(8, 8);
            this.listViewWst.Name = "listViewWst";
            this.listViewWst.Size = new System.Drawing.Size(980, 679);
            this.listViewWst.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.listViewWst.TabIndex = 15;
            this.listViewWst.Tag = "3";
            this.listViewWst.UseCompatibleStateImageBehavior = false;
            this.listViewWst.View = System.Windows.Forms.View.Details;
            this.listViewWst.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listViewWst.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "合致";
            this.columnHeader35.Width = 40;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "名称";
            this.columnHeader36.Width = 140;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "種別";
            // 
            // columnHeader61
            // 
            this.columnHeader61.Text = "レア";
            this.columnHeader61.Width = 40;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "スロ";
            this.columnHeader38.Width = 40;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "スキル１";
            this.columnHeader39.Width = 100;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "スキル２";
            this.columnHeader40.Width = 100;
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "スキル3";
            this.columnHeader41.Width = 100;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "スキル4";
            this.columnHeader42.Width = 100;
            // 
            // columnHeader43
            // 
            this.columnHeader43.Text = "スキル５";
            this.columnHeader43.Width = 100;
            // 
            // tabPageLeg
            // 
            this.tabPageLeg.Controls.Add(this.listViewLeg);
            this.tabPageLeg.Location = new System.Drawing.Point(4, 23);
            this.tabPageLeg.Name = "tabPageLeg";
            this.tabPageLeg.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLeg.Size = new System.Drawing.Size(996, 697);
            this.tabPageLeg.TabIndex = 5;
            this.tabPageLeg.Text = "足";
            this.tabPageLeg.UseVisualStyleBackColor = true;
            // 
            // listViewLeg
            // 
            this.listViewLeg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewLeg.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader44,
            this.columnHeader45,
            this.columnHeader46,
            this.columnHeader62,
            this.columnHeader47,
            this.columnHeader48,
            this.columnHeader49,
            this.columnHeader50,
            this.columnHeader51,
            this.columnHeader52});
            this.listViewLeg.FullRowSelect = true;
            this.listViewLeg.GridLines = true;
            this.listViewLeg.Location = new System.Drawing.Point(8, 8);
            this.listViewLeg.Name = "listViewLeg";
            this.listViewLeg.Size = new System.Drawing.Size(980, 679);
            this.listViewLeg.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.listViewLeg.TabIndex = 15;
            this.listViewLeg.Tag = "4";
            this.listViewLeg.UseCompatibleStateImageBehavior = false;
            this.listViewLeg.View = System.Windows.Forms.View.Details;
            this.listViewLeg.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listViewLeg.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // columnHeader44
            // 
            this.columnHeader44.Text = "合致";
            this.columnHeader44.Width = 40;
            // 
            // columnHeader45
            // 
            this.columnHeader45.Text = "名称";
            this.columnHeader45.Width = 140;
            // 
            // columnHeader46
            // 
            this.columnHeader46.Text = "種別";
            // 
            // columnHeader62
            // 
            this.columnHeader62.Text = "レア";
            this.columnHeader62.Width = 40;
            // 
            // columnHeader47
            // 
            this.columnHeader47.Text = "スロ";
            this.columnHeader47.Width = 40;
            // 
            // columnHeader48
            // 
            this.columnHeader48.Text = "スキル１";
            this.columnHeader48.Width = 100;
            // 
            // columnHeader49
            // 
            this.columnHeader49.Text = "スキル２";
            this.columnHeader49.Width = 100;
            // 
            // columnHeader50
            // 
            this.columnHeader50.Text = "スキル3";
            this.columnHeader50.Width = 100;
            // 
            // columnHeader51
            // 
            this.columnHeader51.Text = "スキル4";
            this.columnHeader51.Width = 100;
            // 
            // columnHeader52
            // 
            this.columnHeader52.Text = "スキル５";
            this.columnHeader52.Width = 100;
            // 
            // tabPageCuff
            // 
            this.tabPageCuff.Controls.Add(this.listViewCuff);
            this.tabPageCuff.Location = new System.Drawing.Point(4, 23);
            this.tabPageCuff.Name = "tabPageCuff";
            this.tabPageCuff.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCuff.Size = new System.Drawing.Size(996, 697);
            this.tabPageCuff.TabIndex = 6;
            this.tabPageCuff.Text = "カフ";
            this.tabPageCuff.UseVisualStyleBackColor = true;
            // 
            // listViewCuff
            // 
            this.listViewCuff.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewCuff.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader53,
            this.columnHeader54,
            this.columnHeader65,
            this.columnHeader63,
            this.columnHeader55,
            this.columnHeader56,
            this.columnHeader57});
            this.listViewCuff.FullRowSelect = true;
            this.listViewCuff.GridLines = true;
            this.listViewCuff.Location = new System.Drawing.Point(8, 8);
            this.listViewCuff.Name = "listViewCuff";
            this.listViewCuff.Size = new System.Drawing.Size(980, 690);
            this.listViewCuff.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.listViewCuff.TabIndex = 16;
            this.listViewCuff.Tag = "5";
            this.listViewCuff.UseCompatibleStateImageBehavior = false;
            this.listViewCuff.View = System.Windows.Forms.View.Details;
            this.listViewCuff.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listViewCuff.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // columnHeader53
            // 
            this.columnHeader53.Text = "合致";
            this.columnHeader53.Width = 40;
            // 
            // columnHeader54
            // 
            this.columnHeader54.Text = "名称";
            this.columnHeader54.Width = 140;
            // 
            // columnHeader65
            // 
            this.columnHeader65.Text = "種別";
            // 
            // columnHeader63
            // 
            this.columnHeader63.Text = "レア";
            this.columnHeader63.Width = 40;
            // 
            // columnHeader55
            // 
            this.columnHeader55.Text = "スロ";
            this.columnHeader55.Width = 40;
            // 
            // columnHeader56
            // 
            this.columnHeader56.Text = "スキル１";
            this.columnHeader56.Width = 100;
            // 
            // columnHeader57
            // 
            this.columnHeader57.Text = "スキル２";
            this.columnHeader57.Width = 100;
            // 
            // tabPageJewel
            // 
            this.tabPageJewel.Controls.Add(this.listViewJewel);
            this.tabPageJewel.Location = new System.Drawing.Point(4, 23);
            this.tabPageJewel.Name = "tabPageJewel";
            this.tabPageJewel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageJewel.Size = new System.Drawing.Size(996, 697);
            this.tabPageJewel.TabIndex = 2;
            this.tabPageJewel.Text = "珠";
            this.tabPageJewel.UseVisualStyleBackColor = true;
            // 
            // listViewJewel
            // 
            this.listViewJewel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewJewel.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader66,
            this.columnHeader64,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader25});
            this.listViewJewel.FullRowSelect = true;
            this.listViewJewel.GridLines = true;
            this.listViewJewel.Location = new System.Drawing.Point(8, 8);
            this.listViewJewel.Name = "listViewJewel";
            this.listViewJewel.Size = new System.Drawing.Size(980, 690);
            this.listViewJewel.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.listViewJewel.TabIndex = 15;
            this.listViewJewel.Tag = "6";
            this.listViewJewel.UseCompatibleStateImageBehavior = false;
            this.listViewJewel.View = System.Windows.Forms.View.Details;
            this.listViewJewel.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listViewJewel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "合致";
            this.columnHeader18.Width = 40;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "名称";
            this.columnHeader19.Width = 140;
            // 
            // columnHeader66
            // 
            this.columnHeader66.Text = "種別";
            // 
            // columnHeader64
            // 
            this.columnHeader64.Text = "レア";
            this.columnHeader64.Width = 40;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "スロ";
            this.columnHeader21.Width = 40;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "スキル１";
            this.columnHeader22.Width = 100;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "スキル２";
            this.columnHeader23.Width = 100;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "スキル３";
            this.columnHeader24.Width = 100;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "スキル４";
            this.columnHeader25.Width = 100;
            // 
            // treeViewSkillSelect
            // 
            this.treeViewSkillSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewSkillSelect.Location = new System.Drawing.Point(14, 38);
            this.treeViewSkillSelect.Name = "treeViewSkillSelect";
            this.treeViewSkillSelect.Size = new System.Drawing.Size(174, 327);
            this.treeViewSkillSelect.TabIndex = 3;
            this.treeViewSkillSelect.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewSkillSelect_NodeMouseDoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "スキル選択";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 368);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 8;
            this.label2.Text = "and検索";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(195, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 14);
            this.label3.TabIndex = 9;
            this.label3.Text = "検索結果";
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRemove.Location = new System.Drawing.Point(16, 672);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(53, 23);
            this.buttonRemove.TabIndex = 20;
            this.buttonRemove.Text = "削除";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRemoveAll.Location = new System.Drawing.Point(75, 672);
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.Size = new System.Drawing.Size(53, 23);
            this.buttonRemoveAll.TabIndex = 21;
            this.buttonRemoveAll.Text = "全削除";
            this.buttonRemoveAll.UseVisualStyleBackColor = true;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // buttonFind
            // 
            this.buttonFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonFind.Location = new System.Drawing.Point(134, 672);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(53, 23);
            this.buttonFind.TabIndex = 22;
            this.buttonFind.Text = "検索";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 479);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 14);
            this.label4.TabIndex = 24;
            this.label4.Text = "or検索";
            // 
            // buttonToOr
            // 
            this.buttonToOr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonToOr.Location = new System.Drawing.Point(75, 475);
            this.buttonToOr.Name = "buttonToOr";
            this.buttonToOr.Size = new System.Drawing.Size(53, 23);
            this.buttonToOr.TabIndex = 25;
            this.buttonToOr.Text = "▽";
            this.buttonToOr.UseVisualStyleBackColor = true;
            this.buttonToOr.Click += new System.EventHandler(this.buttonToOr_Click);
            // 
            // buttonToAnd
            // 
            this.buttonToAnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonToAnd.Location = new System.Drawing.Point(133, 475);
            this.buttonToAnd.Name = "buttonToAnd";
            this.buttonToAnd.Size = new System.Drawing.Size(53, 23);
            this.buttonToAnd.TabIndex = 26;
            this.buttonToAnd.Text = "△";
            this.buttonToAnd.UseVisualStyleBackColor = true;
            this.buttonToAnd.Click += new System.EventHandler(this.buttonToAnd_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonOr);
            this.panel1.Controls.Add(this.radioButtonAnd);
            this.panel1.Location = new System.Drawing.Point(74, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(115, 25);
            this.panel1.TabIndex = 27;
            // 
            // radioButtonOr
            // 
            this.radioButtonOr.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonOr.Checked = true;
            this.radioButtonOr.Location = new System.Drawing.Point(59, 0);
            this.radioButtonOr.Name = "radioButtonOr";
            this.radioButtonOr.Size = new System.Drawing.Size(53, 23);
            this.radioButtonOr.TabIndex = 1;
            this.radioButtonOr.TabStop = true;
            this.radioButtonOr.Text = "or";
            this.radioButtonOr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonOr.UseVisualStyleBackColor = true;
            // 
            // radioButtonAnd
            // 
            this.radioButtonAnd.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonAnd.Location = new System.Drawing.Point(0, 0);
            this.radioButtonAnd.Name = "radioButtonAnd";
            this.radioButtonAnd.Size = new System.Drawing.Size(53, 23);
            this.radioButtonAnd.TabIndex = 0;
            this.radioButtonAnd.Text = "and";
            this.radioButtonAnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonAnd.UseVisualStyleBackColor = true;
            // 
            // buttonExport
            // 
            this.buttonExport.Location = new System.Drawing.Point(252, 9);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(75, 23);
            this.buttonExport.TabIndex = 28;
            this.buttonExport.Text = "出力";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 714);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 14);
            this.label5.TabIndex = 29;
            this.label5.Text = "レア";
            // 
            // comboBoxRareMin
            // 
            this.comboBoxRareMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxRareMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRareMin.FormattingEnabled = true;
            this.comboBoxRareMin.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13"});
            this.comboBoxRareMin.Location = new System.Drawing.Point(48, 711);
            this.comboBoxRareMin.Name = "comboBoxRareMin";
            this.comboBoxRareMin.Size = new System.Drawing.Size(54, 22);
            this.comboBoxRareMin.TabIndex = 30;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(108, 714);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 14);
            this.label6.TabIndex = 31;
            this.label6.Text = "～";
            // 
            // comboBoxRareMax
            // 
            this.comboBoxRareMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxRareMax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRareMax.FormattingEnabled = true;
            this.comboBoxRareMax.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13"});
            this.comboBoxRareMax.Location = new System.Drawing.Point(132, 711);
            this.comboBoxRareMax.Name = "comboBoxRareMax";
            this.comboBoxRareMax.Size = new System.Drawing.Size(54, 22);
            this.comboBoxRareMax.TabIndex = 32;
            // 
            // checkedListBoxOr
            // 
            this.checkedListBoxOr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkedListBoxOr.CheckOnClick = true;
            this.checkedListBoxOr.FormattingEnabled = true;
            this.checkedListBoxOr.Location = new System.Drawing.Point(12, 504);
            this.checkedListBoxOr.Name = "checkedListBoxOr";
            this.checkedListBoxOr.Size = new System.Drawing.Size(174, 164);
            this.checkedListBoxOr.TabIndex = 33;
            // 
            // checkedListBoxAnd
            // 
            this.checkedListBoxAnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkedListBoxAnd.CheckOnClick = true;
            this.checkedListBoxAnd.FormattingEnabled = true;
            this.checkedListBoxAnd.Location = new System.Drawing.Point(12, 385);
            this.checkedListBoxAnd.Name = "checkedListBoxAnd";
            this.checkedListBoxAnd.Size = new System.Drawing.Size(174, 84);
            this.checkedListBoxAnd.TabIndex = 34;
            // 
            // FindFixForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1210, 774);
            this.Controls.Add(this.checkedListBoxAnd);
            this.Controls.Add(this.checkedListBoxOr);
            this.Controls.Add(this.comboBoxRareMax);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBoxRareMin);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonToAnd);
            this.Controls.Add(this.buttonToOr);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.buttonRemoveAll);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.treeViewSkillSelect);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FindFixForm";
            this.Text = "ヤマダさんイケメン";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FindFixForm_FormClosed);
            this.Load += new System.EventHandler(this.FindFixForm_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageHead.ResumeLayout(false);
            this.tabPageBody.ResumeLayout(false);
            this.tabPageArm.ResumeLayout(false);
            this.tabPageWst.ResumeLayout(false);
            this.tabPageLeg.ResumeLayout(false);
            this.tabPageCuff.ResumeLayout(false);
            this.tabPageJewel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion
        #endregion
    }
}
