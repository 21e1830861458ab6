/*
 * Code-behind for the keyboard shortcut view. c_KeyDown writes the pressed key's name into the
 * TextBox that raised the event and marks the event handled, so the key is not also typed as text.
 * Filter accepts only KeyboardSettingItem objects whose display name contains the search box text,
 * ignoring case.
 */
#region Includes
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DravoVia.Settings;
using System.Windows.Markup;
using DravoVia.UI;
using DravoVia.Core;
#endregion

namespace DravoVia.Settings
{
    public partial class KeyboardShortcutsUserControl : UserControl
    {
        public KeyboardShortcutsUserControl()
        {
            InitializeComponent();
        }

        void c_KeyDown(object sender, KeyEventArgs e)
        {
            (sender as TextBox).Text = e.Key.ToString();
            e.Handled = true;
        }

        #region Filter

        private bool Filter(object obj)
        {
            KeyboardSettingItem item = obj as KeyboardSettingItem;
            string searchText = search.Text;
            if (item == null)
                return false;

            if (item.DisplayName.ToLower().Contains(searchText.ToLower()))
                return true;

            return false;
        } 

        #endregion
    }
}
