/*
 * The grid is bound directly to the shared MyGlobal.listTrMsg, so rows appear as the list grows.
 * Its ListChanged event, together with handle creation, moves focus to the last row. Dispose
 * undoes both the subscription and the binding, because the list outlives this control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace COPYTRADE
{
    /// <summary>
    /// Log panel shown above the viewer's log line: every message of MyGlobal.listTrMsg with its time,
    /// the newest kept in view.
    /// </summary>
    public class ucLog : XtraUserControl
    {
        GridControl grid = new GridControl();
        GridView view;

        public ucLog(FrmViwer _fView)
        {
            Size = new System.Drawing.Size(_fView.ClientSize.Width, 300);
            grid.Dock = DockStyle.Fill;
            view = new GridView(grid);
            view.OptionsBehavior.Editable = false;
            view.OptionsView.ShowGroupPanel = false;

            GridColumn colTime = new GridColumn();
            colTime.FieldName = "time";
            colTime.Caption = "시각";
            colTime.Visible = true;
            colTime.Width = 110;
            colTime.DisplayFormat.FormatType = FormatType.DateTime;
            colTime.DisplayFormat.FormatString = "HH:mm:ss.fff";
            GridColumn colMsg = new GridColumn();
            colMsg.FieldName = "msg";
            colMsg.Caption = "메시지";
            colMsg.Visible = true;
            // The message column takes whatever width the time column leaves. For a client width
            // of 800 it is 660.
            colMsg.Width = _fView.ClientSize.Width - 140;
            view.Columns.AddRange(new GridColumn[] { colTime, colMsg });

            grid.MainView = view;
            grid.DataSource = MyGlobal.listTrMsg;
            Controls.Add(grid);

            MyGlobal.listTrMsg.ListChanged += ListTrMsg_ListChanged;
            // Messages already in the list when the panel opens are covered here. Once the handle
            // exists, focus jumps to the newest row.
            HandleCreated += (s, e) => 마지막행보기();
        }

        private void ListTrMsg_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only additions move focus; deletions and resets leave the focused row where it is.
            if (e.ListChangedType == ListChangedType.ItemAdded) 마지막행보기();
        }

        private void 마지막행보기()
        {
            // With an empty list this gives -1.
            view.FocusedRowHandle = MyGlobal.listTrMsg.Count - 1;
        }

        protected override void Dispose(bool disposing)
        {
            // The static list would otherwise keep calling this handler and hold the control after
            // disposal. Removing a handler that is not subscribed does nothing, so a second
            // Dispose call is harmless.
            MyGlobal.listTrMsg.ListChanged -= ListTrMsg_ListChanged;
            // Clearing the binding lets the grid stop listening to the shared list before the
            // control goes away.
            grid.DataSource = null;
            base.Dispose(disposing);
        }
    }
}
