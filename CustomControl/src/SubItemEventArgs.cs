using System;
using System.Windows.Forms;
namespace CustomControl
{
    /// <summary>
    /// 編輯 ListView 時所使用的類別，包括 Item 與 SubItem
    /// </summary>
    public class SubItemEventArgs : EventArgs
    {
        /// <summary>
        /// Both defaults are always replaced by the constructor.
        /// </summary>
        private int _subItemIndex = -1;
        private ListViewItem _item = null;
        /// <summary>
        /// 編輯 ListView 時所使用的類別，包括 Item 與 SubItem
        /// </summary>
        /// <param name="item">編輯的項目是那一個</param>
        /// <param name="subItem">編輯的是那一個子項目</param>
        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            // SubItem is an index into the item's SubItems.
            _subItemIndex = subItem;
            _item = item;
        }
        /// <summary>
        /// 編輯的子項目索引
        /// </summary>
        public int SubItem
        {
            get { return _subItemIndex; }
        }
        /// <summary>
        /// 編輯的項目
        /// </summary>
        public ListViewItem Item
        {
            get { return _item; }
        }
    }
    /// <summary>
    /// 結束編輯 ListView 時所使用的類別，包括 Item 與 SubItem
    /// </summary>
    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        private string _text = string.Empty;
        /// <summary>
        /// Defaults to true, but the constructor always overwrites it.
        /// </summary>
        private bool _cancel = true;
        /// <summary>
        /// 結束編輯 ListView 時所使用的類別，包括 Item 與 SubItem
        /// </summary>
        /// <param name="item">編輯的項目是那一個</param>
        /// <param name="subItem">編輯的是那一個子項目</param>
        /// <param name="display">顯示的文字</param>
        /// <param name="cancel">是否取消輸入，變更 ListView 中的值</param>
        public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string display, bool cancel) : base (item ,subItem)
        {
            _text = display;
            _cancel = cancel;
        }
        /// <summary>
        /// 顯示的文字
        /// </summary>
        public string DisplayText
        {
            get { return _text; }
            // Writable, so a handler can change the text to display.
            set { _text = value; }
        }
        /// <summary>
        /// True means the edit is cancelled and the value in the ListView is not changed. A handler
        /// may set it either way.
        /// </summary>
        public bool Cancel
        {
            set { _cancel = value; }
            get { return _cancel; }
        }
    }    
}
