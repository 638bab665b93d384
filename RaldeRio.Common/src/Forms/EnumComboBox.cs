/*
 * A combo box whose items are the member names of enum T, filled once at construction.
 * SelectedEnumValue parses the selected name back into a value of T.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace RaldeRio.Common.Forms
{
    public class EnumComboBox<T> : ComboBox
    {
        public EnumComboBox()
        {
            FillComboItems();
        }

        /// <summary>
        /// Hidden from designer serialization because the constructor already fills the items, and
        /// serialized items would be added a second time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ObjectCollection Items { get { return base.Items; } }

        private void FillComboItems()
        {
            Items.Clear();
            Items.AddRange(Enum.GetNames(typeof(T)));
        }

        public T SelectedEnumValue
        {
            get
            {
                Type t = typeof(T);
                // With no selection, the value of the first declared name is returned. No
                // selection therefore cannot be told apart from a user who picked the first
                // member.
                if (SelectedItem == null) return (T)Enum.Parse(t, (Enum.GetNames(t)[0]));
                else return (T)Enum.Parse(t, SelectedItem.ToString());                
            }
            set
            {
                SelectedItem = value.ToString();
            }
        }
    }
}
