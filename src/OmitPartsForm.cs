/*
 * Lets the user move equipment, cuff and jewel names between a search list box and an omit list
 * box, keeping the omit collections in step with the omit box. Each move edits both boxes, then
 * calls AddOmit or RemoveOmit to change the matching collection. buttonFind_Click rebuilds both
 * boxes from the collections, filtered by seven kind toggles and the search text, and runs once on
 * Load. MasterData must be set before a non-empty search or a move to the omit side, since only
 * those read it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MHGS
{
    public partial class OmitPartsForm : Form
    {
        private MasterData _master;

        public MasterData MasterData
        {
            get { return _master; }
            set { _master = value; }
        }

        /// <summary>
        /// One list per equipment slot, indexed like MasterData.ListEquip and like the toggles
        /// checkBoxHead through checkBoxLeg; the loops assume five non-null lists.
        /// </summary>
        public List<EquipData>[] ListOmitEquip { get; set; }

        public List<CuffData> ListOmitCuff { get; set; }

        public List<JewelData> ListOmitJewel { get; set; }


        /// <summary>
        /// Searches the five slots in order, then cuffs, then jewels, and stops at the first kind
        /// whose master list holds the name, so a name shared by an equipment and a jewel is added
        /// only as equipment. The master entry itself is added unless an entry with that name is
        /// already omitted, so repeated moves add no duplicate; an unknown name changes nothing.
        /// </summary>
        private void AddOmit(string name)
        {
            //装備一覧から探す
            for (int i = 0; i < 5; i++)
            {
                List<EquipData> equips = MasterData.ListEquip[i];
                var omit = equips.Find(o => (o.Name == name));
                if (omit != null)
                {
                    List<EquipData> omitList = ListOmitEquip[i];
                    if (omitList.Find(o => (o.Name == name)) == null)
                    {
                        ListOmitEquip[i].Add(omit);
                    }
                    return;
                }
            }

            //カフ一覧から探す
            var cuff = MasterData.ListCuff.Find(o => (o.Name == name));
            if (cuff != null)
            {
                if (ListOmitCuff.Find(o => (o.Name == name)) == null)
                {
                    ListOmitCuff.Add(cuff);
                }
                return;
            }

            //珠一覧から探す
            var jewel = MasterData.ListJewel.Find(o => (o.Name == name));
            if (jewel != null)
            {
                if (ListOmitJewel.Find(o => (o.Name == name)) == null)
                {
                    ListOmitJewel.Add(jewel);
                }
            }
        }

        /// <summary>
        /// Same search order as AddOmit, but over the omit lists only; the first entry with the
        /// name is removed and MasterData is not read.
        /// </summary>
        private void RemoveOmit(string name)
        {
            for (int i = 0; i < 5; i++)
            {
                List<EquipData> omitList = ListOmitEquip[i];
                var omit = omitList.Find(o => (o.Name == name));
                if (omit != null)
                {
                    ListOmitEquip[i].Remove(omit);
                    return;
                }
            }

            var cuff = ListOmitCuff.Find(o => (o.Name == name));
            if (cuff != null)
            {
                ListOmitCuff.Remove(cuff);
                return;
            }

            var jewel = ListOmitJewel.Find(o => (o.Name == name));
            if (jewel != null)
            {
                ListOmitJewel.Remove(jewel);
            }
        }

        /// <summary>
        /// Starts with empty lists; a caller that assigns the properties afterwards replaces them
        /// with its own.
        /// </summary>
        public OmitPartsForm()
        {
            InitializeComponent();

            ListOmitEquip = new List<EquipData>[5];
            ListOmitJewel = new List<JewelData>();
            ListOmitCuff = new List<CuffData>();
            for (int i = 0; i < 5; i++)
            {
                ListOmitEquip[i] = new List<EquipData>();
            }
        }

        /// <summary>「＞」ボタンの動作</summary>
        private void buttonToOmit_Click(object sender, EventArgs e)
        {
            // The selection is copied first because removing items changes SelectedItems, which
            // cannot be walked while it is altered.
            var removeList = new List<String>();

            foreach (string name in listBoxFind.SelectedItems)
            {
                removeList.Add(name);
            }

            foreach (string name in removeList)
            {
                listBoxFind.Items.Remove(name);
                listBoxOmit.Items.Add(name);
                AddOmit(name);
            }
        }

        /// <summary>「＜」ボタンの動作</summary>
        private void buttonToFind_Click(object sender, EventArgs e)
        {
            var removeList = new List<String>();

            foreach (string name in listBoxOmit.SelectedItems)
            {
                removeList.Add(name);
            }

            foreach (string name in removeList)
            {
                listBoxOmit.Items.Remove(name);
                listBoxFind.Items.Add(name);
                // The name returns to the search box even if it does not match the current filter;
                // the next search corrects that.
                RemoveOmit(name);
            }
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            // Index 0 to 4 select the equipment slot of the same index, 5 the cuffs and 6 the
            // jewels, so this order must match those lists.
            var checkBoxSpecs = new CheckBox[] 
            { 
                checkBoxHead, checkBoxBody, checkBoxArm, checkBoxWst, 
                checkBoxLeg, checkBoxCuff, checkBoxJewel 
            };
            var listFind = new List<string>();
            var listOmit = new List<string>();

            // With empty text the search box stays empty and the omit box shows every omitted
            // entry of the checked kinds; textBoxStr starts empty, so this is what Load shows.
            if (textBoxStr.Text.Length == 0)
            {
                //テキストボックスが空なら全部を除外対象とする(検索対象は空）
                for (int i = 0; i < 5; i++)
                {
                    if (checkBoxSpecs[i].Checked)
                    {
                        List<EquipData> resEquip = ListOmitEquip[i];
                        foreach (EquipData data in resEquip)
                        { listOmit.Add(data.Name); }
                    }
                }
                if (checkBoxSpecs[5].Checked)
                {
                    List<CuffData> resCuff = ListOmitCuff;
                    foreach (CuffData data in resCuff)
                    { listOmit.Add(data.Name); }
                }
                if (checkBoxSpecs[6].Checked)
                {
                    List<JewelData> resJewel = ListOmitJewel;
                    foreach (JewelData data in resJewel)
                    { listOmit.Add(data.Name); }
                }
            }
            else
            {
                //リストボックスの設定により検索の実行
                for (int i = 0; i < 5; i++)
                {
                    if (checkBoxSpecs[i].Checked)
                    {
                        // IndexOf is a substring test, so the text "ab" matches a name "cab";
                        // master and omit lists are filtered separately, each into its own box.
                        List<EquipData> resEquip = MasterData.ListEquip[i].FindAll(
                            o => (o.Name.IndexOf(textBoxStr.Text) >= 0));
                        foreach (EquipData data in resEquip)
                        { listFind.Add(data.Name); }
                        resEquip = ListOmitEquip[i].FindAll(
                            o => (o.Name.IndexOf(textBoxStr.Text) >= 0));
                        foreach (EquipData data in resEquip)
                        { listOmit.Add(data.Name); }
                    }
                }
                if (checkBoxSpecs[5].Checked)
                {
                    List<CuffData> resCuff = MasterData.ListCuff.FindAll(
                        o => (o.Name.IndexOf(textBoxStr.Text) >= 0));
                    foreach (CuffData data in resCuff)
                    { listFind.Add(data.Name); }
                    resCuff = ListOmitCuff.FindAll(
                        o => (o.Name.IndexOf(textBoxStr.Text) >= 0));
                    foreach (CuffData data in resCuff)
                    { listOmit.Add(data.Name); }
                }
                if (checkBoxSpecs[6].Checked)
                {
                    List<JewelData> resJewel = MasterData.ListJewel.FindAll(
                        o => (o.Name.IndexOf(textBoxStr.Text) >= 0));
                    foreach (JewelData data in resJewel)
                    { listFind.Add(data.Name); }
                    resJewel = ListOmitJewel.FindAll(
                        o => (o.Name.IndexOf(textBoxStr.Text) >= 0));
                    foreach (JewelData data in resJewel)
                    { listOmit.Add(data.Name); }
                }
            }

            //リストボックスの表示をセットする
            listBoxFind.Items.Clear();
            foreach (string name in listFind)
            {
                listBoxFind.Items.Add(name);
            }
            // Both boxes are refilled in full; being Sorted, they order the names themselves.
            listBoxOmit.Items.Clear();
            foreach (string name in listOmit)
            {
                listBoxOmit.Items.Add(name);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Runs after the button applies its Cancel result, so this button and Escape through
            // CancelButton both report OK.
            DialogResult = DialogResult.OK;
        }

        private void OmitPartsForm_Load(object sender, EventArgs e)
        {
            // The handler ignores its arguments, so this is a plain refresh.
            buttonFind_Click(this, new EventArgs());
        }

        /// <summary>
        /// Only the toggles change; the boxes keep their content until the next search.
        /// </summary>
        private void buttonCheckAll_Click(object sender, EventArgs e)
        {
            var checkBoxSpecs = new CheckBox[]
            {
                checkBoxHead, checkBoxBody, checkBoxArm, checkBoxWst,
                checkBoxLeg, checkBoxCuff, checkBoxJewel
            };

            foreach (CheckBox box in checkBoxSpecs)
            {box.Checked = true;}
        }

        private void buttonClearAll_Click(object sender, EventArgs e)
        {
            var checkBoxSpecs = new CheckBox[] 
            { 
                checkBoxHead, checkBoxBody, checkBoxArm, checkBoxWst, 
                checkBoxLeg, checkBoxCuff, checkBoxJewel 
            };

            foreach (CheckBox box in checkBoxSpecs)
            { box.Checked = false; }
	        
        }
    }
}
