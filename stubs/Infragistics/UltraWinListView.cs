// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.UltraWinListView),
// written from the program's callers: only the types and members that they use, on standard
// WinForms. UltraListView is a ListView; each UltraListViewItem owns one ListViewItem. Selection
// and the active item are kept here, as the real control keeps them, whether or not the list is
// on screen yet.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	public class UltraListView : ListView, ISupportInitialize
	{
		private readonly UltraListViewItemsCollection items;
		private readonly UltraListViewSelectedItemsCollection selectedItems;
		private readonly UltraListViewItemSettings itemSettings;
		private readonly ViewSettingsList viewSettingsList = new ViewSettingsList();
		private UIElementBorderStyle borderStyle;
		private UltraListViewItem activeItem;
		internal bool selecting;

		public UltraListView()
		{
			items = new UltraListViewItemsCollection(this);
			selectedItems = new UltraListViewSelectedItemsCollection(this);
			itemSettings = new UltraListViewItemSettings(this);
			base.View = System.Windows.Forms.View.List;
		}

		public new UltraListViewItemsCollection Items { get { return items; } }

		public new UltraListViewSelectedItemsCollection SelectedItems { get { return selectedItems; } }

		/// <summary>The item that has the focus.</summary>
		public UltraListViewItem ActiveItem
		{
			get { return activeItem; }
			set
			{
				activeItem = value;
				if (value != null)
					value.ListViewItem.Focused = true;
			}
		}

		public new UIElementBorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		/// <summary>Only List is used: one column of item texts.</summary>
		public new UltraListViewStyle View { get; set; }

		public UltraListViewItemSettings ItemSettings { get { return itemSettings; } }

		public ViewSettingsList ViewSettingsList { get { return viewSettingsList; } }

		/// <summary>Raised when the selection changes, by the user or by code, with the items now selected.</summary>
		public new event ItemSelectionChangedEventHandler ItemSelectionChanged;

		internal ListViewItemCollection BaseItems { get { return base.Items; } }

		internal void OnItemSelectionChanged()
		{
			if (ItemSelectionChanged != null)
				ItemSelectionChanged(this, new ItemSelectionChangedEventArgs(selectedItems));
		}

		/// <summary>A selection made by the user (mouse, keys).</summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (selecting)
				return;
			selectedItems.SetFromList();
			if (FocusedItem != null)
				activeItem = (UltraListViewItem)FocusedItem.Tag;
			OnItemSelectionChanged();
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public class UltraListViewItem
	{
		private readonly ListViewItem item = new ListViewItem();
		private readonly Appearance appearance = new Appearance();
		private object _value;

		public UltraListViewItem()
		{
			item.Tag = this;
		}

		/// <summary>The value shown as the item's text.</summary>
		public object Value
		{
			get { return _value; }
			set
			{
				_value = value;
				item.Text = value == null ? string.Empty : value.ToString();
			}
		}

		public string Key { get; set; }

		/// <summary>Position in the list view's items, -1 if not in one.</summary>
		public int Index { get { return Owner == null ? -1 : Owner.BaseItems.IndexOf(item); } }

		public Appearance Appearance { get { return appearance; } }

		public bool IsActive { get { return Owner != null && Owner.ActiveItem == this; } }

		public void Activate()
		{
			if (Owner != null)
				Owner.ActiveItem = this;
		}

		internal ListViewItem ListViewItem { get { return item; } }

		internal UltraListView Owner { get; set; }
	}

	public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>
	{
		private readonly UltraListView owner;

		internal UltraListViewItemsCollection(UltraListView owner_) { owner = owner_; }

		public int Count { get { return owner.BaseItems.Count; } }

		public UltraListViewItem this[int index_] { get { return (UltraListViewItem)owner.BaseItems[index_].Tag; } }

		public void Add(UltraListViewItem item_)
		{
			item_.Owner = owner;
			owner.BaseItems.Add(item_.ListViewItem);
		}

		public void Clear()
		{
			while (Count > 0)
				RemoveAt(Count - 1);
		}

		public void RemoveAt(int index_)
		{
			UltraListViewItem item = this[index_];
			owner.SelectedItems.Remove(item);
			if (owner.ActiveItem == item)
				owner.ActiveItem = null;
			owner.selecting = true;
			owner.BaseItems.RemoveAt(index_);
			owner.selecting = false;
			item.Owner = null;
		}

		/// <summary>Index of the item with this key, -1 if none.</summary>
		public int IndexOf(string key_)
		{
			for (int i = 0; i < Count; i++)
				if (this[i].Key == key_)
					return i;
			return -1;
		}

		public IEnumerator<UltraListViewItem> GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class UltraListViewSelectedItemsCollection
	{
		private readonly UltraListView owner;
		private readonly List<UltraListViewItem> list = new List<UltraListViewItem>();

		internal UltraListViewSelectedItemsCollection(UltraListView owner_) { owner = owner_; }

		public int Count { get { return list.Count; } }

		public UltraListViewItem this[int index_] { get { return list[index_]; } }

		/// <summary>Selects the item (alone, unless several may be selected).</summary>
		public void Add(UltraListViewItem item_)
		{
			if (list.Contains(item_))
				return;
			if (!owner.MultiSelect)
				Select(false);
			list.Add(item_);
			Select(true);
			owner.OnItemSelectionChanged();
		}

		public void Clear()
		{
			Select(false);
			owner.OnItemSelectionChanged();
		}

		internal void Remove(UltraListViewItem item_) { list.Remove(item_); }

		/// <summary>Takes the selection the user made in the list.</summary>
		internal void SetFromList()
		{
			list.Clear();
			foreach (ListViewItem item in owner.BaseItems)
				if (item.Selected)
					list.Add((UltraListViewItem)item.Tag);
		}

		// Shows the selection in the list; false clears it.
		private void Select(bool keep_)
		{
			if (!keep_)
				list.Clear();
			owner.selecting = true;
			foreach (ListViewItem item in owner.BaseItems)
				item.Selected = list.Contains((UltraListViewItem)item.Tag);
			owner.selecting = false;
		}
	}

	public class UltraListViewItemSettings
	{
		private readonly UltraListView owner;
		private SelectionType selectionType;

		internal UltraListViewItemSettings(UltraListView owner_) { owner = owner_; }

		public bool HideSelection
		{
			get { return owner.HideSelection; }
			set { owner.HideSelection = value; }
		}

		public bool HotTracking { get; set; }
		public Appearance HotTrackingAppearance { get; set; }

		public SelectionType SelectionType
		{
			get { return selectionType; }
			set { selectionType = value; owner.MultiSelect = value != SelectionType.Single; }
		}
	}

	public class ViewSettingsList
	{
		public Size ImageSize { get; set; }
		public bool MultiColumn { get; set; }
	}

	public class ItemSelectionChangedEventArgs : EventArgs
	{
		public ItemSelectionChangedEventArgs(UltraListViewSelectedItemsCollection selectedItems_)
		{
			SelectedItems = selectedItems_;
		}

		public UltraListViewSelectedItemsCollection SelectedItems { get; private set; }
	}

	public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);

	public enum SelectionType { Default, None, Single, Extended }

	public enum UltraListViewStyle { Details, List, Icons, Tiles, Thumbnails }
}
