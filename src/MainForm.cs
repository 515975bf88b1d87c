/*
 * Builds equipment search requests in a Windows Forms window and shows the results. The user picks
 * wanted skills from a tree, fixes armour pieces, a cuff and jewels, and starts a background
 * search whose results come back into an owner-drawn list. Most state lives in the list views:
 * each row's Tag holds its SkillData, EquipData, CuffData or JewelData, and helpers read those
 * rows back (GetRequestSkill, GetFixedEquipSet, GetFixJewel) or rebuild them (SetRequestSkill,
 * SetFixEquip, SetFixJewel). MainForm_Load must run first: it sets the paths, loads the master
 * data, fills the skill tree and reads the window settings and omit lists, and closing the form
 * writes these back. The search callback SimResultProc moves itself onto the UI thread, adds
 * results, updates progress and at the end clears SimThreadObj. Requests, fixed sets, omit lists
 * and whole result sessions are kept as Shift_JIS text files.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace MHGS
{
	/// <summary>
	/// メイン
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
    {
		/// <summary>
		/// The finder window, kept to one at a time; FindFixForm_Closed sets this back to null so
		/// the next button click makes a fresh one.
		/// </summary>
		private FindFixForm _findFixForm;
		/// <summary>
		/// The running search. Non-null means a search is in progress, so the find button aborts
		/// instead of starting. WaitCallbackProc sets it back to null.
		/// </summary>
		private SimThread _simThread;
		/// <summary>
		/// Every result received in the current session, hidden ones included; UpdateResult
		/// rebuilds the view from it and the result file saves all of it.
		/// </summary>
		private List<EquipSet> _listResult;
		/// <summary>
		/// Armour pieces whose results are hidden from view. isHide tests each result against it; a
		/// new search or the show-all button empties it.
		/// </summary>
		private List<EquipData> _listFilter;
		/// <summary>
		/// Set after the search starts. SimResultProc measures elapsed and estimated time from it.
		/// </summary>
		private DateTime _findStartTime;

        #region プロパティ
        public MasterData MasterData { get { return _masterData; } }
		/// <summary>
		/// The combo items are none, one part and two parts, so the selected index is the count
		/// itself.
		/// </summary>
		public int CountRT { get { return comboBoxRTCount.SelectedIndex; } }
		/// <summary>
		/// Weapon slot count 0 to 3, taken straight from the index of the none/○/○○/○○○ items.
		/// </summary>
		public int CountBS { get { return comboBoxBSCount.SelectedIndex; } }
		/// <summary>
		/// The combo lists "1" to "8", so index 0 means one thread.
		/// </summary>
		public int CountThreads { get { return comboBoxNumThreads.SelectedIndex + 1; } }
        /// <summary>
        /// Index 0 maps to 1; any other index maps to 2.
        /// </summary>
        public int Job { get { return comboBoxJob.SelectedIndex == 0 ? 1 : 2; } }
		/// <summary>
		/// Passed to the search inverted, as OmitMi.
		/// </summary>
		public bool Unimplemented { get { return checkBoxMi.Checked; } }
		private MasterData _masterData = new MasterData();
        /// <summary>
        /// Set in MainForm_Load under DATA_DIR, together with OMIT_PATH and DATA_DIR.
        /// </summary>
        public string INI_PATH { get; set; }
        public string OMIT_PATH { get; set; }
        public string DATA_DIR { get; set; }
        // 装備部位別除外装備リスト
        public List<EquipData>[] ListOmitEquip { get; set; }
        /// <summary>
        /// LoadOmit creates these lists anew before it opens the file, so they exist even when
        /// loading fails. OmitPartsForm and SimThread receive the same list objects.
        /// </summary>
        public List<CuffData> ListOmitCuff { get; set; }
        // 秘伝スキル別除外珠
        public List<JewelData> ListOmitJewel { get; set; }
        #endregion

        #region フォーム周り
        /// <summary>
        /// The designer layout is built here; everything that needs data waits for MainForm_Load.
        /// </summary>
        public MainForm() { InitializeComponent(); }

		// フォームロード
		private void MainForm_Load(object sender, EventArgs e)
		{
			// 各種ファイルのパス
			string appPath = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf('\\') + 1);
			// appPath keeps its trailing backslash, so relative file names are appended to it
			// directly.
			string dataPath = appPath + @"dat\SkillBase.xml";
			XElement.Load(dataPath);
			
			// アプリデータディレクトリ
			DATA_DIR = appPath + @"MHGS_DATA";
			
			// 初期化情報ファイルパス
			INI_PATH = DATA_DIR + @"\MHGS.ini";
			// 除外装備リストファイル
			OMIT_PATH = DATA_DIR + @"\OMIT.txt";

			// アプリデータディレクトリを作成
			if (!Directory.Exists(DATA_DIR))
			{
				// Created on first run so the ini, omit and dialog files have a place to go.
				Directory.CreateDirectory(DATA_DIR);
			}
			// All four file dialogs open in the data directory.
			saveFileDialog.InitialDirectory = DATA_DIR;
			openFileDialog.InitialDirectory = DATA_DIR;
			saveFileDialogResult.InitialDirectory = DATA_DIR;
			openFileDialogResult.InitialDirectory = DATA_DIR;

            // 検索結果リスト
            _listResult = new List<EquipSet>();
            // 非表示フィルタリスト
            _listFilter = new List<EquipData>();

			// マスターデータ読込
			MasterData.LoadDat(appPath);

			// スキルツリー作成
			foreach (SkillType skillType in MasterData.ListSkillType)
			{
				// 秘伝系はツリーから除外しリストに表示
                if (skillType.Name == "秘伝系") { continue; }
                // Each category other than the hidden one becomes a top-level node with its skills
                // as children. The tree handlers act only on Level 1 nodes, so they rely on this
                // two-level shape.
                TreeNode node = new TreeNode(skillType.Name);
                foreach (SkillData skillData in skillType.ListSkillData)
				{
					node.Nodes.Add(skillData.Name);
				}
				treeViewSkillSelect.Nodes.Add(node);
			}
			// Hidden skills go to listBoxHiden instead of the tree.
			foreach (SkillData skillData in MasterData.ListSkillHiden)
			{
				listBoxHiden.Items.Add(skillData.Name);
			}

            // ソート用比較機
            listViewFixedJewel.ListViewItemSorter = new ListViewFixJewelComparer(MasterData.ListSkillHiden);
            // ソート用比較機
            listViewFixedActSkill.ListViewItemSorter = new ListViewFixSkillComparer();

			// コンボボックス初期値
			// 烈防具１部位
			comboBoxRTCount.SelectedIndex = 1;
			// スロなし
			comboBoxBSCount.SelectedIndex = 0;
            // 剣士
            comboBoxJob.SelectedIndex = 0;
            // 最小スレッド数
            comboBoxNumThreads.SelectedIndex = 0;

            // 未実装も検索
            checkBoxMi.Checked = true;

			// ウインドウサイズ初期化
			{
				// WindowState 1 means maximized, which matches the 1L that MainForm_FormClosed
				// writes. The normal bounds are set before maximizing, so RestoreBounds keeps
				// them.
				int wndstate = (int)Preference.GetIniDataNum(INI_PATH, "Window", "WindowState", (long)FormWindowState.Normal);					// ウインドウ最大化状態
				Top = (int)Preference.GetIniDataNum(INI_PATH, "Window", "Top", 0);																	// ウインドウ＿Ｙ位置
				Left = (int)Preference.GetIniDataNum(INI_PATH, "Window", "Left", 0);																// ウインドウ＿Ｘ位置
				Width = (int)Preference.GetIniDataNum(INI_PATH, "Window", "Width", 1280);															// ウインドウ＿横幅
				Height = (int)Preference.GetIniDataNum(INI_PATH, "Window", "Height", 720);															// ウインドウ＿高さ
                if (wndstate == 1) { WindowState = FormWindowState.Maximized; }																	// （最大化状態を初期化）
				// The default splitter position is 60% of the height just loaded; for example, 720
				// gives 432.
				splitContainer.SplitterDistance = (int)Preference.GetIniDataNum(INI_PATH, "Window", "Splitter", Height * 6 / 10);					// スプリッタ位置の読込
                // The return value is ignored, so a missing or broken OMIT.txt only leaves the
                // omit lists empty or partly filled.
                LoadOmit(OMIT_PATH);
            }
        }

		/// <summary>
		/// Writes one CSV line per jewel-skill pair; a jewel with two skills gives two lines. Point
		/// is formatted with "N", so it gets group separators and the culture's default decimal
		/// places.
		/// </summary>
		private void Save(string filename)
		{
			TextWriter tw = null;
			string line = "";

			try
			{
				// Every text file in this form uses Shift_JIS. The false argument overwrites any
				// existing file.
				tw = new StreamWriter(filename, false, Encoding.GetEncoding("shift_jis"));
				foreach (JewelData jewel in MasterData.ListJewel)
				{
					foreach (SkillData skillData in jewel.ListSkillData)
					{
						line = string.Format("{0:G},{1:G},{2:N}", jewel.Name, skillData.Name, skillData.Point);
						tw.WriteLine(line);
					}
				}
			}
			catch (Exception) { }
			finally
			{
				if(tw != null)
				{
					tw.Close();
				}
			}
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closes the finder first; its Closed handler then resets _findFixForm.
			if(_findFixForm != null) { _findFixForm.Close(); }

			// 検索中だったら一旦終了
			if(SimThreadObj != null)
			{
				// Abort is set before the thread is stopped, so any callback that is still pending
				// returns at once without touching the closing form.
				Abort = true;
				SimThreadObj.Abort();
				SimThreadObj.Join();
			}
            // 除外設定保存
            SaveOmit(OMIT_PATH);

			// ウインドウ＿幅を保存
			// ウインドウ＿縦長保存
			// ウインドウ最大化状態
			if(WindowState == FormWindowState.Normal)
			{
				// In the normal state the live bounds are saved.
				Preference.SetIniDataNum(INI_PATH, "Window", "Top", Top);
				Preference.SetIniDataNum(INI_PATH, "Window", "Left", Left);
				Preference.SetIniDataNum(INI_PATH, "Window", "Width", Width);
				Preference.SetIniDataNum(INI_PATH, "Window", "Height", Height);
				Preference.SetIniDataNum(INI_PATH, "Window", "WindowState", (long)FormWindowState.Normal);
			}
			else if(WindowState == FormWindowState.Maximized)
			{
				// When maximized, RestoreBounds is saved instead, so the next start gets the
				// normal size back, with state 1 to maximize again. A minimized window matches
				// neither branch and leaves the previous values in place.
				Preference.SetIniDataNum(INI_PATH, "Window", "Top", RestoreBounds.Top);
				Preference.SetIniDataNum(INI_PATH, "Window", "Left", RestoreBounds.Left);
				Preference.SetIniDataNum(INI_PATH, "Window", "Width", RestoreBounds.Width);
				Preference.SetIniDataNum(INI_PATH, "Window", "Height", RestoreBounds.Height);
				Preference.SetIniDataNum(INI_PATH, "Window", "WindowState", 1L);
			}
			// スプリッタ位置を保存
			Preference.SetIniDataNum(INI_PATH, "Window", "Splitter", splitContainer.SplitterDistance);
		}
		#endregion

        #region 必須スキル設定関連イベント
        // 固定装備検索フォームが閉じられた
        private void FindFixForm_Closed(object sender, System.EventArgs e)
		{
			// The next click on the edit button then makes a new finder.
			_findFixForm = null;
		}

        // スキルツリーダブルクリック
        private void treeViewSkillSelect_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only skill nodes (level 1) are added; double-clicking a category node does nothing.
            if (e.Node.Level != 1) { return; }
            AddRequestSkill(e.Node.Text);
            
        }

        // スキルツリークリック
        private void treeViewSkillSelect_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level != 1) { return; }
            SkillData skillData;
            // Looks the skill up by name in the full skill list to show its activation levels.
            skillData = MasterData.ListSkill.Find(s => s.Name == e.Node.Text);
            UpdateActSkillList(skillData);
        }

        // リストビューの必須スキルデータ取得
        private List<SkillData> GetRequestSkill()
        {
            // Returns the SkillData objects stored in the row Tags, not copies, sorted by ID.
            // Callers may change them and then write them back with SetRequestSkill.
            List<SkillData> listRequestSkill = new List<SkillData>();
            foreach (ListViewItem item in listViewRequestSkill.Items)
            {
                SkillData data = (SkillData)item.Tag;
                listRequestSkill.Add(data);
            }
            listRequestSkill.Sort(SkillData.ComparisonByID);
            return listRequestSkill;
        }

        // リストビューの必須スキル設定
        private void SetRequestSkill(List<SkillData> listRequestSkill)
        {
            // Rebuilds every row. A null or empty list leaves the view empty.
            listViewRequestSkill.Items.Clear();
            if (listRequestSkill == null || listRequestSkill.Count == 0) { return; }
            foreach (SkillData skillData in listRequestSkill)
            {
                // The row text and the SP column come from the ActSkillData that GetActSkillData
                // returns for this skill.
                ActSkillData actSkillData = skillData.GetActSkillData();
                ListViewItem listItem = new ListViewItem(actSkillData.Name);
                listItem.SubItems.Add(actSkillData.Point.ToString());
                listItem.Tag = skillData;
                listViewRequestSkill.Items.Add(listItem);
            }
        }

        // リストビューに必須スキルを設定
        private void AddRequestSkill(string skillName)
        {
            // An unknown name does nothing. Otherwise the skill is requested at the point value of
            // its first activation entry.
            SkillData skillData = Query.FindSkillData(MasterData.ListSkillType, skillName);
            if (skillData == null) { return; }
            AddRequestSkill(skillName, skillData.ListActSkillData[0].Point);
        }

        // リストビューに必須スキルを設定
        private void AddRequestSkill(string skillName, int point)
        {
            // A copy, so setting Point on it leaves the master skill unchanged.
            SkillData skillData = new SkillData(Query.FindSkillData(MasterData.ListSkillType, skillName));
            // リストビュー取得
            List<SkillData> listRequestSkill = GetRequestSkill();
            // リストビューに既にある場合は何もしない
            if (Query.FindSkillData(listRequestSkill, skillData.Name) != null) { return; }
            // The new point applies only to the copy, which goes into the rebuilt list.
            skillData.Point = point;
            listRequestSkill.Add(skillData);
            listRequestSkill.Sort(SkillData.ComparisonByID);
            SetRequestSkill(listRequestSkill);
        }

        /// <summary>
        /// Each row's Tag holds the SkillData and SubItems[1].Tag holds that row's ActSkillData;
        /// listViewActSkill_DoubleClick reads both.
        /// </summary>
        private void UpdateActSkillList(SkillData skillData)
        {
            // リストビューをクリア
            listViewActSkill.Items.Clear();

            // A null skill, which comes from a deselect or an unknown name, leaves the list empty.
            if (skillData == null) { return; }
            if (skillData.ListActSkillData.Count == 0) { return; }
            foreach (ActSkillData actSkillData in skillData.ListActSkillData)
            {
                ListViewItem listItem = new ListViewItem(actSkillData.Name);
                listItem.SubItems.Add(actSkillData.Point.ToString());
                listItem.Tag = skillData;
                listItem.SubItems[1].Tag = actSkillData;
                listViewActSkill.Items.Add(listItem);
            }
        }
        
        // 選択が変更された
        private void listViewRequestSkill_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Shows the levels of the row just selected; a deselect clears them.
            if (e.IsSelected)
            {
                UpdateActSkillList((SkillData)e.Item.Tag);
            }
            else
            {
                UpdateActSkillList(null);
            }
        }

        // 発動スキルリストのダブルクリック
        private void listViewActSkill_DoubleClick(object sender, EventArgs e)
        {
            // Acts only when exactly one activation row is selected.
            if (listViewActSkill.SelectedItems.Count != 1) { return; }
            // Copied so the chosen point does not change the master skill the tree row holds.
            SkillData skillData = new SkillData((SkillData)listViewActSkill.SelectedItems[0].Tag);
            // The activation level the user chose; its Point becomes the requested point.
            ActSkillData actSkillData = (ActSkillData)listViewActSkill.SelectedItems[0].SubItems[1].Tag;

            // 発動スキルを識別して指定ポイントの必須検索スキルとして登録
            skillData.Point = actSkillData.Point;

            // リストビュー取得
            List<SkillData> listRequestSkill = GetRequestSkill();
            // リストビューに既にある場合はポイントを変更する
            SkillData data = listRequestSkill.Find(s => s.Name == skillData.Name);
            // The entry found is the row's own Tag object, so changing its Point changes the
            // stored request directly.
            if (data != null)
            {
                data.Point = skillData.Point;
            }
            else
            {
                listRequestSkill.Add(skillData);
            }
            listRequestSkill.Sort(SkillData.ComparisonByID);
            SetRequestSkill(listRequestSkill);
        }
        #endregion

        #region 秘伝 珠関連イベント
        /// <summary>
        /// Double-clicking a hidden jewel fixes it; AddFixJewel enforces the hidden-skill rules.
        /// </summary>
        private void listViewHidenSel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listViewHidenSel.SelectedItems.Count != 1) { return; }
            JewelData jewelData = (JewelData)listViewHidenSel.SelectedItems[0].Tag;
            AddFixJewel(jewelData.Name);
        }

        private void UpdateHidenSelList(List<JewelData> listJewelHiden)
        {
            if (listJewelHiden == null) { return; }
        }
        #endregion

        #region ファイル操作
        // 検索スキルのファイル保存
		private void SaveREQ(string filename)
		{
			// Writes one "name,point" line per requested skill, sorted by ID, which is the format
			// LoadCsv reads.
			TextWriter tw = null;
			string line = "";

			try
			{
				tw = new StreamWriter(filename, false, Encoding.GetEncoding("shift_jis"));
				List<SkillData> listSkillData = GetRequestSkill();
				foreach (SkillData skillData in listSkillData)
				{
					// For example, a skill named A at 10 points becomes "A,10".
					line = string.Format("{0},{1}", skillData.Name, skillData.Point);
					tw.WriteLine(line);
				}
			}
			catch (Exception) { MessageBox.Show("保存できません"); }
			finally
			{
				if(tw != null)
				{
					tw.Close();
				}
			}
		}

        // 固定装備ファイルの保存
		private void SaveFEQ(string filename)
		{
			// The layout is five armour lines, then a cuff line, then one jewel name per line.
			// LoadFEQ reads by this fixed position.
			TextWriter tw = null;

			try
			{
				tw = new StreamWriter(filename, false, Encoding.GetEncoding("shift_jis"));
				EquipSet equipSet = GetFixedEquipSet();

				for (int i = 0; i < 5; i++)
				{
					// TextWriter.WriteLine(object) writes the object's string form, and an unset
					// part writes an empty line.
					tw.WriteLine(equipSet.Equips[i]);
				}
				tw.WriteLine(equipSet.Cuff);
				foreach (JewelData jewel in equipSet.ListJewel)
				{
					tw.WriteLine(jewel.Name);
				}
			}
			catch (Exception) { MessageBox.Show("保存できません"); }
			finally
			{
				if(tw != null)
				{
					tw.Close();
				}
			}
		}

        // 固定装備ファイルの読込
		private void LoadFEQ(string filename)
		{
			TextReader tr = null;
			string line = "";

			try
			{
				// An unreadable file or a decoding error is swallowed by the empty catch, and the
				// view is left as it was.
				tr = new StreamReader(filename, Encoding.GetEncoding("shift_jis"));
				EquipSet equipSet = new EquipSet();

				for (int i = 0; i < 5; i++)
				{
					line = tr.ReadLine();
					// Each line is matched by name in that part's master list. An empty or unknown
					// line gives null, and the second loop treats null as unset.
					equipSet.Equips[i] = MasterData.ListEquip[i].Find(e => e.Name == line);
				}
				line = tr.ReadLine();
				equipSet.Cuff = MasterData.ListCuff.Find(c => c.Name == line);
				// Every remaining line is taken as a jewel name; unknown names are skipped.
				while ((line = tr.ReadLine()) != null)
				{
					JewelData jewel = MasterData.ListJewel.Find(j => j.Name == line);
					if (jewel != null) { equipSet.ListJewel.Add(jewel); }
				}

				// Applies the loaded set to the view. Unset parts are cleared back to their part
				// label with a null Tag.
				for (int i = 0; i < 5; i++)
				{
					if (equipSet.Equips[i] != null)
					{
						SetFixEquip(i, equipSet.Equips[i].Name);
					}
					else
					{
						// 固定装備を全解除
						listViewFixedEquip.Items[i].Tag = null;
						while (listViewFixedEquip.Items[i].SubItems.Count > 1)
						{ listViewFixedEquip.Items[i].SubItems.RemoveAt(1); }
					}
				}
				if (equipSet.Cuff != null)
				{
					SetFixEquip(5, equipSet.Cuff.Name);
				}
				else
				{
					// 固定装備を全解除
					listViewFixedEquip.Items[5].Tag = null;
					while (listViewFixedEquip.Items[5].SubItems.Count > 1)
					{ listViewFixedEquip.Items[5].SubItems.RemoveAt(1); }
				}
				// SetFixJewel also refreshes the active-skill list for the new fixed set.
				SetFixJewel(equipSet.ListJewel);
			}
			catch (Exception) { }
			finally
			{
				if(tr != null)
				{
					tr.Close();
				}
			}
		}
		
        // CSVファイル読込
		private List<SkillData> LoadCsv(string filename)
		{
			// Reads "name,point" lines and stops at the first line that does not split into
			// exactly two fields or whose name is not a normal skill; earlier lines are kept.
			// Empty fields are dropped, so "A,,3" still counts as two fields.
			List<SkillData> listSkillData = new List<SkillData>();

			char[] sep = {','};
			TextReader tr = null;
			string line = "";
			try
			{
				tr = new StreamReader(filename, Encoding.GetEncoding("shift_jis"));
				while ((line = tr.ReadLine()) != null)
				{
					string[] seps = line.Split(sep, StringSplitOptions.RemoveEmptyEntries);
					// A header line or any other malformed line ends the read; it does not throw.
					if (seps.Length != 2) { break; }
					SkillData skillData = Query.FindSkillData(MasterData.ListSkillNormal, seps[0]);
					if (skillData == null) { break; }
					// A copy, so the point read from the file leaves the master skill unchanged.
					skillData = new SkillData(skillData);
					// If int.Parse throws, the catch returns the skills read so far without the
					// sort below.
					skillData.Point = int.Parse(seps[1]);
					listSkillData.Add(skillData);
				}
				listSkillData.Sort(SkillData.ComparisonByID);
			}
			catch (Exception) { }
			finally
			{
				if(tr != null)
				{
					tr.Close();
				}
			}
			return listSkillData;
		}

        // 珠で得られる最大ポイントを設定
        private void SetMaxJewelPoint(List<SkillData> listSkillData, List<JewelData> listJewelData)
        {
            // For each skill, records the highest point that any jewel in the list gives it, or 0
            // if none does. For example, jewels giving +2 and +3 give MaxJewelPoint 3.
            foreach (SkillData skillData in listSkillData)
            {
                List<JewelData> listJewel = Query.FindJewel(listJewelData, skillData.Name);
                skillData.MaxJewelPoint = 0;
                foreach (JewelData jewel in listJewel)
                {
                    foreach (SkillData jewelSkill in jewel.ListSkillData)
                    {
                        // Only the first entry for this skill in each jewel is compared; the break
                        // then moves to the next jewel.
                        if (skillData.Name != jewelSkill.Name) { continue; }
                        if (skillData.MaxJewelPoint < jewelSkill.Point) { skillData.MaxJewelPoint = jewelSkill.Point; }
                        break;
                    }
                }
            }
        }
        #endregion

        #region 固定装備登録
        // 固定装備から発動スキル作成
        private EquipSet GetFixedEquipSet()
        {
            // 現在の固定装備取得
            EquipSet equipSet = new EquipSet();
            // Rows 0 to 4 are the armour parts and row 5 is the cuff. A cleared row has a null
            // Tag, so any Equips entry or Cuff may be null.
            for (int i = 0; i < 5; i++) { equipSet.Equips[i] = (EquipData)listViewFixedEquip.Items[i].Tag; }
            // Jewels are taken in the view's current, sorted order.
            foreach (ListViewItem item in listViewFixedJewel.Items) { equipSet.ListJewel.Add((JewelData)item.Tag); }
            equipSet.Cuff = (CuffData)listViewFixedEquip.Items[5].Tag;
            return equipSet;
        }

        // 固定装備から発動スキルリスト作成
        private void UpdateFixedActSkill()
        {
            // Totals the points of the fixed pieces and jewels with CompileSkill. A skill whose
            // total reaches no activation level shows an empty activation column.
            EquipSet equipSet = GetFixedEquipSet();
            List<SkillData> listSkillData = equipSet.CompileSkill();
            listViewFixedActSkill.Items.Clear();

            foreach (SkillData skillData in listSkillData)
            {
                ActSkillData actSkillData = skillData.GetActSkillData();
                ListViewItem listItem = new ListViewItem(skillData.Name);
                if (actSkillData != null)
                {
                    listItem.SubItems.Add(actSkillData.Name);
                }
                else
                {
                    listItem.SubItems.Add("");
                }
                listItem.SubItems.Add(skillData.Point.ToString());
                listItem.Tag = skillData;
                listViewFixedActSkill.Items.Add(listItem);
            }
        }

        /// <summary>
        /// Exposes the finder window so that other forms can read or replace it.
        /// </summary>
        public FindFixForm FindFixForm
        {
            get { return this._findFixForm; }
            set { this._findFixForm = value; }
        }

        /// <summary>
        /// Index 0 to 4 looks in that part's equipment list; any other index looks in the cuff
        /// list. The row is replaced by a new item that keeps the part label, so an unknown name
        /// clears the row. Every call ends with UpdateFixedActSkill, so fixing six parts recomputes
        /// six times.
        /// </summary>
        public void SetFixEquip(int index, string name)
        {
            EquipData equipData = null;
            CuffData cuffData = null;

            if (index < 5)
            {
                foreach (EquipData data in MasterData.ListEquip[index])
                {
                    if (data.Name == name)
                    {
                        equipData = data;
                        break;
                    }
                }

                // Only the part label is carried over; the name, class, slot and skill columns are
                // added fresh.
                ListViewItem listItem = new ListViewItem(listViewFixedEquip.Items[index].Text);
                if (equipData != null)
                {
                    listItem.Tag = equipData;
                    listItem.SubItems.Add(equipData.Name);
                    listItem.SubItems.Add(equipData.Class);
                    listItem.SubItems.Add(equipData.Slot.ToString());
                    foreach (SkillData skillData in equipData.ListSkillData)
                    {
                        listItem.SubItems.Add(skillData.ToString());
                    }
                }
                // Replacing the item is how an old Tag and old skill columns are dropped.
                listViewFixedEquip.Items[index] = listItem;
            }
            else
            {
                foreach (CuffData data in MasterData.ListCuff)
                {
                    if (data.Name == name)
                    {
                        cuffData = data;
                        break;
                    }
                }

                ListViewItem listItem = new ListViewItem(listViewFixedEquip.Items[index].Text);
                if (cuffData != null)
                {
                    listItem.Tag = cuffData;
                    listItem.SubItems.Add(cuffData.Name);
                    listItem.SubItems.Add(cuffData.Class);
                    listItem.SubItems.Add(cuffData.Slot.ToString());
                    foreach (SkillData skillData in cuffData.ListSkillData)
                    {
                        listItem.SubItems.Add(skillData.ToString());
                    }
                }
                listViewFixedEquip.Items[index] = listItem;
            }

            // Recomputes the fixed skill totals after each change.
            UpdateFixedActSkill();
        }

        /// <summary>
        /// Puts the new jewel first, then the existing hidden-skill jewels, then the others. A
        /// jewel counts as hidden when its first skill is a hidden skill. Adding a hidden jewel
        /// with a different hidden skill drops the existing hidden jewels, and adding a sixth of
        /// the same hidden skill is refused. Example: two jewels of hidden skill A are fixed and
        /// one of B is added, so the list becomes B plus the non-hidden jewels.
        /// </summary>
        public void AddFixJewel(string name)
        {
            JewelData jewelData = null;
            foreach (JewelData data in MasterData.ListJewel)
            {
                if (data.Name == name) { jewelData = data; break; }
            }
            // A name missing from the master jewel list adds nothing.
            if (jewelData == null) { return; }

            // 既設定装備取得
            List<JewelData> listJewel = GetFixJewel();
            // 秘伝スキルが一緒のものと異なるものにわける
            List<JewelData> listEtcJewel = new List<JewelData>();
            List<JewelData> listHidenJewel = new List<JewelData>();
            // Holds the hidden skill of the last hidden jewel found; "" means none is fixed.
            string hidenName = "";
            foreach (JewelData data in listJewel)
            {
                // Only the jewel's first skill decides the hidden or normal grouping.
                SkillData hiden = Query.FindSkillData(MasterData.ListSkillHiden, data.ListSkillData[0].Name);
                if (hiden != null)
                {
                    hidenName = hiden.Name;
                    listHidenJewel.Add(data);
                }
                else
                {
                    listEtcJewel.Add(data);
                }

            }

            // 追加する珠が秘伝珠のとき
            if (Query.FindSkillData(MasterData.ListSkillHiden, jewelData.ListSkillData[0].Name) != null)
            {
                // 秘伝スキルが異なるとき秘伝スキルを空にする
                if (hidenName != "" && hidenName != jewelData.ListSkillData[0].Name)
                {
                    // Switching to another hidden skill replaces the old hidden jewels rather than
                    // mixing two kinds.
                    listHidenJewel.Clear();
                }
                // 秘伝スキルが一致しているのにスロットが一杯のとき
                if (listHidenJewel.Count >= 5) { return; }
            }

            // 追加する珠を既存の珠の前に差し込む
            listJewel.Clear();
            // The newcomer is placed first; the sorter on the view may still reorder the rows it
            // shows.
            listJewel.Add(jewelData);
            foreach (JewelData data in listHidenJewel)
            {
                listJewel.Add(data);
            }
            foreach (JewelData data in listEtcJewel)
            {
                listJewel.Add(data);
            }

            // ソートして設定反映
            SetFixJewel(listJewel);
            
        }

        // リストビューから固定珠のデータ取得
        private List<JewelData> GetFixJewel()
        {
            // Returns the Tag objects in the current row order.
            List<JewelData> listJewel = new List<JewelData>();
            foreach (ListViewItem item in listViewFixedJewel.Items)
            {
                listJewel.Add((JewelData)item.Tag);
            }
            return listJewel;
        }
        
        // リストビューに固定珠を設定
        private void SetFixJewel(List<JewelData> listJewel)
        {
            // Rebuilds every row. A jewel with any hidden skill is drawn in gray. The view has
            // Sorting set to Ascending with ListViewFixJewelComparer, so rows may not show in the
            // order of the list passed in.
            listViewFixedJewel.Items.Clear();

            foreach (JewelData jewelData in listJewel)
            {
                ListViewItem listItem = new ListViewItem(jewelData.Name);
                Color itemColor = Color.Black;
                
                foreach (SkillData skillData in jewelData.ListSkillData)
                {
                    // 秘伝士スキルだったら珠の文字の色グレー
                    foreach (SkillData hiden in MasterData.ListSkillHiden)
                    {
                        // One hidden match is enough to gray the row; the search stops there.
                        if (skillData.Name == hiden.Name) { itemColor = Color.Gray; break; }
                    }

                    listItem.SubItems.Add(skillData.ToString());
                }
                listItem.ForeColor = itemColor;
                listItem.Tag = jewelData;
                listViewFixedJewel.Items.Add(listItem);
            }

            // ソートの都合上行ごとの色付け後に発動スキルを更新
            UpdateFixedActSkill();
        }
        #endregion

        #region ボタンイベント
        // 選択した必須検索スキル削除
        private void buttonDeleteRequestSkill_Click(object sender, EventArgs e)
        {
            // Removes the selected request rows. The activation list is cleared after this because
            // it may show a skill that was just removed.
            foreach (ListViewItem item in listViewRequestSkill.SelectedItems)
            {
                listViewRequestSkill.Items.Remove(item);
            }
            listViewActSkill.Items.Clear();
        }

        // 全必須検索スキル削除
        private void buttonDeleteAllRequestSkill_Click(object sender, EventArgs e)
        {
            listViewRequestSkill.Items.Clear();
            listViewActSkill.Items.Clear();
        }

        // 選択した固定装備削除
        private void buttonDeleteFixEquip_Click(object sender, EventArgs e)
        {
            // Keeps SubItems[0], the part label, and nulls the Tag, so GetFixedEquipSet reads the
            // part as unset.
            foreach (ListViewItem item in listViewFixedEquip.SelectedItems)
            {
                while (item.SubItems.Count > 1)
                {
                    item.SubItems.RemoveAt(1);
                }
                item.Tag = null;
            }
            UpdateFixedActSkill();
        }

        // 全固定装備削除
        private void buttonDeleteAllFixEquip_Click(object sender, EventArgs e)
        {
            // Clears all six rows the same way, then recomputes the fixed skills.
            foreach (ListViewItem item in listViewFixedEquip.Items)
            {
                while (item.SubItems.Count > 1) { item.SubItems.RemoveAt(1); }
                item.Tag = null;
            }

            UpdateFixedActSkill();
        }

        // 固定装備検索
        private void buttonFindFix_Click(object sender, EventArgs e)
        {
            // Only one finder exists at a time. A later click passes it the current request skills
            // again and brings it to the front.
            if (_findFixForm == null)
            {
                _findFixForm = new FindFixForm(this, MasterData);
                // Lets the form forget the finder when the user closes it.
                _findFixForm.Closed += new EventHandler(this.FindFixForm_Closed);

                // 検索スキルの取得
                List<SkillData> listRequestSkill = GetRequestSkill();
                // A new finder gets an empty list here, but an already open one gets null.
                // Both then receive the wanted skills as the OR set.
                _findFixForm.SetFindAnd(new List<SkillData>());
                _findFixForm.SetFindOr(listRequestSkill);
                _findFixForm.Show();
            }
            else
            {
                // 検索スキルの取得
                List<SkillData> listRequestSkill = GetRequestSkill();
                _findFixForm.SetFindAnd(null);
                _findFixForm.SetFindOr(listRequestSkill);
                // Setting TopMost on and then off raises the window without keeping it above other
                // windows.
                _findFixForm.TopMost = true;
                _findFixForm.TopMost = false;
            }
        }

        // 選択した固定珠削除
        private void buttonDeleteFixJewel_Click(object sender, EventArgs e)
        {
            // Removes the selected jewel rows and recomputes the fixed skills.
            foreach (ListViewItem item in listViewFixedJewel.SelectedItems)
            {
                listViewFixedJewel.Items.Remove(item);
            }
            UpdateFixedActSkill();
        }

        // 全固定珠削除
        private void buttonDeleteAllFixJewel_Click(object sender, EventArgs e)
        {
            listViewFixedJewel.Items.Clear();
            UpdateFixedActSkill();
        }

        // 検索
        public SimThread SimThreadObj
        {
            // Non-null while a search runs. MainForm_FormClosed and buttonFind_Click read it;
            // WaitCallbackProc clears it.
            get { return _simThread; }
            set { _simThread = value; }
        }

        /// <summary>
        /// SimResultProc checks this first. buttonFind_Click and close set it, and it is cleared
        /// just before each new search starts.
        /// </summary>
        private bool Abort { get; set; }

        /// <summary>
        /// The callback handed to SimThread; it returns false on every path. A non-null equipSet is
        /// added as a result. A negative totalCount is a status code: count -2 shows a "nothing to
        /// search" message and totalCount -5 shows the elapsed time. A positive totalCount updates
        /// the progress. Whenever count equals totalCount, the button is reset.
        /// </summary>
        private bool SimResultProc(EquipSet equipSet, long count, long totalCount)
        {
            // 強制終了
            if (Abort) { return false; }

            // UIスレッドで実行
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling worker until the UI-thread run of this method
                // finishes, so results are added in the order of the calls.
                this.Invoke(new SimThread.SimResultDelegate(SimResultProc), new object[] { equipSet, count, totalCount });
                return false;
            }

            // 検索結果を追加
            if (equipSet != null)
            {
                AddResult(equipSet, true);
            }

            if (totalCount < 0)
            {
                if (count == -2)
                {
                    MessageBox.Show("対象防具、珠がない");
                }

                if (totalCount == -5)
                {
                    // Shows minutes and seconds only; % 3600 drops the hours, so 3725 s shows
                    // 02分05秒.
                    DateTime equipDT = DateTime.Now;
                    long spanTicks = equipDT.Ticks - _findStartTime.Ticks;
                    // Dividing ticks by TicksPerSecond gives whole seconds.
                    spanTicks = spanTicks / TimeSpan.TicksPerSecond;
                    int minute = (int)(spanTicks % 3600 / 60);
                    int second = (int)(spanTicks % 60);
                    labelProgress.Text = String.Format("{0:00}分{1:00}秒", minute, second);
                }
            }
            else if (totalCount > 0)
            {
                DateTime equipDT = DateTime.Now;
                long spanTicks = equipDT.Ticks - _findStartTime.Ticks;
                // The estimated total is elapsed × totalCount / count. For example, 30 s with 1000
                // of 4000 done gives 120 s. When count is 0 it uses 9999 ticks, which is under one
                // second.
                long totalTicks = (count == 0) ? 9999 : spanTicks * totalCount / count;
                spanTicks = spanTicks / TimeSpan.TicksPerSecond;
                totalTicks = totalTicks / TimeSpan.TicksPerSecond;

                int hour = (int)(spanTicks / 3600);
                int minute = (int)(spanTicks % 3600 / 60);
                int second = (int)(spanTicks % 60);

                int thour = (int)(totalTicks / 3600);
                int tminute = (int)(totalTicks % 3600 / 60);
                int tsecond = (int)(totalTicks % 60);

                string progress = "";
                // An estimate under 60 s shows "under one minute". Under an hour shows
                // elapsed/total as mm分ss秒, and longer runs show hh時間mm分.
                if (totalTicks < 60)
                {
                    progress = "１分未満";
                }
                else if (totalTicks < 3600)
                {
                    progress = String.Format("{0:00}分{1:00}秒/{2:00}分{3:00}秒", minute, second, tminute, tsecond);
                }
                else
                {
                    progress = String.Format("{0:00}時間{1:00}分/{2:00}時間{3:00}分", hour, minute, thour, tminute);
                }

                // The percentage done; 1000 of 4000 gives 25.
                progressBar.Value = (int)(count * 100 / totalCount);
                labelProgress.Text = String.Format("{0:N0}/{1:N0} ({2})", count, totalCount, progress);
            }

            // 終了だったら
            if (totalCount == count)
            {
                // ボタンを待機状態へ
                WaitCallback waitCallback  = new WaitCallback(WaitCallbackProc);
                // The reset is queued on the thread pool. WaitCallbackProc then invokes itself
                // back onto the UI thread and runs after this call returns.
                ThreadPool.QueueUserWorkItem(waitCallback, 0);
            }
            return false;
        }

        /// <summary>
        /// Runs on the UI thread, invoking itself there if needed. It clears SimThreadObj and puts
        /// the button text back to "検索", which lets the next click start a search.
        /// </summary>
        public void WaitCallbackProc(object state)
        {
            // 終了だったら
            if (this.InvokeRequired)
            {
                WaitCallback waitCallback = new WaitCallback(WaitCallbackProc);
                this.Invoke(waitCallback, 0);
                return;
            }

            // With this null, the find button starts a search instead of aborting one.
            SimThreadObj = null;
            buttonFind.Text = "検索";
        }

        // 検索結果に追加
        private void AddResult(EquipSet result, bool addList)
        {
            // Spare slots are the armour slots plus the weapon slots minus the jewels placed. For
            // example, armour slots 3+2+1+0+3=9, CountBS 2 and 8 jewels give 9 − (8 − 2) = 3.
            int ext = 0;
            foreach (EquipData equipData in result.Equips) { ext += equipData.Slot; }
            ext -= result.ListJewel.Count - CountBS;

            // スキル並べ替え
            result.ListJewel.Sort(JewelData.ComparisonByHidenName);

            // スキル作成
            List<SkillData> listSkillData = result.CompileSkill();

            // Column 0 is the spare-slot count, column 1 the number of activated skills, columns 2
            // to 6 the parts and column 7 the cuff or "－".
            ListViewItem listItem = new ListViewItem(ext.ToString());

            // Counts only skills whose total reaches an activation level.
            int i = 0;
            foreach (SkillData skillData in listSkillData)
            {
                // 分かりやすくするためnullを集計に含めない
                if (skillData.GetActSkillData() != null) { i++; }
            }
            listItem.SubItems.Add(i.ToString());

            for (i = 0; i < 5; i++)
            {
                listItem.SubItems.Add(result.Equips[i].Name);
            }
            if (result.Cuff != null)
            {
                listItem.SubItems.Add(result.Cuff.Name);
            }
            else
            {
                listItem.SubItems.Add("－");
            }
            listItem.Tag = result;
            // UpdateResult passes false so that rebuilding does not add a result to _listResult a
            // second time.
            if (addList) { _listResult.Add(result); }
            // A hidden result stays in _listResult and can show again after the filter is cleared.
            if (!isHide(result)) { listViewResult.Items.Add(listItem); }
        }

        // フィルタに合致するか
        private bool isHide(EquipSet equipSet)
        {
            // A set is hidden if any of its armour pieces is in _listFilter, tested by
            // List.Contains with EquipData's equality.
            foreach (EquipData equipData in equipSet.Equips)
            {
                if (_listFilter.Contains(equipData)) { return true; }
            }
            return false;
        }

        // 検索開始
        private void buttonFind_Click(object sender, EventArgs e)
        {
            // A second click while a search runs aborts it. The button is reset by the same
            // thread-pool route as a normal finish.
            if (SimThreadObj != null)
            {
                Abort = true;
                SimThreadObj.Abort();
                WaitCallback waitCallback = new WaitCallback(WaitCallbackProc);
                ThreadPool.QueueUserWorkItem(waitCallback, 0);
                MessageBox.Show("中断");
                return;
            }

			// 固定装備の取得
            EquipSet equipSet = GetFixedEquipSet();

            // 固定スキルの取得
            List<SkillData> listFixedSkill = equipSet.CompileSkill();
            // 発動スキルの降順ソート
            listFixedSkill.Sort(SkillData.ComparisonByActSkill);
            // 固定スキルにある秘伝スキルのリスト保存
            List<SkillData> listHiden = listFixedSkill.FindAll(s => Enumerable.Contains(MasterData.HIDEN_ALL, s.Name));

			// 秘伝が一つも設定されていなかったら検索できない
			if (listHiden.Count == 0) { MessageBox.Show("秘伝技が設定されていません"); return; }
			// 秘伝２つはまずい
			if (listHiden.Count > 1) { MessageBox.Show("秘伝技が複数設定されています"); return; }

            // 固定された烈防具の数取得
            EquipData[] equips = Array.FindAll(equipSet.Equips, delegate(EquipData eq) 
            {
                // Counts fixed pieces whose Class contains "烈". For example, CountRT 1 with two
                // such pieces fixed stops the search.
                return eq != null && eq.Class.IndexOf("烈") >= 0;
            });

			// 最大烈防具数が固定されている烈防具数を下回ったら検索できない
            if (CountRT < equips.Length) { MessageBox.Show("烈防具の数が合わない"); return; }

			// 検索結果リストビュークリア
			listViewResult.Items.Clear();
            // 検索結果リスト生成
            _listResult = new List<EquipSet>();
            // 非表示フィルタリスト生成
            _listFilter = new List<EquipData>();

            // The button now acts as the abort button until WaitCallbackProc resets it.
            buttonFind.Text = "中止";
            progressBar.Value = 0;

            // 検索要求スキル取得    
            List<SkillData> listRequestSkill = GetRequestSkill();

            // 検索要求スキルの内、固定スキルに存在する発動スキルを探す
            List<ActSkillData> listAct = new List<ActSkillData>();
            // listAct holds the activation entry of each requested skill. listPast holds the fixed
            // skills whose activation equals one of these entries.
            foreach (SkillData sd in listRequestSkill) { listAct.Add(sd.GetActSkillData()); }
            // Request entries that listPast contains, by SkillData equality, are taken out of the
            // search request.
            List<SkillData> listPast = listFixedSkill.FindAll(s => listAct.Contains(s.GetActSkillData()));
            // 既に存在する発動は排除対象とするので検索要求から除外する
            listRequestSkill.RemoveAll(s => listPast.Contains(s));

			// The search gets the fixed set, the remaining requests and this form's callback. The
			// settings below are copied from the combo boxes at this moment.
			_simThread = new SimThread(MasterData, equipSet, listRequestSkill, new SimThread.SimResultDelegate(SimResultProc));
            _simThread.CountRT = CountRT;
            _simThread.CountBS = CountBS;
            _simThread.CountThreads = CountThreads;
            _simThread.Job = Job;
            // The checkbox means "also search unimplemented", so omitting them is its opposite.
            _simThread.OmitMi = !Unimplemented;
            _simThread.ListOmitEquip = ListOmitEquip;
            _simThread.ListOmitCuff = ListOmitCuff;
            _simThread.ListOmitJewel = ListOmitJewel;

			// 中止ＯＦＦ
	        Abort = false;
            // 防具が全部位固定されていれば再帰検索
	        bool recursive = true;
            // With all five armour parts fixed, StartRecursive is used; otherwise Start.
            for (int i = 0; i < 5; i++) { if (equipSet.Equips[i] == null) { recursive = false; break; } }
            if (recursive) { _simThread.StartRecursive(); }
            else { _simThread.Start(); }
            // 検索開始時間を保存
            _findStartTime = DateTime.Now;
        }

		// 固定装備を開く
		private void buttonLoadFixEquip_Click(object sender, System.EventArgs e)
		{
			// FilterIndex 1 selects the .feq filter of the shared dialog.
			openFileDialog.FileName = "";
			openFileDialog.DefaultExt = "feq";
			openFileDialog.FilterIndex = 1;
			if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) { return; }
			string filename = openFileDialog.FileName;
			LoadFEQ(filename);
		}

		// 固定装備を保存
		private void buttonSaveFixEquip_Click(object sender, System.EventArgs e)
		{
			saveFileDialog.FileName = "";
			saveFileDialog.DefaultExt = "feq";
			saveFileDialog.FilterIndex = 1;
			if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) { return; }
			string filename = saveFileDialog.FileName;
			SaveFEQ(filename);
		}

        // 必須スキルを開く
        private void buttonLoadRequestSkill_Click(object sender, System.EventArgs e)
        {
            openFileDialog.FileName = "";
            openFileDialog.DefaultExt = "req";
            // FilterIndex 2 selects the .req filter of the same dialog used for .feq files.
            openFileDialog.FilterIndex = 2;
            if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) { return; }
            string filename = openFileDialog.FileName;
            // The loaded list replaces every request row; the activation list is cleared because
            // its skill may be gone.
            List<SkillData> listSkillData = LoadCsv(filename);
            SetRequestSkill(listSkillData);
            listViewActSkill.Items.Clear();
        }

        // 必須スキルを保存
        private void buttonSaveRequestSkill_Click(object sender, System.EventArgs e)
        {
            saveFileDialog.FileName = "";
            saveFileDialog.DefaultExt = "req";
            saveFileDialog.FilterIndex = 2;
            if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) { return; }
            string filename = saveFileDialog.FileName;
            SaveREQ(filename);
        }

        // 秘伝技選択
        private void listBoxHiden_MouseClick(object sender, MouseEventArgs e)
        {
            // Lists the jewels that carry the chosen hidden skill.
            if (listBoxHiden.SelectedIndex < 0) { return; }
            List<JewelData> listJewelData = Query.FindJewel(MasterData.ListJewel, listBoxHiden.SelectedItem.ToString());
            listViewHidenSel.Items.Clear();
            foreach (JewelData jewelData in listJewelData)
            {
                // Shows only the text after '・'. With no '・', IndexOf returns −1, so the whole
                // name is shown.
                string name = jewelData.Name.Substring(jewelData.Name.IndexOf('・') + 1);
                ListViewItem item = new ListViewItem(name);
                // The second column is the jewel's second skill.
                item.SubItems.Add(jewelData.ListSkillData[1].Name);
                item.Tag = jewelData;
                listViewHidenSel.Items.Add(item);
            }
        }

        // 検索結果選択済み
        private void listViewResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Builds the copyable detail of one result: a weapon line with CountBS slots, then
            // each armour part with its slots. Jewels fill the slots in ListJewel order, and '○'
            // marks an empty slot. One index runs across all lines, so with CountBS 2, a one-slot
            // head and four jewels, the weapon gets jewels 0 and 1, the head gets 2 and the next
            // part gets 3.
            if (listViewResult.SelectedItems.Count != 1) { return; }
            // Labels for the rows of the text, by index.
            string[] footIndex = { "頭", "胴", "腕", "腰", "足", "カフ", "◆装飾品", "◆スキル" };
            EquipSet equipSet = (EquipSet)listViewResult.SelectedItems[0].Tag;
            
            // 発動スキル作成
            List<SkillData> listSkillData = equipSet.CompileSkill();
            // 発動スキルの降順ソート
            listSkillData.Sort(SkillData.ComparisonByActSkill);

            string text = "";
            string line = "";
            int index = 0;
            // The weapon line starts with its slot count.
            line = string.Format("{0}\tスロット数：{1}\t", "武", CountBS);
            for (int j = 0; j < CountBS; j++)
            {
                if (index < equipSet.ListJewel.Count)
                {
                    line += equipSet.ListJewel[index].Name;
                }
                else
                {
                    line += "○";
                }
                index++;
                if (j < CountBS - 1) { line += "\t"; }
            }
            text = line + "\r\n";

            for (int i = 0; i < 5; i++)
            {
                // The part is written by its ToString form.
                line = string.Format("{0}\t{1}\t", footIndex[i], equipSet.Equips[i]);
                for (int j = 0; j < equipSet.Equips[i].Slot; j++)
                {
                    if (index < equipSet.ListJewel.Count)
                    {
                        line += equipSet.ListJewel[index].Name;
                    }
                    else
                    {
                        line += "○";
                    }
                    index++;
                    if (j < equipSet.Equips[i].Slot - 1) { line += "\t"; } else { line += "\r\n"; }
                }
                // A part with no slots still ends its line.
                if (equipSet.Equips[i].Slot == 0) { line += "\r\n"; }
                text += line;
            }

            // The cuff line has no jewel slots.
            line = string.Format("{0}\t{1}\r\n", footIndex[5], equipSet.Cuff);
            text += line;

            line = string.Format("\r\n{0}：\r\n", footIndex[7]);
            text += line;
            // Skills are sorted by activation. A skill with no activation is shown with "×" and
            // its raw points.
            foreach (SkillData skillData in listSkillData)
            {
                ActSkillData actData = skillData.GetActSkillData();
                if (actData != null)
                {
                    line = string.Format("{0}\t{1}({2})\r\n", actData.Name, skillData.Name, skillData.Point);
                }
                else
                {
                    line = string.Format("{0}\t{1}({2})\r\n", "×", skillData.Name, skillData.Point);
                }
                text += line;
            }
            textBoxResult.Text = text;

            // Records the selected row. The cell stored is column 0, so the owner-drawn highlight
            // covers the whole row.
            if (_item == listViewResult.SelectedItems[0]) { return; }
            _item = listViewResult.SelectedItems[0];
            // The menu handlers and DrawItem read _item and _subItem.
            _subItem = _item.SubItems[0];
            listViewResult.Invalidate();
        }

        // 検索結果のソート
        private void listViewResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Each click flips the order. Setting ListViewItemSorter makes the ListView sort with
            // the new ListViewItemComparer at once.
            ListView lv = (ListView)sender;

            //並び替えの向き（昇順・降順）を逆にする
            if (lv.Sorting == SortOrder.Ascending) { lv.Sorting = SortOrder.Descending; } else { lv.Sorting = SortOrder.Ascending; }

            //ListViewItemSorterを指定して、ColumnClickイベント内でSortを呼ぶと
            //クリックされたときに並び替えが行われる
            lv.ListViewItemSorter = new ListViewItemComparer(e.Column, lv.Sorting);
        }

		// 固定装備に登録
		private void toolStripMenuItemSetFixEquip_Click(object sender, System.EventArgs e)
		{
			// 選択したものを固定装備へ
			if (listViewResult.SelectedItems.Count != 1) { return; }
			// A click on column 0 or 1 fixes the whole set, jewels included. A click on a part
			// cell fixes only the part or cuff whose text matches that cell; the match is by text,
			// so identical names in two columns both match.
			EquipSet equipSet = (EquipSet)listViewResult.SelectedItems[0].Tag;
			if (_subItem.Text == _item.SubItems[0].Text || _subItem.Text == _item.SubItems[1].Text)
			{
				// Each SetFixEquip call also recomputes the fixed skills.
				for (int i = 0; i < 5; i++) { SetFixEquip(i, equipSet.Equips[i].Name); }
                SetFixEquip(5, equipSet.Cuff.Name);
				SetFixJewel(equipSet.ListJewel);
			}
			else
			{
				for (int i = 0; i < 5; i++)
				{
					if (_subItem.Text == _item.SubItems[2 + i].Text)
					{
						SetFixEquip(i, equipSet.Equips[i].Name);
					}
				}
				if (_subItem.Text == _item.SubItems[7].Text)
				{
					SetFixEquip(5, equipSet.Cuff.Name);
				}
			}
		}

		// 固定装備に登録（珠以外）
		private void toolStripMenuItemSetFixEquipExceptJewel_Click(object sender, System.EventArgs e)
		{
			// 選択したものを固定装備へ
			if (listViewResult.SelectedItems.Count != 1) { return; }
			// Fixes all five parts and the cuff but leaves the fixed jewels as they are.
			EquipSet equipSet = (EquipSet)listViewResult.SelectedItems[0].Tag;
			for (int i = 0; i < 5; i++) { SetFixEquip(i, equipSet.Equips[i].Name); }
            SetFixEquip(5, equipSet.Cuff.Name);
		}

		// 非表示に設定
		private void toolStripMenuItemFilter_Click(object sender, System.EventArgs e)
		{
			// 非表示に設定
			if (listViewResult.SelectedItems.Count != 1) { return; }
			// Hides the results that contain the set's armour pieces, or only the clicked part; a
			// cuff cell adds nothing. The view is rebuilt afterwards.
			EquipSet equipSet = (EquipSet)listViewResult.SelectedItems[0].Tag;
			if (_subItem.Text == _item.SubItems[0].Text || _subItem.Text == _item.SubItems[1].Text)
			{
				for (int i = 0; i < 5; i++) { _listFilter.Add(equipSet.Equips[i]); }
			}
			else
			{
				for (int i = 0; i < 5; i++)
				{
					if (_subItem.Text == _item.SubItems[2 + i].Text)
					{
						_listFilter.Add(equipSet.Equips[i]);
					}
				}
			}

			// リスト更新
			UpdateResult();
		}

		// 除外設定に追加
		private void ToolStripMenuItemOmit_Click(object sender, System.EventArgs e)
		{
			// 除外設定に登録
			if (listViewResult.SelectedItems.Count != 1) { return; }
			// Adds the set's pieces, or the clicked piece, to the per-part omit lists used by
			// later searches. Nothing checks for duplicates, and the result view is not redrawn.
			EquipSet equipSet = (EquipSet)listViewResult.SelectedItems[0].Tag;
			if (_subItem.Text == _item.SubItems[0].Text || _subItem.Text == _item.SubItems[1].Text)
			{
				for (int i = 0; i < 5; i++) { ListOmitEquip[i].Add(equipSet.Equips[i]); }
			}
			else
			{
				for (int i = 0; i < 5; i++)
				{
					if (_subItem.Text == _item.SubItems[2 + i].Text)
					{
						ListOmitEquip[i].Add(equipSet.Equips[i]);
					}
				}
			}
		}

		// リストビューを更新
		private void UpdateResult()
		{
			// リストビュークリア
			listViewResult.Items.Clear();
			// 一時的にリストビューへの描画を停止する
			listViewResult.BeginUpdate();
			// Rebuilds from every stored result; hidden ones are skipped inside AddResult.
			foreach (EquipSet result in _listResult)
			{
				AddResult(result, false);
			}
			// リストビューへの描画を再開する
			listViewResult.EndUpdate();
		}

		// カラムヘッダ部の描画のため
		private void listViewResult_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			//ヘッダの背景を描画する
			e.DrawBackground();
			//ヘッダのテキストを描画する
			e.DrawText();
		}

		/// <summary>
		/// The whole row is painted here, and DrawSubItem is left empty. A cell is highlighted when
		/// it is _subItem or when the row's column 0 or 1 is _subItem, so selecting a row
		/// highlights all its cells while clicking a part cell highlights only that cell.
		/// </summary>
		private void listViewResult_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			Graphics g = e.Graphics;

			// 色オブジェクト初期化
			Pen gridPen = new Pen(Color.FromArgb(240, 240, 240));
			// System colours are looked up by their KnownColor names, so the highlight follows the
			// Windows theme.
			SolidBrush selectedItemBrush = new SolidBrush(Color.FromName(KnownColor.Highlight.ToString()));
			SolidBrush normalItemBrush = new SolidBrush(Color.FromName(KnownColor.Window.ToString()));
			SolidBrush selectedItemTextBrush = new SolidBrush(Color.FromName(KnownColor.HighlightText.ToString()));
			SolidBrush normalItemTextBrush = new SolidBrush(Color.FromName(KnownColor.WindowText.ToString()));

			// 行下罫線
			g.DrawLine(gridPen, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom);

			// 行選択判定
			foreach (ListViewItem.ListViewSubItem subItem in e.Item.SubItems)
			{
				// 変数初期化
				Rectangle r = subItem.Bounds;
				// The measured height is used to centre the text vertically in the cell.
				SizeF sizef = g.MeasureString(subItem.Text, listViewResult.Font);
				SolidBrush itemBrush;
				SolidBrush itemTextBrush;
				// 選択行だったら
				if (subItem.Equals(_subItem) || e.Item.SubItems[0].Equals(_subItem) || e.Item.SubItems[1].Equals(_subItem))
				{
					itemBrush = selectedItemBrush;
					itemTextBrush = selectedItemTextBrush;
				}
				else
				{
					itemBrush = normalItemBrush;
					itemTextBrush = normalItemTextBrush;
				}
				// セルの背景
				g.FillRectangle(itemBrush, r);
				// セルの文字
				g.DrawString(subItem.Text, listViewResult.Font, itemTextBrush, new PointF(r.Left + 2, r.Top + (r.Height - sizef.Height) / 2));
				// セルの罫線
				g.DrawRectangle(gridPen, r);
			}
			// The pens and brushes are made on every draw, so they are disposed at the end of each
			// one.
			gridPen.Dispose();
			selectedItemBrush.Dispose();
			normalItemBrush.Dispose();
			selectedItemTextBrush.Dispose();
			normalItemTextBrush.Dispose();
		}

		/// <summary>
		/// Left empty because DrawItem already paints every cell.
		/// </summary>
		private void listViewResult_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			// 行全体が重くなるので・・・
		}
		/// <summary>
		/// The selected result row and its clicked cell; the menu handlers and the drawing code use
		/// them together.
		/// </summary>
		private ListViewItem _item;
        private ListViewItem.ListViewSubItem _subItem;

        /// <summary>
        /// Records which cell of the selected row was clicked. A cell whose text is not a number,
        /// meaning a part name, shows that armour's class, slots and skills in labelDetail. A cuff
        /// cell matches no armour, so labelDetail stays as it was.
        /// </summary>
        private void listViewResult_MouseClick(object sender, MouseEventArgs e)
        {
            if (listViewResult.SelectedItems.Count == 1)
            {
                // 現在地取得
                ListViewHitTestInfo info = listViewResult.HitTest(e.X, e.Y);
                // Clicking the cell that is already recorded changes nothing.
                ListViewItem item = info.Item;
                
                // クリックしたアイテム名が既に選択したアイテムだったら何もしない
                if (item.Equals(_item) && info.SubItem.Equals(_subItem)) { return; }
                else
                {
                    _item = item;
                    _subItem = info.SubItem;
                    EquipSet set = (_item.Tag as EquipSet);
                    int ext;
                    // Columns 0 and 1 hold numbers and have no detail.
                    if (!Int32.TryParse(_subItem.Text, out ext))
                    {
                        // The armour is found by name among the set's five parts.
                        EquipData data = Array.Find(set.Equips, eq1 => eq1.Name == _subItem.Text);
                        if (data != null)
                        {
                            string line = " " + _subItem.Text + " " + data.Class + " スロ" + data.Slot;
                            line += " スキル：";
                            foreach (SkillData skill in data.ListSkillData) { line += " " + skill; }
                            labelDetail.Text = line;
                        }
                    }
                }

                // Redraws so the highlight moves to the new cell.
                listViewResult.Invalidate();
            }
            else
            {
                // With no single selection, the menu and drawing have no target.
                _item = null;
                _subItem = null;
            }
        }

        // 部位別除外リスト設定
        private void buttonOmit_Click(object sender, EventArgs e)
        {
            // The modal form receives the same list objects, so its edits go straight into the
            // lists used by the next search.
            OmitPartsForm form = new OmitPartsForm();
            form.MasterData = MasterData;
            form.ListOmitEquip = ListOmitEquip;
            form.ListOmitCuff = ListOmitCuff;
            form.ListOmitJewel = ListOmitJewel;

            form.ShowDialog();
        }

		// 非表示対象設定クリア
		private void buttonAll_Click(object sender, EventArgs e)
		{
			// Shows every stored result again.
			_listFilter.Clear();
			UpdateResult();
		}

		// ファイル読込
		private bool LoadResult(string filename)
		{
			// Reads a [RequestSkill] line, a [FixedEquipSet] line and then [Result] lines,
			// matching what buttonSaveResult_Click writes. A wrong header or an unknown request
			// skill throws and returns false, but the sections already applied stay in the view.
			TextReader tr = null;
			string line = "";

			try
			{
				tr = new StreamReader(filename, Encoding.GetEncoding("shift_jis"));

				// 検索スキル
				line = tr.ReadLine();
				if (line != "[RequestSkill]") { throw new Exception(); }
				List<SkillData> listSkillData = new List<SkillData>();
				line = tr.ReadLine();
				string[] seps = line.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Fields come in name,point pairs. "A,10,B,15," gives four fields and two skills,
                // and an odd last field is ignored.
                for (int i = 0; i < seps.Length / 2; i++)
                {
                    SkillData skillData = MasterData.ListSkill.Find(s => s.Name == seps[i * 2]);
                    if (skillData == null) { throw new Exception(); }
                    skillData = new SkillData(skillData);
                    skillData.Point = int.Parse(seps[i * 2 + 1]);
                    listSkillData.Add(skillData);
                }
				SetRequestSkill(listSkillData);

				// 固定装備
				line = tr.ReadLine();
				if (line != "[FixedEquipSet]") { throw new Exception(); }
				EquipSet equipsSet = new EquipSet();
				line = tr.ReadLine();
				seps = line.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < 5; i++)
				{
					// An unset part was saved as "-", which matches no equipment, so that row is
					// cleared.
					EquipData equip = MasterData.ListEquip[i].Find(eq => eq.Name == seps[i]);
					if (equip != null)
					{
						equipsSet.Equips[i] = new EquipData(equip);
						SetFixEquip(i, equipsSet.Equips[i].Name);
					}
					else
					{
						// 固定装備を全解除
						listViewFixedEquip.Items[i].Tag = null;
						while (listViewFixedEquip.Items[i].SubItems.Count > 1)
						{ listViewFixedEquip.Items[i].SubItems.RemoveAt(1); }
					}
				}
				// The cuff is field 5. An unknown name leaves row 5 as it was.
				equipsSet.Cuff = MasterData.ListCuff.Find(c => c.Name == seps[5]);
				if (equipsSet.Cuff != null)
				{
					SetFixEquip(5, equipsSet.Cuff.Name);
				}
				// Fields from 6 on are jewels; unknown names are skipped.
				for (int i = 6; i < seps.Length; i++)
				{
					JewelData jewel = MasterData.ListJewel.Find(j => j.Name == seps[i]);
					if (jewel != null) { equipsSet.ListJewel.Add(jewel); }
				}
				SetFixJewel(equipsSet.ListJewel);

				// 検索結果読込
				line = tr.ReadLine();
				if (line != "[Result]") { throw new Exception(); }
				// リストビュークリア
				listViewResult.Items.Clear();
				// 検索結果リスト生成
				_listResult = new List<EquipSet>();
				// Each later line is one result. A line with any unknown part, cuff or jewel is
				// skipped whole.
				while ((line = tr.ReadLine()) != null)
				{
					EquipSet set = new EquipSet();
					bool err = false;
					seps = line.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
					for (int i = 0; i < 5; i++)
					{
						EquipData data = MasterData.ListEquip[i].Find(eq => eq.Name == seps[i]);
						if (data != null)
						{
							// The result holds copies of the master pieces.
							set.Equips[i] = new EquipData(data);
						}
						else { err = true; }
					}
					set.Cuff = MasterData.ListCuff.Find(c => c.Name == seps[5]);
					if (set.Cuff != null) { set.Cuff = new CuffData(set.Cuff); }
					else { err = true; }
					for (int i = 6; i < seps.Length; i++)
					{
						JewelData data = MasterData.ListJewel.Find(j => j.Name == seps[i]);
						if (data != null) { set.ListJewel.Add(data); }
						else { err = true; }
					}
					// スキル並べ替え
					set.ListJewel.Sort(JewelData.ComparisonByHidenName);

					// Results read from the file go through the hide filter like new ones.
					if (!err) { AddResult(set, true); }
				}
			}
			catch (Exception) { return false; }
			finally
			{
				if(tr != null)
				{
					tr.Close();
				}
			}

			return true;
		}

        // 除外品読込
        private bool LoadOmit(string filename)
        {
            // Reads the [Equip], [Cuff] and [Jewel] sections in that order. Each section runs
            // until the next line that starts with '['. Unknown names are skipped. A missing file,
            // a wrong header or a file that ends before [Jewel] returns false, and the lists keep
            // whatever was read.
            TextReader tr = null;
            int i = 0;
            string line = "";

            try
            {
                // The lists are replaced before the file is opened, so any earlier omit settings
                // are dropped even when the read fails.
                ListOmitEquip = new List<EquipData>[5];
                ListOmitCuff = new List<CuffData>();
                ListOmitJewel = new List<JewelData>();
                for (i = 0; i < 5; i++)
                {
                    ListOmitEquip[i] = new List<EquipData>();
                }
                tr = new StreamReader(filename, Encoding.GetEncoding("shift_jis"));

                // 装備
                line = tr.ReadLine();
                // The file must start with this header.
                if (line != "[Equip]") { throw new Exception(); }
                while (true)
                {
                    line = tr.ReadLine();
                    // Reaching the next section header ends the equipment names.
                    if (line.IndexOf('[') == 0) { break; }
                    // Part is not stored in the file; each name goes to the first part list (0 to
                    // 4) that contains it, and a name that no part has is skipped.
                    for (i = 0; i < 5; i++)
                    {
                        EquipData data = MasterData.ListEquip[i].Find(o => o.Name == line);
                        if (data != null)
                        {
                            ListOmitEquip[i].Add(data);
                            break;
                        }
                    }
                }

                // カフ
                if (line != "[Cuff]") { throw new Exception(); }
                while (true)
                {
                    line = tr.ReadLine();
                    // The same end rule as for equipment: a '[' line closes the cuff section.
                    if (line.IndexOf('[') == 0) { break; }
                    CuffData data = MasterData.ListCuff.Find(o => o.Name == line);
                    if (data == null) { continue; }
                    ListOmitCuff.Add(data);
                }
                // 珠
                if (line != "[Jewel]") { throw new Exception(); }
                while (true)
                {
                    line = tr.ReadLine();
                    // The jewel section runs to the end of the file.
                    if (line == null) { break; }
                    JewelData data = MasterData.ListJewel.Find(o => o.Name == line);
                    if (data == null) { continue; }
                    ListOmitJewel.Add(data);
                }
            }
            catch (Exception) { return false; }
            finally
            {
                if (tr != null)
                {
                    tr.Close();
                }
            }

            return true;
        }

        // 除外品保存
        private bool SaveOmit(string filename)
        {
            // Writes the three sections in the order LoadOmit reads them. No part index is stored;
            // LoadOmit works it out from the names.
            TextWriter tw = null;
            int i = 0;

            try
            {
                tw = new StreamWriter(filename, false, Encoding.GetEncoding("shift_jis"));

                // Armour from all five parts goes under this one header.
                tw.WriteLine("[Equip]");
                for (i = 0; i < 5; i++)
                {
                    foreach (EquipData data in ListOmitEquip[i])
                    {
                        tw.WriteLine(data.Name);
                    }
                }
                tw.WriteLine("[Cuff]");
                foreach (CuffData data in ListOmitCuff)
                {
                    tw.WriteLine(data.Name);
                }
                tw.WriteLine("[Jewel]");
                foreach (JewelData data in ListOmitJewel)
                {
                    tw.WriteLine(data.Name);
                }
            }
            catch (Exception) { return false; }
            finally
            {
                if (tw != null)
                {
                    tw.Close();
                }
            }

            return true;
        }

		// 検索結果読込
		private void buttonLoadResult_Click(object sender, System.EventArgs e)
		{
			// A failed load reports an error but keeps what was already applied.
			openFileDialogResult.FileName = "";
			if (openFileDialogResult.ShowDialog() != System.Windows.Forms.DialogResult.OK) { return; }
			string filename = openFileDialogResult.FileName;
			if (!LoadResult(filename)) { MessageBox.Show("読込できません"); }
		}

		// 検索結果保存
		private void buttonSaveResult_Click(object sender, System.EventArgs e)
		{
			// Writes the request, the fixed set and every result, hidden ones included, in the
			// layout LoadResult reads. Each line ends with a comma, which the RemoveEmptyEntries
			// split on load ignores.
			saveFileDialogResult.FileName = "";
			if (saveFileDialogResult.ShowDialog() != System.Windows.Forms.DialogResult.OK) { return; }
			TextWriter tw = null;
			string line = "";

			try
			{
				tw = new StreamWriter(saveFileDialogResult.FileName, false, Encoding.GetEncoding("shift_jis"));
				tw.WriteLine("[RequestSkill]");
                List<SkillData> listSkillData = GetRequestSkill();
                foreach (SkillData skillData in listSkillData)
                {
                    line += string.Format("{0},{1},", skillData.Name, skillData.Point);
                }
                tw.WriteLine(line);

				tw.WriteLine("[FixedEquipSet]");
				EquipSet equipSet = GetFixedEquipSet();
				line = "";
				for (int i = 0; i < 5; i++)
				{
					// "-" marks an unset part; on load it matches nothing, so the part is cleared.
					line += string.Format("{0},", equipSet.Equips[i] != null ? equipSet.Equips[i].Name : "-");
				}
                line += string.Format("{0},", equipSet.Cuff != null ? equipSet.Cuff.Name : "-");
                foreach (JewelData jewel in equipSet.ListJewel)
				{
					line += string.Format("{0},", jewel.Name);
				}
				tw.WriteLine(line);

				tw.WriteLine("[Result]");
				// Saves every result from _listResult, including ones the filter hides.
				foreach (EquipSet set in _listResult)
				{
					line = "";
					for (int i = 0; i < 5; i++)
					{
						line += string.Format("{0},", set.Equips[i].Name);
					}
					line += string.Format("{0},", set.Cuff.Name);
					foreach (JewelData jewel in set.ListJewel)
					{
						line += string.Format("{0},", jewel.Name);
					}
					tw.WriteLine(line);
				}
			}
			catch (Exception) { MessageBox.Show("保存できません"); }
			finally
			{
				if(tw != null)
				{
					tw.Close();
				}
			}
		}

		// 詳細コピー
		private void buttonCopy_Click(object sender, System.EventArgs e)
		{
            // Copies the text of the selected result's detail.
            if (string.IsNullOrEmpty(textBoxResult.Text)) { return; }
            Clipboard.SetText(textBoxResult.Text);
		}
        #endregion
        #region メニューイベント
        private void menuStripFixJewel_ItemClicked(object sender, ToolStripItemClickedEventArgs e){}

        /// <summary>
        /// Offers jewels that Query.FindCompatibleJewel returns for the selected fixed jewel and
        /// the current requests. On OK the old row is removed and the chosen jewel is added through
        /// AddFixJewel, which places it first and applies the hidden-skill rules.
        /// </summary>
        private void 互換珠を表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewFixedJewel.SelectedItems.Count != 1) { return; }
            // 対象部位の右クリック
            JewelData data = listViewFixedJewel.SelectedItems[0].Tag as JewelData;
            // 対象スキル取得
            List<SkillData> listSkill = GetRequestSkill();
            // 適用可能な珠取得
            List<JewelData> listJewel = Query.FindCompatibleJewel(data, MasterData.ListJewel, listSkill);
            CompatibleJewelForm form = new CompatibleJewelForm();
            form.ListJewel = listJewel;
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The old jewel is removed before the new one goes through AddFixJewel.
            listViewFixedJewel.Items.Remove(listViewFixedJewel.SelectedItems[0]);
            AddFixJewel(form.Result.Name);
        }

        /// <summary>
        /// Runs the same code as the delete-jewel button.
        /// </summary>
        private void 削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.buttonDeleteFixJewel_Click(sender, e);
        }
        #endregion

        #region デザイナ
        /// <summary>
        /// Designer container for the context menus; Dispose frees it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView treeViewSkillSelect;
        private System.Windows.Forms.ListView listViewActSkill;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListView listViewRequestSkill;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ListBox listBoxHiden;
        private System.Windows.Forms.ListView listViewHidenSel;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonLoadRequestSkill;
        /// <summary>
        /// Its six preset rows (five parts, then the cuff) are the indexes 0 to 5 that the
        /// fixed-equipment code uses.
        /// </summary>
        private System.Windows.Forms.ListView listViewFixedEquip;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListView listViewFixedActSkill;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button buttonEditFixEquip;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ListView listViewFixedJewel;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.Button buttonDeleteFixEquip;
        private System.Windows.Forms.Button buttonDeleteAllFixEquip;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonDeleteAllFixJewel;
        private System.Windows.Forms.Button buttonDeleteFixJewel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button buttonFind;
        /// <summary>
        /// Weapon slot choices; the selected index is the slot count.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxBSCount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Item index equals the allowed number of "烈" pieces.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxRTCount;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBoxResult;
        /// <summary>
        /// OwnerDraw is on, so its rows are drawn by listViewResult_DrawItem.
        /// </summary>
        private System.Windows.Forms.ListView listViewResult;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.Button buttonDeleteAllRequestSkill;
        private System.Windows.Forms.Button buttonDeleteRequestSkill;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.Button buttonSaveFixEquip;
        private System.Windows.Forms.Button buttonLoadFixEquip;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button buttonSaveRequestSkill;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripResult;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetFixEquip;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.CheckBox checkBoxMi;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBoxJob;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetFixEquipExceptJewel;
        private System.Windows.Forms.Label labelDetail;
        private System.Windows.Forms.Button buttonOmit;
        private System.Windows.Forms.Button buttonAll;
        private System.Windows.Forms.Button buttonLoadResult;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.Button buttonSaveResult;
        private System.Windows.Forms.SaveFileDialog saveFileDialogResult;
        private System.Windows.Forms.OpenFileDialog openFileDialogResult;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFilter;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Items "1" to "8"; CountThreads adds one to the index.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxNumThreads;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFixJewel;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemShowCompatible;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOmit;
        /// <summary>
        /// Upper panel holds the skill and fixed-equipment groups, lower panel the search and
        /// results. Its splitter position is saved on close.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer;

        /// <summary>
        /// Frees the designer container on dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It pre-fills listViewFixedEquip with the five parts and the cuff, and
        /// wires every event handler used in this form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("頭");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("胴");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("腕");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("腰");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("足");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("カフ");
            this.label1 = new System.Windows.Forms.Label();
            this.treeViewSkillSelect = new System.Windows.Forms.TreeView();
            this.listViewActSkill = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.listViewRequestSkill = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.listBoxHiden = new System.Windows.Forms.ListBox();
            this.listViewHidenSel = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonLoadRequestSkill = new System.Windows.Forms.Button();
            this.listViewFixedEquip = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.listViewFixedActSkill = new System.Windows.Forms.ListView();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonEditFixEquip = new System.Windows.Forms.Button();
            this.listViewFixedJewel = new System.Windows.Forms.ListView();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripFixJewel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemShowCompatible = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonDeleteFixEquip = new System.Windows.Forms.Button();
            this.buttonDeleteAllFixEquip = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonSaveRequestSkill = new System.Windows.Forms.Button();
            this.buttonDeleteAllRequestSkill = new System.Windows.Forms.Button();
            this.buttonDeleteRequestSkill = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonSaveFixEquip = new System.Windows.Forms.Button();
            this.buttonLoadFixEquip = new System.Windows.Forms.Button();
            this.buttonDeleteAllFixJewel = new System.Windows.Forms.Button();
            this.buttonDeleteFixJewel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonOmit = new System.Windows.Forms.Button();
            this.checkBoxMi = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxJob = new System.Windows.Forms.ComboBox();
            this.labelProgress = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.buttonFind = new System.Windows.Forms.Button();
            this.comboBoxBSCount = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxRTCount = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxNumThreads = new System.Windows.Forms.ComboBox();
            this.buttonAll = new System.Windows.Forms.Button();
            this.buttonLoadResult = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonSaveResult = new System.Windows.Forms.Button();
            this.labelDetail = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.listViewResult = new System.Windows.Forms.ListView();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripResult = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSetFixEquip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSetFixEquipExceptJewel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOmit = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogResult = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogResult = new System.Windows.Forms.OpenFileDialog();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.contextMenuStripFixJewel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.contextMenuStripResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "スキル選択";

            // treeViewSkillSelect
            this.treeViewSkillSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewSkillSelect.Location = new System.Drawing.Point(8, 35);
            this.treeViewSkillSelect.Name = "treeViewSkillSelect";
            this.treeViewSkillSelect.Size = new System.Drawing.Size(174, 382);
            this.treeViewSkillSelect.TabIndex = 1;
            this.treeViewSkillSelect.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewSkillSelect_NodeMouseClick);
            this.treeViewSkillSelect.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewSkillSelect_NodeMouseDoubleClick);

            // listViewActSkill
            this.listViewActSkill.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewActSkill.FullRowSelect = true;
            this.listViewActSkill.GridLines = true;
            this.listViewActSkill.Location = new System.Drawing.Point(191, 35);
            this.listViewActSkill.Name = "listViewActSkill";
            this.listViewActSkill.Size = new System.Drawing.Size(167, 138);
            this.listViewActSkill.TabIndex = 2;
            this.listViewActSkill.UseCompatibleStateImageBehavior = false;
            this.listViewActSkill.View = System.Windows.Forms.View.Details;
            this.listViewActSkill.DoubleClick += new System.EventHandler(this.listViewActSkill_DoubleClick);

            this.columnHeader1.Text = "発動スキル";
            this.columnHeader1.Width = 100;
            this.columnHeader2.Text = "SP";

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(188, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "発動スキル選択";

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(188, 176);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "検索対象スキル";

            // listViewRequestSkill
            this.listViewRequestSkill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewRequestSkill.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.listViewRequestSkill.FullRowSelect = true;
            this.listViewRequestSkill.GridLines = true;
            this.listViewRequestSkill.Location = new System.Drawing.Point(191, 193);
            this.listViewRequestSkill.Name = "listViewRequestSkill";
            this.listViewRequestSkill.Size = new System.Drawing.Size(167, 224);
            this.listViewRequestSkill.TabIndex = 4;
            this.listViewRequestSkill.UseCompatibleStateImageBehavior = false;
            this.listViewRequestSkill.View = System.Windows.Forms.View.Details;
            this.listViewRequestSkill.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewRequestSkill_ItemSelectionChanged);

            this.columnHeader3.Text = "発動スキル";
            this.columnHeader3.Width = 100;
            this.columnHeader4.Text = "SP";

            // listBoxHiden
            this.listBoxHiden.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxHiden.FormattingEnabled = true;
            this.listBoxHiden.ItemHeight = 14;
            this.listBoxHiden.Location = new System.Drawing.Point(367, 35);
            this.listBoxHiden.Name = "listBoxHiden";
            this.listBoxHiden.Size = new System.Drawing.Size(120, 116);
            this.listBoxHiden.TabIndex = 6;
            this.listBoxHiden.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBoxHiden_MouseClick);

            // listViewHidenSel
            this.listViewHidenSel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewHidenSel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.listViewHidenSel.FullRowSelect = true;
            this.listViewHidenSel.GridLines = true;
            this.listViewHidenSel.Location = new System.Drawing.Point(367, 180);
            this.listViewHidenSel.Name = "listViewHidenSel";
            this.listViewHidenSel.Size = new System.Drawing.Size(120, 102);
            this.listViewHidenSel.TabIndex = 7;
            this.listViewHidenSel.UseCompatibleStateImageBehavior = false;
            this.listViewHidenSel.View = System.Windows.Forms.View.Details;
            this.listViewHidenSel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewHidenSel_MouseDoubleClick);

            this.columnHeader5.Text = "珠";
            this.columnHeader5.Width = 40;
            this.columnHeader6.Text = "スキル";
            this.columnHeader6.Width = 70;

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(364, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = "秘伝技選択";

            // label5
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(364, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 14);
            this.label5.TabIndex = 9;
            this.label5.Text = "秘伝珠選択";

            // buttonLoadRequestSkill
            this.buttonLoadRequestSkill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonLoadRequestSkill.Location = new System.Drawing.Point(364, 307);
            this.buttonLoadRequestSkill.Name = "buttonLoadRequestSkill";
            this.buttonLoadRequestSkill.Size = new System.Drawing.Size(53, 23);
            this.buttonLoadRequestSkill.TabIndex = 12;
            this.buttonLoadRequestSkill.Text = "読込";
            this.buttonLoadRequestSkill.UseVisualStyleBackColor = true;
            this.buttonLoadRequestSkill.Click += new System.EventHandler(this.buttonLoadRequestSkill_Click);

            // listViewFixedEquip
            this.listViewFixedEquip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewFixedEquip.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader23,
            this.columnHeader14,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13});
            this.listViewFixedEquip.FullRowSelect = true;
            this.listViewFixedEquip.GridLines = true;
            this.listViewFixedEquip.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6});
            this.listViewFixedEquip.Location = new System.Drawing.Point(6, 34);
            this.listViewFixedEquip.Name = "listViewFixedEquip";
            this.listViewFixedEquip.Size = new System.Drawing.Size(827, 140);
            this.listViewFixedEquip.TabIndex = 13;
            this.listViewFixedEquip.UseCompatibleStateImageBehavior = false;
            this.listViewFixedEquip.View = System.Windows.Forms.View.Details;

            this.columnHeader7.Text = "部位";
            this.columnHeader7.Width = 50;
            this.columnHeader8.Text = "名称";
            this.columnHeader8.Width = 140;
            this.columnHeader23.Text = "種別";
            this.columnHeader14.Text = "スロ";
            this.columnHeader14.Width = 40;
            this.columnHeader9.Text = "スキル１";
            this.columnHeader9.Width = 100;
            this.columnHeader10.Text = "スキル２";
            this.columnHeader10.Width = 100;
            this.columnHeader11.Text = "スキル３";
            this.columnHeader11.Width = 100;
            this.columnHeader12.Text = "スキル４";
            this.columnHeader12.Width = 100;
            this.columnHeader13.Text = "スキル５";
            this.columnHeader13.Width = 100;

            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 14);
            this.label6.TabIndex = 14;
            this.label6.Text = "固定装備";

            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(277, 177);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 14);
            this.label7.TabIndex = 16;
            this.label7.Text = "固定珠";

            // listViewFixedActSkill
            this.listViewFixedActSkill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewFixedActSkill.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader22,
            this.columnHeader20,
            this.columnHeader21});
            this.listViewFixedActSkill.FullRowSelect = true;
            this.listViewFixedActSkill.GridLines = true;
            this.listViewFixedActSkill.Location = new System.Drawing.Point(6, 194);
            this.listViewFixedActSkill.Name = "listViewFixedActSkill";
            this.listViewFixedActSkill.Size = new System.Drawing.Size(268, 217);
            this.listViewFixedActSkill.TabIndex = 17;
            this.listViewFixedActSkill.UseCompatibleStateImageBehavior = false;
            this.listViewFixedActSkill.View = System.Windows.Forms.View.Details;

            this.columnHeader22.Text = "スキル";
            this.columnHeader22.Width = 100;
            this.columnHeader20.Text = "発動スキル";
            this.columnHeader20.Width = 100;
            this.columnHeader21.Text = "SP";
            this.columnHeader21.Width = 40;

            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 177);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 14);
            this.label8.TabIndex = 18;
            this.label8.Text = "発動スキル";

            // buttonEditFixEquip
            this.buttonEditFixEquip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditFixEquip.Location = new System.Drawing.Point(839, 93);
            this.buttonEditFixEquip.Name = "buttonEditFixEquip";
            this.buttonEditFixEquip.Size = new System.Drawing.Size(53, 23);
            this.buttonEditFixEquip.TabIndex = 19;
            this.buttonEditFixEquip.Text = "編集";
            this.buttonEditFixEquip.UseVisualStyleBackColor = true;
            this.buttonEditFixEquip.Click += new System.EventHandler(this.buttonFindFix_Click);

            // listViewFixedJewel
            this.listViewFixedJewel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewFixedJewel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader25,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader29,
            this.columnHeader30});
            this.listViewFixedJewel.ContextMenuStrip = this.contextMenuStripFixJewel;
            this.listViewFixedJewel.FullRowSelect = true;
            this.listViewFixedJewel.GridLines = true;
            this.listViewFixedJewel.Location = new System.Drawing.Point(280, 194);
            this.listViewFixedJewel.Name = "listViewFixedJewel";
            this.listViewFixedJewel.Size = new System.Drawing.Size(553, 217);
            this.listViewFixedJewel.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewFixedJewel.TabIndex = 20;
            this.listViewFixedJewel.UseCompatibleStateImageBehavior = false;
            this.listViewFixedJewel.View = System.Windows.Forms.View.Details;

            this.columnHeader25.Text = "名称";
            this.columnHeader25.Width = 140;
            this.columnHeader27.Text = "スキル１";
            this.columnHeader27.Width = 100;
            this.columnHeader28.Text = "スキル２";
            this.columnHeader28.Width = 100;
            this.columnHeader29.Text = "スキル３";
            this.columnHeader29.Width = 100;
            this.columnHeader30.Text = "スキル４";
            this.columnHeader30.Width = 100;

            // contextMenuStripFixJewel
            this.contextMenuStripFixJewel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemShowCompatible,
            this.ToolStripMenuItemDelete});
            this.contextMenuStripFixJewel.Name = "contextMenuStripFixJewel";
            this.contextMenuStripFixJewel.Size = new System.Drawing.Size(149, 48);

            this.ToolStripMenuItemShowCompatible.Name = "ToolStripMenuItemShowCompatible";
            this.ToolStripMenuItemShowCompatible.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemShowCompatible.Text = "互換珠を表示";
            this.ToolStripMenuItemShowCompatible.Click += new System.EventHandler(this.互換珠を表示ToolStripMenuItem_Click);

            this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
            this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItemDelete.Text = "削除";
            this.ToolStripMenuItemDelete.Click += new System.EventHandler(this.削除ToolStripMenuItem_Click);

            // buttonDeleteFixEquip
            this.buttonDeleteFixEquip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteFixEquip.Location = new System.Drawing.Point(839, 121);
            this.buttonDeleteFixEquip.Name = "buttonDeleteFixEquip";
            this.buttonDeleteFixEquip.Size = new System.Drawing.Size(53, 23);
            this.buttonDeleteFixEquip.TabIndex = 21;
            this.buttonDeleteFixEquip.Text = "削除";
            this.buttonDeleteFixEquip.UseVisualStyleBackColor = true;
            this.buttonDeleteFixEquip.Click += new System.EventHandler(this.buttonDeleteFixEquip_Click);

            // buttonDeleteAllFixEquip
            this.buttonDeleteAllFixEquip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteAllFixEquip.Location = new System.Drawing.Point(839, 150);
            this.buttonDeleteAllFixEquip.Name = "buttonDeleteAllFixEquip";
            this.buttonDeleteAllFixEquip.Size = new System.Drawing.Size(53, 23);
            this.buttonDeleteAllFixEquip.TabIndex = 22;
            this.buttonDeleteAllFixEquip.Text = "全削除";
            this.buttonDeleteAllFixEquip.UseVisualStyleBackColor = true;
            this.buttonDeleteAllFixEquip.Click += new System.EventHandler(this.buttonDeleteAllFixEquip_Click);

            // groupBox1
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.buttonSaveRequestSkill);
            this.groupBox1.Controls.Add(this.buttonDeleteAllRequestSkill);
            this.groupBox1.Controls.Add(this.buttonDeleteRequestSkill);
            this.groupBox1.Controls.Add(this.treeViewSkillSelect);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.listViewActSkill);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.listViewRequestSkill);
            this.groupBox1.Controls.Add(this.buttonLoadRequestSkill);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.listBoxHiden);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.listViewHidenSel);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(499, 423);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "検索スキル設定";

            // buttonSaveRequestSkill
            this.buttonSaveRequestSkill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSaveRequestSkill.Location = new System.Drawing.Point(364, 336);
            this.buttonSaveRequestSkill.Name = "buttonSaveRequestSkill";
            this.buttonSaveRequestSkill.Size = new System.Drawing.Size(53, 23);
            this.buttonSaveRequestSkill.TabIndex = 28;
            this.buttonSaveRequestSkill.Text = "保存";
            this.buttonSaveRequestSkill.UseVisualStyleBackColor = true;
            this.buttonSaveRequestSkill.Click += new System.EventHandler(this.buttonSaveRequestSkill_Click);

            // buttonDeleteAllRequestSkill
            this.buttonDeleteAllRequestSkill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDeleteAllRequestSkill.Location = new System.Drawing.Point(364, 394);
            this.buttonDeleteAllRequestSkill.Name = "buttonDeleteAllRequestSkill";
            this.buttonDeleteAllRequestSkill.Size = new System.Drawing.Size(53, 23);
            this.buttonDeleteAllRequestSkill.TabIndex = 27;
            this.buttonDeleteAllRequestSkill.Text = "全削除";
            this.buttonDeleteAllRequestSkill.UseVisualStyleBackColor = true;
            this.buttonDeleteAllRequestSkill.Click += new System.EventHandler(this.buttonDeleteAllRequestSkill_Click);

            // buttonDeleteRequestSkill
            this.buttonDeleteRequestSkill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDeleteRequestSkill.Location = new System.Drawing.Point(364, 365);
            this.buttonDeleteRequestSkill.Name = "buttonDeleteRequestSkill";
            this.buttonDeleteRequestSkill.Size = new System.Drawing.Size(53, 23);
            this.buttonDeleteRequestSkill.TabIndex = 26;
            this.buttonDeleteRequestSkill.Text = "削除";
            this.buttonDeleteRequestSkill.UseVisualStyleBackColor = true;
            this.buttonDeleteRequestSkill.Click += new System.EventHandler(this.buttonDeleteRequestSkill_Click);

            // groupBox2
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.buttonSaveFixEquip);
            this.groupBox2.Controls.Add(this.buttonLoadFixEquip);
            this.groupBox2.Controls.Add(this.buttonDeleteAllFixJewel);
            this.groupBox2.Controls.Add(this.buttonDeleteFixJewel);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.listViewFixedEquip);
            this.groupBox2.Controls.Add(this.buttonDeleteAllFixEquip);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.buttonDeleteFixEquip);
            this.groupBox2.Controls.Add(this.buttonEditFixEquip);
            this.groupBox2.Controls.Add(this.listViewFixedActSkill);
            this.groupBox2.Controls.Add(this.listViewFixedJewel);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(508, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(898, 417);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "固定装備設定";

            // buttonSaveFixEquip
            this.buttonSaveFixEquip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveFixEquip.Location = new System.Drawing.Point(839, 64);
            this.buttonSaveFixEquip.Name = "buttonSaveFixEquip";
            this.buttonSaveFixEquip.Size = new System.Drawing.Size(53, 23);
            this.buttonSaveFixEquip.TabIndex = 27;
            this.buttonSaveFixEquip.Text = "保存";
            this.buttonSaveFixEquip.UseVisualStyleBackColor = true;
            this.buttonSaveFixEquip.Click += new System.EventHandler(this.buttonSaveFixEquip_Click);

            // buttonLoadFixEquip
            this.buttonLoadFixEquip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoadFixEquip.Location = new System.Drawing.Point(839, 35);
            this.buttonLoadFixEquip.Name = "buttonLoadFixEquip";
            this.buttonLoadFixEquip.Size = new System.Drawing.Size(53, 23);
            this.buttonLoadFixEquip.TabIndex = 26;
            this.buttonLoadFixEquip.Text = "読込";
            this.buttonLoadFixEquip.UseVisualStyleBackColor = true;
            this.buttonLoadFixEquip.Click += new System.EventHandler(this.buttonLoadFixEquip_Click);

            // buttonDeleteAllFixJewel
            this.buttonDeleteAllFixJewel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteAllFixJewel.Location = new System.Drawing.Point(839, 388);
            this.buttonDeleteAllFixJewel.Name = "buttonDeleteAllFixJewel";
            this.buttonDeleteAllFixJewel.Size = new System.Drawing.Size(53, 23);
            this.buttonDeleteAllFixJewel.TabIndex = 25;
            this.buttonDeleteAllFixJewel.Text = "全削除";
            this.buttonDeleteAllFixJewel.UseVisualStyleBackColor = true;
            this.buttonDeleteAllFixJewel.Click += new System.EventHandler(this.buttonDeleteAllFixJewel_Click);

            // buttonDeleteFixJewel
            this.buttonDeleteFixJewel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteFixJewel.Location = new System.Drawing.Point(839, 359);
            this.buttonDeleteFixJewel.Name = "buttonDeleteFixJewel";
            this.buttonDeleteFixJewel.Size = new System.Drawing.Size(53, 23);
            this.buttonDeleteFixJewel.TabIndex = 24;
            this.buttonDeleteFixJewel.Text = "削除";
            this.buttonDeleteFixJewel.UseVisualStyleBackColor = true;
            this.buttonDeleteFixJewel.Click += new System.EventHandler(this.buttonDeleteFixJewel_Click);

            // groupBox3
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.buttonOmit);
            this.groupBox3.Controls.Add(this.checkBoxMi);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.comboBoxJob);
            this.groupBox3.Controls.Add(this.labelProgress);
            this.groupBox3.Controls.Add(this.progressBar);
            this.groupBox3.Controls.Add(this.buttonFind);
            this.groupBox3.Controls.Add(this.comboBoxBSCount);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.comboBoxRTCount);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1403, 52);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "検索設定";

            // buttonOmit
            this.buttonOmit.Location = new System.Drawing.Point(492, 17);
            this.buttonOmit.Name = "buttonOmit";
            this.buttonOmit.Size = new System.Drawing.Size(88, 27);
            this.buttonOmit.TabIndex = 29;
            this.buttonOmit.Text = "除外設定";
            this.buttonOmit.UseVisualStyleBackColor = true;
            this.buttonOmit.Click += new System.EventHandler(this.buttonOmit_Click);

            // checkBoxMi
            this.checkBoxMi.AutoSize = true;
            this.checkBoxMi.Location = new System.Drawing.Point(397, 22);
            this.checkBoxMi.Name = "checkBoxMi";
            this.checkBoxMi.Size = new System.Drawing.Size(89, 18);
            this.checkBoxMi.TabIndex = 35;
            this.checkBoxMi.Text = "未実装も検索";
            this.checkBoxMi.UseVisualStyleBackColor = true;

            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(257, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 14);
            this.label13.TabIndex = 34;
            this.label13.Text = "職業";

            // comboBoxJob
            this.comboBoxJob.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJob.FormattingEnabled = true;
            this.comboBoxJob.Items.AddRange(new object[] {
            "剣士",
            "ガンナー"});
            this.comboBoxJob.Location = new System.Drawing.Point(292, 20);
            this.comboBoxJob.Name = "comboBoxJob";
            this.comboBoxJob.Size = new System.Drawing.Size(68, 22);
            this.comboBoxJob.TabIndex = 33;

            // labelProgress
            this.labelProgress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelProgress.Location = new System.Drawing.Point(680, 17);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(271, 27);
            this.labelProgress.TabIndex = 32;
            this.labelProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // progressBar
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(957, 17);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(440, 23);
            this.progressBar.TabIndex = 31;

            // buttonFind
            this.buttonFind.Location = new System.Drawing.Point(586, 17);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(88, 27);
            this.buttonFind.TabIndex = 30;
            this.buttonFind.Text = "検索";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);

            // comboBoxBSCount
            this.comboBoxBSCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBSCount.FormattingEnabled = true;
            this.comboBoxBSCount.Items.AddRange(new object[] {
            "なし",
            "○",
            "○○",
            "○○○"});
            this.comboBoxBSCount.Location = new System.Drawing.Point(177, 20);
            this.comboBoxBSCount.Name = "comboBoxBSCount";
            this.comboBoxBSCount.Size = new System.Drawing.Size(68, 22);
            this.comboBoxBSCount.TabIndex = 29;

            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 14);
            this.label9.TabIndex = 26;
            this.label9.Text = "烈防具";

            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(126, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 14);
            this.label10.TabIndex = 28;
            this.label10.Text = "武器スロ";

            // comboBoxRTCount
            this.comboBoxRTCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRTCount.FormattingEnabled = true;
            this.comboBoxRTCount.Items.AddRange(new object[] {
            "なし",
            "１部位",
            "２部位"});
            this.comboBoxRTCount.Location = new System.Drawing.Point(52, 20);
            this.comboBoxRTCount.Name = "comboBoxRTCount";
            this.comboBoxRTCount.Size = new System.Drawing.Size(68, 22);
            this.comboBoxRTCount.TabIndex = 27;

            // groupBox4
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.comboBoxNumThreads);
            this.groupBox4.Controls.Add(this.buttonAll);
            this.groupBox4.Controls.Add(this.buttonLoadResult);
            this.groupBox4.Controls.Add(this.buttonCopy);
            this.groupBox4.Controls.Add(this.buttonSaveResult);
            this.groupBox4.Controls.Add(this.labelDetail);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.textBoxResult);
            this.groupBox4.Controls.Add(this.listViewResult);
            this.groupBox4.Location = new System.Drawing.Point(3, 60);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(1403, 359);
            this.groupBox4.TabIndex = 26;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "検索結果";

            // label14
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 332);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 14);
            this.label14.TabIndex = 37;
            this.label14.Text = "スレッド数";

            // comboBoxNumThreads
            this.comboBoxNumThreads.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxNumThreads.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNumThreads.FormattingEnabled = true;
            this.comboBoxNumThreads.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxNumThreads.Location = new System.Drawing.Point(60, 329);
            this.comboBoxNumThreads.Name = "comboBoxNumThreads";
            this.comboBoxNumThreads.Size = new System.Drawing.Size(68, 22);
            this.comboBoxNumThreads.TabIndex = 38;

            // buttonAll
            this.buttonAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAll.Location = new System.Drawing.Point(600, 326);
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.Size = new System.Drawing.Size(88, 27);
            this.buttonAll.TabIndex = 36;
            this.buttonAll.Text = "すべて表示";
            this.buttonAll.UseVisualStyleBackColor = true;
            this.buttonAll.Click += new System.EventHandler(this.buttonAll_Click);

            // buttonLoadResult
            this.buttonLoadResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonLoadResult.Location = new System.Drawing.Point(694, 326);
            this.buttonLoadResult.Name = "buttonLoadResult";
            this.buttonLoadResult.Size = new System.Drawing.Size(88, 27);
            this.buttonLoadResult.TabIndex = 35;
            this.buttonLoadResult.Text = "読込";
            this.buttonLoadResult.UseVisualStyleBackColor = true;
            this.buttonLoadResult.Click += new System.EventHandler(this.buttonLoadResult_Click);

            // buttonCopy
            this.buttonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopy.Location = new System.Drawing.Point(1309, 326);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(88, 27);
            this.buttonCopy.TabIndex = 34;
            this.buttonCopy.Text = "コピー";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);

            // buttonSaveResult
            this.buttonSaveResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSaveResult.Location = new System.Drawing.Point(788, 326);
            this.buttonSaveResult.Name = "buttonSaveResult";
            this.buttonSaveResult.Size = new System.Drawing.Size(88, 27);
            this.buttonSaveResult.TabIndex = 28;
            this.buttonSaveResult.Text = "保存";
            this.buttonSaveResult.UseVisualStyleBackColor = true;
            this.buttonSaveResult.Click += new System.EventHandler(this.buttonSaveResult_Click);

            // labelDetail
            this.labelDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelDetail.Location = new System.Drawing.Point(62, 14);
            this.labelDetail.Name = "labelDetail";
            this.labelDetail.Size = new System.Drawing.Size(814, 27);
            this.labelDetail.TabIndex = 33;
            this.labelDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(882, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 14);
            this.label12.TabIndex = 17;
            this.label12.Text = "詳細";

            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 14);
            this.label11.TabIndex = 16;
            this.label11.Text = "装備";

            // textBoxResult
            this.textBoxResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxResult.Location = new System.Drawing.Point(882, 44);
            this.textBoxResult.Multiline = true;
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxResult.Size = new System.Drawing.Size(515, 276);
            this.textBoxResult.TabIndex = 15;
            this.textBoxResult.WordWrap = false;

            // listViewResult
            this.listViewResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader31,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader24,
            this.columnHeader26,
            this.columnHeader15});
            this.listViewResult.ContextMenuStrip = this.contextMenuStripResult;
            this.listViewResult.FullRowSelect = true;
            this.listViewResult.Location = new System.Drawing.Point(9, 44);
            this.listViewResult.Name = "listViewResult";
            this.listViewResult.OwnerDraw = true;
            this.listViewResult.Size = new System.Drawing.Size(867, 276);
            this.listViewResult.TabIndex = 14;
            this.listViewResult.UseCompatibleStateImageBehavior = false;
            this.listViewResult.View = System.Windows.Forms.View.Details;
            this.listViewResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewResult_ColumnClick);
            this.listViewResult.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewResult_DrawColumnHeader);
            this.listViewResult.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewResult_DrawItem);
            this.listViewResult.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewResult_DrawSubItem);
            this.listViewResult.SelectedIndexChanged += new System.EventHandler(this.listViewResult_SelectedIndexChanged);
            this.listViewResult.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewResult_MouseClick);

            this.columnHeader16.Text = "空スロ数";
            this.columnHeader31.Text = "発動数";
            this.columnHeader17.Text = "頭";
            this.columnHeader17.Width = 120;
            this.columnHeader18.Text = "胴";
            this.columnHeader18.Width = 120;
            this.columnHeader19.Text = "腕";
            this.columnHeader19.Width = 120;
            this.columnHeader24.Text = "腰";
            this.columnHeader24.Width = 120;
            this.columnHeader26.Text = "足";
            this.columnHeader26.Width = 120;
            this.columnHeader15.Text = "カフ";
            this.columnHeader15.Width = 120;

            // contextMenuStripResult
            this.contextMenuStripResult.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSetFixEquip,
            this.toolStripMenuItemSetFixEquipExceptJewel,
            this.toolStripMenuItemFilter,
            this.ToolStripMenuItemOmit});
            this.contextMenuStripResult.Name = "contextMenuStripResult";
            this.contextMenuStripResult.Size = new System.Drawing.Size(161, 92);

            this.toolStripMenuItemSetFixEquip.Name = "toolStripMenuItemSetFixEquip";
            this.toolStripMenuItemSetFixEquip.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemSetFixEquip.Text = "固定装備に登録";
            this.toolStripMenuItemSetFixEquip.Click += new System.EventHandler(this.toolStripMenuItemSetFixEquip_Click);

            this.toolStripMenuItemSetFixEquipExceptJewel.Name = "toolStripMenuItemSetFixEquipExceptJewel";
            this.toolStripMenuItemSetFixEquipExceptJewel.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemSetFixEquipExceptJewel.Text = "通常珠以外登録";
            this.toolStripMenuItemSetFixEquipExceptJewel.Click += new System.EventHandler(this.toolStripMenuItemSetFixEquipExceptJewel_Click);

            this.toolStripMenuItemFilter.Name = "toolStripMenuItemFilter";
            this.toolStripMenuItemFilter.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemFilter.Text = "非表示に設定";
            this.toolStripMenuItemFilter.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);

            this.ToolStripMenuItemOmit.Name = "ToolStripMenuItemOmit";
            this.ToolStripMenuItemOmit.Size = new System.Drawing.Size(160, 22);
            this.ToolStripMenuItemOmit.Text = "除外設定に追加";
            this.ToolStripMenuItemOmit.Click += new System.EventHandler(this.ToolStripMenuItemOmit_Click);

            // ファイルダイアログ
            this.saveFileDialog.DefaultExt = "feq";
            this.saveFileDialog.Filter = "MHS 固定装備ファイル|*.feq|MHS検索スキルセット|*.req";
            this.openFileDialog.DefaultExt = "feq";
            this.openFileDialog.Filter = "MHS 固定装備ファイル|*.feq|MHS検索スキルセット|*.req";
            this.saveFileDialogResult.DefaultExt = "mhgs";
            this.saveFileDialogResult.Filter = "MHGSファイル|*.mhgs";
            this.openFileDialogResult.DefaultExt = "mhgs";
            this.openFileDialogResult.Filter = "MHGSファイル|*.mhgs";

            // splitContainer
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.Location = new System.Drawing.Point(12, 12);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer.Size = new System.Drawing.Size(1412, 855);
            this.splitContainer.SplitterDistance = 429;
            this.splitContainer.TabIndex = 27;

            // MainForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1436, 879);
            this.Controls.Add(this.splitContainer);
            this.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "MainForm";
            this.Text = "モンハンは遊びじゃねぇんだお";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.contextMenuStripFixJewel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.contextMenuStripResult.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
