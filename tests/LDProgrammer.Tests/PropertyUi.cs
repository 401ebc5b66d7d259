using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace LDProgrammer.Tests
{
    /// <summary>
    /// Drives the main window and the dialogs it opens as a user would: menu items, buttons, and
    /// the events a control raises (Enter/Leave, drag and drop, double-click).
    /// </summary>
    static class PropertyUi
    {
        /// <summary>
        /// The main window as Program.Main starts it, metric units and full IP addresses.
        /// </summary>
        public static frmMain Start()
        {
            frmMain.unit_type = false;
            frmMain.ipaddress_basic = false;
            Program.App = new frmMain();
            Program.App.Show();
            return Program.App;
        }

        /// <summary>
        /// Node 127.0.0.id on network 127.0.0.0; mode 0 master, 1 slave (of master), 2 PLC.
        /// </summary>
        public static clsNodeProperty Node(frmMain main, int id, ulong mode = 0, string master = null)
        {
            var node = new clsNodeProperty(1) { IP_Address = "127.0.0." + id, Network_Address = "127.0.0.0" };
            if (!main.share.network_list.ContainsKey("127.0.0.0"))
            {
                main.share.network_list["127.0.0.0"] = new SortedDictionary<int, clsNodeProperty>();
            }
            main.share.network_list["127.0.0.0"][id] = node;
            node.param["10-02"].value = mode;
            if (master != null)
            {
                node.param["10-01"].value = Ip(master);
            }
            return node;
        }

        public static ulong Ip(string ip)
        {
            return ip.Split('.').Aggregate(0UL, (v, o) => (v << 8) | ulong.Parse(o));
        }

        public static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNode found = node.Text == text ? node : Find(node.Nodes, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Selects ip in the main tree and opens the Property dialog through the menu; body runs
        /// in it. Returns the texts of the message boxes met.
        /// </summary>
        public static List<string> Property(frmMain main, string ip, Action<frmProperty> body, Func<string, DialogResult?> answer = null)
        {
            main.Tree_Refresh();
            main.treeView1.SelectedNode = Find(main.treeView1.Nodes, ip);
            return Modal(() => main.propertyToolStripMenuItem.PerformClick(), body, answer);
        }

        /// <summary>
        /// open() shows a modal T; body runs on it inside its message loop, and the form is
        /// cancelled if body leaves it open. Message boxes met are answered (OK by default) and
        /// their texts returned.
        /// </summary>
        public static List<string> Modal<T>(Action open, Action<T> body, Func<string, DialogResult?> answer = null) where T : Form
        {
            Exception error = null;
            bool seen = false;
            using (var w = new DialogWatcher())
            {
                if (answer != null)
                {
                    w.Answer = answer;
                }
                w.OnForm = f =>
                {
                    if (!(f is T) || seen)
                    {
                        return null;
                    }
                    seen = true;
                    try
                    {
                        body((T)f);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    return f.Visible ? DialogResult.Cancel : (DialogResult?)null;
                };
                open();
                if (error != null)
                {
                    ExceptionDispatchInfo.Capture(error).Throw();
                }
                Assert.True(seen, typeof(T).Name + " was not shown");
                return w.Messages;
            }
        }

        /// <summary>
        /// Runs act, answering the message boxes it shows; returns their texts.
        /// </summary>
        public static List<string> Boxes(Action act, Func<string, DialogResult?> answer = null)
        {
            using (var w = new DialogWatcher())
            {
                if (answer != null)
                {
                    w.Answer = answer;
                }
                act();
                return w.Messages;
            }
        }

        /// <summary>
        /// The setting combo of parameter od-sub in the Motor page.
        /// </summary>
        public static excombobox Combo(frmProperty f, int od, int sub)
        {
            return f.panel1.Controls.OfType<excombobox>().Single(c => c.Index == od && c.SubIndex == sub);
        }

        /// <summary>
        /// Raises a control's event through its protected On... method.
        /// </summary>
        public static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        /// <summary>
        /// Types text into a box as the user does: enter it, change the text, leave it.
        /// </summary>
        public static void Type(Control box, string text)
        {
            Raise(box, "OnEnter", EventArgs.Empty);
            box.Text = text;
            Raise(box, "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Double-clicks tree node text in the dialog's tree.
        /// </summary>
        public static void DoubleClick(TreeView tree, string text)
        {
            tree.SelectedNode = Find(tree.Nodes, text);
            Raise(tree, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
        }

        /// <summary>
        /// Drops a tree node on a control.
        /// </summary>
        public static void Drop(Control target, TreeNode node)
        {
            var data = new DataObject(node);
            Raise(target, "OnDragEnter", new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None));
            Raise(target, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
        }

        /// <summary>
        /// Types text into a grid cell as the user does: a keystroke starts the edit as BeginEdit(true)
        /// does, the typed text replaces the selected text, then the end of the edit (Enter).
        /// </summary>
        public static void Cell(DataGridView grid, int column, int row, string text)
        {
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            var combo = grid.EditingControl as ComboBox;
            if (combo != null) combo.SelectedText = text;
            else ((TextBox)grid.EditingControl).SelectedText = text;
            grid.EndEdit();
        }
    }
}
