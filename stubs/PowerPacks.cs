// Stand-in for Visual Basic PowerPacks' DataRepeater (Microsoft.VisualBasic.PowerPacks), which no
// package registry serves: a scrolling list with one item per element of its DataSource, each
// holding copies of the template's controls, drawn by raising DrawItem.
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks {
    public delegate void DataRepeaterItemEventHandler(object sender, DataRepeaterItemEventArgs e);

    public class DataRepeaterItemEventArgs : EventArgs {
        public DataRepeaterItemEventArgs(DataRepeaterItem item) {
            DataRepeaterItem = item;
        }

        public DataRepeaterItem DataRepeaterItem { get; private set; }
    }

    public class DataRepeaterItem : Panel {
        public int ItemIndex { get; internal set; }
    }

    public class DataRepeater : Panel {
        private static readonly string[] CopiedProperties = {
            "Name", "Text", "Location", "Size", "Font", "ForeColor", "BackColor", "AutoSize", "Anchor", "TextAlign", "FlatStyle"
        };
        // The key of Control's Click handlers: its name differs between frameworks.
        private static readonly FieldInfo ClickKey = typeof(Control).GetField("ClickEvent", BindingFlags.NonPublic | BindingFlags.Static)
            ?? typeof(Control).GetField("EventClick", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly PropertyInfo EventsProperty = typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);

        private object _dataSource;

        public DataRepeater() {
            ItemTemplate = new DataRepeaterItem();
            AutoScroll = true;
        }

        public DataRepeaterItem ItemTemplate { get; private set; }

        /// <summary>
        /// Stored only: items in this stub get no header strip, whereas the PowerPacks DataRepeater
        /// shows a header on each item while this is true.
        /// </summary>
        public bool ItemHeaderVisible { get; set; }

        public event DataRepeaterItemEventHandler DrawItem;

        public object DataSource {
            get { return _dataSource; }
            set {
                _dataSource = value;
                Control[] old = new Control[Controls.Count];
                Controls.CopyTo(old, 0);
                Controls.Clear();
                // An item may be cleared from within one of its own handlers (a remove button).
                foreach (Control c in old) {
                    if (IsHandleCreated) BeginInvoke(new MethodInvoker(c.Dispose));
                    else c.Dispose();
                }
                // Only an IList yields items in this stub, and every item is built and drawn at
                // once. The PowerPacks control also binds list sources such as a DataTable, and
                // raises DrawItem as items scroll into view.
                IList list = value as IList;
                if (null == list) return;
                for (int i = 0; i < list.Count; i++) {
                    DataRepeaterItem item = NewItem(i);
                    Controls.Add(item);
                    if (null != DrawItem) DrawItem(this, new DataRepeaterItemEventArgs(item));
                }
            }
        }

        private DataRepeaterItem NewItem(int index) {
            DataRepeaterItem item = new DataRepeaterItem();
            item.ItemIndex = index;
            item.BackColor = BackColor;
            item.Size = ItemTemplate.Size;
            item.Location = new System.Drawing.Point(0, index * ItemTemplate.Height + AutoScrollPosition.Y);
            foreach (Control template in ItemTemplate.Controls) {
                Control copy = (Control)Activator.CreateInstance(template.GetType());
                foreach (string name in CopiedProperties) {
                    PropertyInfo p = template.GetType().GetProperty(name);
                    if (null != p && p.CanWrite) p.SetValue(copy, p.GetValue(template, null), null);
                }
                EventHandler click = ((EventHandlerList)EventsProperty.GetValue(template, null))[ClickKey.GetValue(null)] as EventHandler;
                if (null != click) copy.Click += click;
                item.Controls.Add(copy);
            }
            return item;
        }
    }
}
