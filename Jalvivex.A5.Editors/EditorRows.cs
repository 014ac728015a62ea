using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Jalvivex.A5.Editors
{
    /// <summary>
    /// Builds the input controls of an editor from member paths of the edited object (for example
    /// "NozzlePresZone.ReadyCriteria.ReadyBand") and copies values between the object and them.
    /// Numbers get a NumericUpDown, flags a CheckBox, anything else a read-only TextBox, which
    /// only shows the value: members without a setter are shown, never written back.
    /// </summary>
    internal class EditorRows
    {
        private readonly Type rootType;
        private readonly List<KeyValuePair<string, Control>> inputs = new List<KeyValuePair<string, Control>>();

        internal EditorRows(Type rootType)
        {
            this.rootType = rootType;
        }

        /// <summary>The control for one member path; its Name is the path.</summary>
        internal Control Input(string path, int width)
        {
            Type type = MemberType(rootType, path);
            Control ctl;

            if (type == typeof(bool))
            {
                ctl = new CheckBox();
                ((CheckBox)ctl).AutoSize = true;
            }
            else if (type == typeof(int) || type == typeof(long) || type == typeof(double))
            {
                NumericUpDown nud = new NumericUpDown();
                if (type == typeof(double))
                {
                    nud.DecimalPlaces = 2;
                    nud.Minimum = -1000000000m;
                    nud.Maximum = 1000000000m;
                }
                else if (type == typeof(int))
                {
                    nud.Minimum = int.MinValue;
                    nud.Maximum = int.MaxValue;
                }
                else
                {
                    nud.Minimum = long.MinValue;
                    nud.Maximum = long.MaxValue;
                }
                ctl = nud;
            }
            else
            {
                ctl = new TextBox();
                ((TextBox)ctl).ReadOnly = true;
            }

            if (ctl is TextBox)
                ctl.Width = Math.Max(width, 130);
            else if (!(ctl is CheckBox))
                ctl.Width = width;
            ctl.Name = path;
            inputs.Add(new KeyValuePair<string, Control>(path, ctl));
            return ctl;
        }

        /// <summary>Adds "label | input" as the next row of a two-column table.</summary>
        internal Control AddRow(TableLayoutPanel table, string label, string path)
        {
            Control ctl = Input(path, 120);
            table.Controls.Add(NewLabel(label), 0, table.RowCount);
            table.Controls.Add(ctl, 1, table.RowCount);
            table.RowCount++;
            return ctl;
        }

        /// <summary>Fills a table with one row per owner and one column per member of it.</summary>
        internal void AddGrid(TableLayoutPanel table, string[] owners, string[] members)
        {
            table.ColumnCount = members.Length + 1;
            for (int c = 0; c < members.Length; c++)
                table.Controls.Add(NewLabel(members[c].Substring(members[c].LastIndexOf('.') + 1)), c + 1, 0);
            for (int r = 0; r < owners.Length; r++)
            {
                table.Controls.Add(NewLabel(owners[r]), 0, r + 1);
                for (int c = 0; c < members.Length; c++)
                    table.Controls.Add(Input(owners[r] + "." + members[c], 80), c + 1, r + 1);
            }
            table.RowCount = owners.Length + 1;
        }

        internal static Label NewLabel(string text)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Left;
            lbl.Text = text;
            return lbl;
        }

        internal static TableLayoutPanel NewTable()
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.AutoSize = true;
            table.ColumnCount = 2;
            table.Location = new System.Drawing.Point(3, 3);
            return table;
        }

        internal void Fill(object root)
        {
            foreach (KeyValuePair<string, Control> input in inputs)
            {
                object value = GetValue(root, input.Key);
                if (input.Value is NumericUpDown)
                    ((NumericUpDown)input.Value).Value = Convert.ToDecimal(value);
                else if (input.Value is CheckBox)
                    ((CheckBox)input.Value).Checked = (bool)value;
                else
                    input.Value.Text = Convert.ToString(value);
            }
        }

        /// <summary>Writes the edited values back in the order the rows were added.</summary>
        internal void Extract(object root)
        {
            foreach (KeyValuePair<string, Control> input in inputs)
            {
                if (input.Value is NumericUpDown)
                    SetValue(root, input.Key, ((NumericUpDown)input.Value).Value);
                else if (input.Value is CheckBox)
                    SetValue(root, input.Key, ((CheckBox)input.Value).Checked);
            }
        }

        private static MemberInfo Member(Type type, string name)
        {
            return (MemberInfo)type.GetProperty(name) ?? type.GetField(name);
        }

        private static Type MemberType(Type type, string path)
        {
            foreach (string name in path.Split('.'))
            {
                MemberInfo m = Member(type, name);
                type = (m is PropertyInfo) ? ((PropertyInfo)m).PropertyType : ((FieldInfo)m).FieldType;
            }
            return type;
        }

        private static object Get(object obj, MemberInfo m)
        {
            return (m is PropertyInfo) ? ((PropertyInfo)m).GetValue(obj, null) : ((FieldInfo)m).GetValue(obj);
        }

        private static object GetValue(object root, string path)
        {
            foreach (string name in path.Split('.'))
                root = Get(root, Member(root.GetType(), name));
            return root;
        }

        private static void SetValue(object root, string path, object value)
        {
            string[] names = path.Split('.');
            for (int i = 0; i < names.Length - 1; i++)
                root = Get(root, Member(root.GetType(), names[i]));

            MemberInfo m = Member(root.GetType(), names[names.Length - 1]);
            if (m is PropertyInfo)
                ((PropertyInfo)m).SetValue(root, Convert.ChangeType(value, ((PropertyInfo)m).PropertyType), null);
            else
                ((FieldInfo)m).SetValue(root, Convert.ChangeType(value, ((FieldInfo)m).FieldType));
        }
    }
}
