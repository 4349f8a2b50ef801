/*
 * Keeps a list of heights in a list box with a count label, and runs a pass over the lines and
 * areas of the active drawing. Toolbar handlers add a zero height or remove the selected one, keep
 * a sensible selection, then refresh the label. SimplifyExecute checks that the active component
 * is a drawing and picks the whole object set or only the selection. It then calls SimplifyObject
 * for each line or area, showing progress through InformUser under a wait cursor that a finally
 * block restores.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Manifold.Interop;
using GPXReader;

namespace fenmeLin
{
    public partial class melsaviaToolsControl : UserControl, Manifold.Interop.Scripts.IEventsConnection
    {
        private void CreatePVCs()
        {
            // A fresh GUID string names the temporary query, so its name is practically unique
            // among the document's components.
            string tmp = System.Guid.NewGuid().ToString();
            Query q = (Query)pDoc.NewQuery(tmp, false);
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Get total volume
                InformUser("Calculate total volume...");
                // The surface name from the combo box goes inside square brackets as the table
                // name, and the query sums the [Height (I)] column into one Total value.
                q.Text = string.Format("SELECT Sum([Height (I)]) AS Total FROM [{0}]", cbxPVCSurface.Text);
                q.RunEx(true);
                q.Table.Open();
                Surface s = (Surface)pCompset[cbxPVCSurface.Text];
            }
            finally
            {
                // Runs even if the query throws, so the cursor and the status text are restored.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                InformUser("");
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // New entries start at 0, and the label is refreshed after each change.
            lbPVCHeights.Items.Add(0);
            ShowNumberOfHeights();
        }

        void ShowNumberOfHeights()
        {
            if (lbPVCHeights.Items.Count == 0)
            {
                // An empty list gets its own text; otherwise 1 shows "1 height" and 3 shows "3
                // heights".
                lblPVCHeights.Text = "No heights.";
                return;
            }
            lblPVCHeights.Text = string.Format("{0} height{1}", lbPVCHeights.Items.Count, lbPVCHeights.Items.Count > 1 ? "s" : "");
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            int index = lbPVCHeights.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, so nothing is removed then.
            if(index != -1)
            {
                lbPVCHeights.Items.RemoveAt(index);
                // Reselecting the same index puts focus on the item that moved up; if the last
                // item was removed, the new last item is chosen instead. For example, with 3
                // items, removing index 2 leaves 2 items, so index 1 is selected. An empty list
                // keeps no selection.
                if(lbPVCHeights.Items.Count > 0)
                {
                    if(index < lbPVCHeights.Items.Count)
                    {
                        lbPVCHeights.SelectedIndex = index;
                        
                    } else
                    {
                        lbPVCHeights.SelectedIndex = lbPVCHeights.Items.Count - 1;
                    }
                }
                ShowNumberOfHeights();
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            PVCMove(-1);
        }

        void PVCMove(int direction) {
            int index = lbPVCHeights.SelectedIndex;
        }

        private void btnSimplifyExecute_Click(object sender, EventArgs e)
        {
            SimplifyExecute();
        }

        void SimplifyExecute()
        {
            var minQue = new VelviDor.PriorityQueue.PriorityQueue<Triangle>();
            // Any other component type, or no active component, ends with an error before any work
            // starts.
            if (pActiveComponent == null || pActiveComponent.Type != ComponentType.ComponentDrawing)
            {
            
                MessageBox.Show("This function operates on drawings only.", "Error");
                return;
            }

            Drawing drw = pActiveComponent as Drawing;
            ObjectSet objs;
            // Index 0 means the whole drawing; any other index uses only the current selection.
            if(cbxSimplifyScope.SelectedIndex == 0)
            {
                objs = drw.ObjectSet;
            } else
            {
                objs = drw.Selection;
            }
            
            // Only areas and lines are counted, because they are the only object types passed to
            // SimplifyObject.
            if (objs.CountAreas == 0 && objs.CountLines == 0)
            {
                MessageBox.Show("No lines or areas found.", "Error");
                return;
            }

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                int i = 0;
                foreach (Manifold.Interop.Object o in objs)
                {
                    // The counter starts at 0, so the first message reads "Processing 0 / N", and
                    // N counts objects of every type.
                    InformUser($"Processing {i} / {objs.Count}");
                    if(o.Type == ObjectType.ObjectArea || o.Type == ObjectType.ObjectLine)
                    {
                        SimplifyObject(o);
                    }
                    i++;
                }
                
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                InformUser("Ready");
            }
        }

        void SimplifyObject(Manifold.Interop.Object obj) {
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, and base cleanup runs
            // either way.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
