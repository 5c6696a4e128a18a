using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace COPYTRADE
{
    /// <summary>
    /// Test window behind the viewer's hidden button; it keeps the login form and the open-orders view it is given.
    /// </summary>
    public class FrmTest : XtraForm
    {
        FrmLs fCore;
        GridView dgvNone;

        public FrmTest(FrmLs _fCore, GridView _dgvNone)
        {
            fCore = _fCore;
            dgvNone = _dgvNone;
            Text = "FrmTest";
        }
    }
}
