/*
 * Keeps a list of favourite folders in step with the shared config's BackupFavoriteDirectory
 * collection. The user can add a folder with a folder browser or remove one from a right-click
 * menu. After each change ReFreshListView rebuilds the list from that collection, and
 * SelectTopItem selects the first entry whose FolderCheck result lacks the ダイバーフォルダ異常 flag. Each
 * selection passes through the SelectedListItem setter, which validates the path and then stores
 * it, blanks it, or deletes the entry. CheckDriveAndFolder lets a caller confirm that the selected
 * folder has no error bits set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using System.Drawing;

namespace Hand.Fendevio.MahoujinLog {
	public class UserControlMyNumberBackup2 : UserControl {
		private IContainer components;
		private bool backup;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem 削除ToolStripMenuItem;
		private ImageList imageList1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private bool headerVisible = true;
		/// <summary>
		/// Holds the path last accepted by the SelectedListItem setter, and is the starting folder
		/// for the add dialog.
		/// </summary>
		private string selectedListItem;
		public Infragistics.Win.Misc.UltraButton buttonNewFolderAdd;
		public Infragistics.Win.UltraWinListView.UltraListView ultraListView1;
		public UserControlMyNumberBackup2(bool Backup_) {
			InitializeComponent();
			backup = Backup_;
		}

		public bool HeaderVisible {
			get { return headerVisible; }
			set {
				headerVisible = value;
				// The caption and the view style both follow the flag: false leaves an untitled
				// Default-style box, and true restores the values set in InitializeComponent.
				this.ultraGroupBox1.Text = (headerVisible ? "よく使うフォルダ" : "");
				this.ultraGroupBox1.ViewStyle = (headerVisible ? Infragistics.Win.Misc.GroupBoxViewStyle.Office2003 : Infragistics.Win.Misc.GroupBoxViewStyle.Default);

			}
		}

		/// <summary>
		/// This property is write-only and its only effect is to register the add button's tooltip
		/// with the manager it is given.
		/// </summary>
		public Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTipManager {
			set {
				value.SetUltraToolTip(this.buttonNewFolderAdd, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo() {
					ToolTipText = "「よく使うフォルダ」に新しいフォルダを追加します"
				});
			}
		}

		/// <summary>
		/// ダイバーフォルダ異常 is tested first, so it blanks the selection but keeps the entry even when
		/// フォルダが存在しない is also set. A missing folder, or any exception from FolderCheck, removes the
		/// entry through ItemDeleteProc and leaves selectedListItem unchanged.
		/// </summary>
		public string SelectedListItem {
			get { return selectedListItem; }
			set {
				try {
					MahoujinMyNumberErrorType err = MahoujinLog.MahoujinFolderSystem.FolderCheck(value);
					if ((err & MahoujinMyNumberErrorType.ダイバーフォルダ異常) != 0) {
						selectedListItem = "";
						return;
					}
					if ((err & MahoujinMyNumberErrorType.フォルダが存在しない) != 0) {
						ItemDeleteProc(value);
						return;
					}
					selectedListItem = value;
				} catch (MahoujinLogException) {
					ItemDeleteProc(value);
				} catch (Exception) {
					ItemDeleteProc(value);
				}
			}
		}
		/// <summary>
		/// Removes the entry from the list view and the config collection, then selects the first
		/// remaining item. That selection raises ItemSelectionChanged, which runs the
		/// SelectedListItem setter again and can delete further entries. Any exception is
		/// swallowed.
		/// </summary>
		private void ItemDeleteProc(string itemName_) {
			try {
				if (ultraListView1.Items.IndexOf(itemName_) >= 0) {
					ultraListView1.Items.RemoveAt(ultraListView1.Items.IndexOf(itemName_));
				}
				MahoujinLogControl.IsMahoujinLogControl.IsMahoujinLogConfig.BackupFavoriteDirectory.Remove(itemName_);
				if (this.ultraListView1.Items.Count > 0) {
					this.ultraListView1.SelectedItems.Add(this.ultraListView1.Items[0]);
				}
			} catch (Exception) { }
		}
		
		/// <summary>
		/// Returns the first entry's value, or an empty string when the list has no items.
		/// </summary>
		public string TopOfListItem {
			get {
				if (this.ultraListView1.Items.Count <= 0) return string.Empty;
				return this.ultraListView1.Items[0].Value.ToString();
			}
		}

		private void buttonNewFolderAdd_Click(object sender, EventArgs e) {
			try {
				using (var dlg = new System.Windows.Forms.FolderBrowserDialog()) {
					dlg.Description = "フォルダの選択";
					dlg.RootFolder = System.Environment.SpecialFolder.Desktop;
					dlg.SelectedPath = (string.IsNullOrEmpty(this.selectedListItem) ? "" : this.selectedListItem);
					// Both branches end in break, so the loop runs once. Cancel adds nothing, and
					// a rejected folder shows the message and returns without adding.
					while (true) {
						if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
							if (!MahoujinFolderSystem.CheckFavoriteDirectory(dlg.SelectedPath)) {
								System.Windows.Forms.MessageBox.Show("フォルダエラー　指定したフォルダに問題があります"
									+ System.Environment.NewLine + "バックアップ先やリストア元として"
									+ System.Environment.NewLine + "　・システムドライブのルートディレクトリ"
									+ System.Environment.NewLine + "　・Windowsフォルダの下"
									+ System.Environment.NewLine + "　・Program Filesフォルダの下"
									+ System.Environment.NewLine + "　・ProgramDataフォルダの下"
									+ System.Environment.NewLine + "などは指定できません。別のフォルダを指定してください。"
									, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								break;
							}
							// The folder is added to the config first, and the list is then
							// rebuilt so that it mirrors the collection.
							MahoujinLogControl.IsMahoujinLogControl.IsMahoujinLogConfig.BackupFavoriteDirectoryAdd(dlg.SelectedPath);
							ReFreshListView();
						}
						break;
					}
				}
			} catch (Exception) { }
		}
		/// <summary>
		/// Each item uses the path as both Key and Value. Items at odd indices (1, 3, …) are tinted
		/// MintCream to stripe the rows. An empty collection leaves the list empty with nothing
		/// selected.
		/// </summary>
		public void ReFreshListView() {
			this.ultraListView1.Items.Clear();
			if (MahoujinLogControl.IsMahoujinLogControl.IsMahoujinLogConfig.BackupFavoriteDirectory.Count > 0) {
				foreach (string newList in MahoujinLogControl.IsMahoujinLogControl.IsMahoujinLogConfig.BackupFavoriteDirectory) {
					Infragistics.Win.UltraWinListView.UltraListViewItem i = new Infragistics.Win.UltraWinListView.UltraListViewItem();
					i.Value = newList;
					i.Key = newList;
					this.ultraListView1.Items.Add(i);
					if (i.Index % 2 == 1) i.Appearance.BackColor = Color.MintCream;
				}
				SelectTopItem();
			}
		}
		/// <summary>
		/// Scans from the top and selects and activates the first item whose FolderCheck result
		/// lacks ダイバーフォルダ異常. For items A (flagged) and B (clean), idx becomes 1 and B is selected.
		/// If every item is flagged, nothing is selected.
		/// </summary>
		public void SelectTopItem() {
			if (this.ultraListView1.Items.Count == 0) return;
			int idx = -1;
			foreach (var item in this.ultraListView1.Items) {
				var err = MahoujinFolderSystem.FolderCheck(item.Value.ToString());
				if ((err & MahoujinMyNumberErrorType.ダイバーフォルダ異常) == 0) {
					idx = item.Index;
					break;
				}
			}
			if (idx >= 0) {
				this.ultraListView1.SelectedItems.Add(this.ultraListView1.Items[idx]);
				if (this.ultraListView1.Items.Count > idx) this.ultraListView1.ActiveItem = this.ultraListView1.Items[idx];
			}
		}

		/// <summary>
		/// Returns true only when FolderCheck on the first selected item reports none of the bits
		/// in the 全エラー mask.
		/// </summary>
		public bool CheckDriveAndFolder() {
			string targetFolder = this.ultraListView1.SelectedItems[0].Value.ToString();
			var err = MahoujinFolderSystem.FolderCheck(targetFolder);
			if ((err & MahoujinMyNumberErrorType.全エラー) != 0) return false;
			return true;
		}

		/// <summary>
		/// Sends the chosen path through the SelectedListItem setter and makes the selected item
		/// the active one.
		/// </summary>
		private void ultraListView1_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e) {
			if (e.SelectedItems != null && e.SelectedItems.Count > 0) {
				this.SelectedListItem = e.SelectedItems[0].Value.ToString();
				if (e.SelectedItems.Count > 0 && !e.SelectedItems[0].IsActive) {
					e.SelectedItems[0].Activate();
				}
			}
		}

		/// <summary>
		/// Removes the selected entry from both the list and the collection and clears the
		/// selection. The rebuild then reselects the first entry without ダイバーフォルダ異常.
		/// </summary>
		private void 削除ToolStripMenuItem_Click(object sender, EventArgs e) {
			string removeItem = this.ultraListView1.SelectedItems[0].Value.ToString();
			if (this.ultraListView1.Items.IndexOf(removeItem) >= 0) {
				this.ultraListView1.Items.RemoveAt(this.ultraListView1.Items.IndexOf(removeItem));
			}
			MahoujinLogControl.IsMahoujinLogControl.IsMahoujinLogConfig.BackupFavoriteDirectory.Remove(removeItem);
			this.ultraListView1.SelectedItems.Clear();
			this.SelectedListItem = null;
			ReFreshListView();
		}

		/// <summary>
		/// The menu opens only on a right click while an item is selected, which is the state the
		/// delete handler reads SelectedItems[0] from.
		/// </summary>
		private void ultraListView1_MouseClick(object sender, MouseEventArgs e) {
			if (this.ultraListView1 == null) return;
			if (this.ultraListView1.SelectedItems.Count == 0) return;
			if (e.Button == System.Windows.Forms.MouseButtons.Right) {
				contextMenuStrip1.Show(this.ultraListView1, new Point(e.X, e.Y));
			}
		}


		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlMyNumberBackup2));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.buttonNewFolderAdd = new Infragistics.Win.Misc.UltraButton();
			this.ultraListView1 = new Infragistics.Win.UltraWinListView.UltraListView();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded7;
			this.ultraGroupBox1.Controls.Add(this.buttonNewFolderAdd);
			this.ultraGroupBox1.Controls.Add(this.ultraListView1);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			appearance2.FontData.SizeInPoints = 12F;
			this.ultraGroupBox1.HeaderAppearance = appearance2;
			this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(702, 374);
			this.ultraGroupBox1.TabIndex = 9;
			this.ultraGroupBox1.Text = "よく使うフォルダ";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// buttonNewFolderAdd
			// 
			this.buttonNewFolderAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.buttonNewFolderAdd.AutoSize = true;
			this.buttonNewFolderAdd.Location = new System.Drawing.Point(3, 341);
			this.buttonNewFolderAdd.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
			this.buttonNewFolderAdd.Name = "buttonNewFolderAdd";
			this.buttonNewFolderAdd.Size = new System.Drawing.Size(156, 30);
			this.buttonNewFolderAdd.TabIndex = 1;
			this.buttonNewFolderAdd.Text = "新しいフォルダを指定(&F)";
			this.buttonNewFolderAdd.Click += new System.EventHandler(this.buttonNewFolderAdd_Click);
			// 
			// ultraListView1
			// 
			this.ultraListView1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraListView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraListView1.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ultraListView1.ItemSettings.HideSelection = false;
			this.ultraListView1.ItemSettings.HotTracking = true;
			appearance3.FontData.UnderlineAsString = "False";
			this.ultraListView1.ItemSettings.HotTrackingAppearance = appearance3;
			this.ultraListView1.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
			this.ultraListView1.Location = new System.Drawing.Point(3, 32);
			this.ultraListView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ultraListView1.Name = "ultraListView1";
			this.ultraListView1.Size = new System.Drawing.Size(696, 339);
			this.ultraListView1.TabIndex = 0;
			this.ultraListView1.Text = "ultraListView1";
			this.ultraListView1.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
			this.ultraListView1.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
			this.ultraListView1.ViewSettingsList.MultiColumn = false;
			this.ultraListView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ultraListView1_MouseClick);
			this.ultraListView1.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListView1_ItemSelectionChanged);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.削除ToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(118, 26);
			// 
			// 削除ToolStripMenuItem
			// 
			this.削除ToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
			this.削除ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("削除ToolStripMenuItem.Image")));
			this.削除ToolStripMenuItem.Name = "削除ToolStripMenuItem";
			this.削除ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.削除ToolStripMenuItem.Text = "削除(&D)";
			this.削除ToolStripMenuItem.Click += new System.EventHandler(this.削除ToolStripMenuItem_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "GoDwnHS.bmp");
			this.imageList1.Images.SetKeyName(1, "GoUpHS.bmp");
			// 
			// UserControlMyNumberBackup2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ultraGroupBox1);
			this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "UserControlBackupFolderList";
			this.Size = new System.Drawing.Size(702, 374);
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
