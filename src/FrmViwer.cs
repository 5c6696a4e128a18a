/*
 * Holds the state of a DevExpress XtraForm as fields only. These are a public link to another
 * form, two model objects, user controls and a test form, arrays typed to hold controls, and every
 * editor, label, button, grid, tree, tab and panel on the form. Most setting controls come in
 * seven copies with the suffixes _A through _G. Each copy has the same kinds of control: CheckEdit
 * toggles, a LabelControl, a TextEdit and a SimpleButton. The only code that runs here is the two
 * field initializers for currentHave and currentNone. They execute when an instance is built,
 * before any constructor body.
 */
using COPYTRADE;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;

namespace COPYTRADE
{
    public partial class FrmViwer : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Public, so any code holding this form can read or replace it. It has no initializer, so
        /// it stays null until something assigns it, and members reached through it throw
        /// NullReferenceException before then.
        /// </summary>
        public FrmLs fCore;

        HAVE currentHave = new HAVE();
        /// <summary>
        /// Built the same way as currentHave, before any constructor body runs. Code that reads it
        /// during construction sees a fresh NONE, not null.
        /// </summary>
        NONE currentNone = new NONE();

        /// <summary>
        /// None of these array fields has an initializer, so each one is null. Indexing or looping
        /// over one throws NullReferenceException until an array is assigned to it. Each name
        /// matches a family of suffixed fields declared below (lblChoojongRate_A…_G,
        /// txtChoojongRate_*, btnChoojongRate_*), but nothing on this page ties an array to those
        /// fields.
        /// </summary>
        LabelControl[] lblChoojongRate;
        DevExpress.XtraEditors.TextEdit[] txtChoojongRate;
        DevExpress.XtraEditors.SimpleButton[] btnChoojongRate;

        /// <summary>
        /// Only CheckEdit arrays exist for these two families. Their matching suffixed fields are
        /// check boxes alone, with no label, text box or button beside them.
        /// </summary>
        CheckEdit[] chkChoojongMs;
        CheckEdit[] chkChoojongMargin;

        /// <summary>
        /// From here on, each setting family is declared as four arrays: CheckEdit, LabelControl,
        /// TextEdit and SimpleButton. This is the same four-control shape as each suffixed setting
        /// row below, for example chkMsRatio_B, lblMsRatio_B, txtMsRatio_B and btnMsRatio_B.
        /// </summary>
        CheckEdit[] chkMsRatio;
        LabelControl[] lblMsRatio;
        TextEdit[] txtMsRatio;
        SimpleButton[] btnMsRatio;

        CheckEdit[] chkMsTick;
        LabelControl[] lblMsTick;
        TextEdit[] txtMsTick;
        SimpleButton[] btnMsTick;

        /// <summary>
        /// The check and label arrays here drop the Choojong part that the individual fields carry
        /// (chkChoojongGiveUpValue_*, lblChoojongGiveUpValue_*). A text search for one spelling
        /// will not find the other.
        /// </summary>
        CheckEdit[] chkGiveUpValue;
        LabelControl[] lblGiveUpValue;
        TextEdit[] txtChoojongGiveUpValue;
        SimpleButton[] btnChoojongGiveUpValue;

        /// <summary>
        /// Unlike the give-up-value arrays just above, every array in this family keeps the full
        /// Choojong prefix, matching chkChoojongGiveUpRate_* and the other suffixed fields.
        /// </summary>
        CheckEdit[] chkChoojongGiveUpRate;
        LabelControl[] lblChoojongGiveUpRate;
        TextEdit[] txtChoojongGiveUpRate;
        SimpleButton[] btnChoojongGiveUpRate;

        /// <summary>
        /// The two NoneGiveup families repeat the four-array shape. Their fields are also declared
        /// for every suffix from _A to _G.
        /// </summary>
        CheckEdit[] chkNoneGiveupTime;
        LabelControl[] lblNoneGiveupTime;
        TextEdit[] txtNoneGiveupTime;
        SimpleButton[] btnNoneGiveupTime;

        CheckEdit[] chkNoneGiveupRatio;
        LabelControl[] lblNoneGiveupRatio;
        TextEdit[] txtNoneGiveupRatio;
        SimpleButton[] btnNoneGiveupRatio;


        /// <summary>
        /// chkAutoMdArr does not share the chkAutoBojungMd_* spelling of the suffixed check boxes.
        /// No array field is declared for the chkAutoBojungMs_* family.
        /// </summary>
        CheckEdit[] chkChoojongMd;
        CheckEdit[] chkAutoMdArr;





        /// <summary>
        /// The field ucAcc has the same name as its type. C# accepts this: in ucAcc.Member, the
        /// name resolves to the field for instance members and to the type for static members.
        /// currAcc shares the line but is a separate field of type Acc, also null until assigned.
        /// </summary>
        ucAcc ucAcc; Acc currAcc;
        /// <summary>
        /// Same name-equals-type pattern as ucAcc, with the same rule for resolving member access.
        /// </summary>
        ucLog ucLog;
        /// <summary>
        /// Null until assigned. A disposed form cannot be shown again, so code that reuses this
        /// reference after the form is closed needs a new instance.
        /// </summary>
        FrmTest frmTest;
        /// <summary>
        /// From this line to the end, every field is marked private explicitly. The access level is
        /// the same as for the unmarked fields above.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkNxt;
        private DevExpress.XtraEditors.LabelControl lblNone;
        private DevExpress.XtraEditors.SidePanel sidePanelNone;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit txtCntCancel;
        private DevExpress.XtraEditors.SimpleButton btnCash;
        /// <summary>
        /// Typed as CheckEdit despite the rdo prefix, like rdoMdSijangga below. A DevExpress
        /// CheckEdit acts as one of a set of mutually exclusive options only when its properties
        /// put it in a radio group.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit rdoMdFix;
        /// <summary>
        /// Repository items are in-place editors. A grid or tree list cell uses one only after it
        /// is assigned to a column's editor property and registered with the control, so declaring
        /// the field alone changes no cell.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        /// <summary>
        /// A RepositoryItemButtonEdit puts editor buttons inside cells, and its ButtonClick event
        /// fires for the cell being edited. The name repoBtnRefleshHigh is used as spelled.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoBtnRefleshHigh;
        /// <summary>
        /// A SidePanel docks to one edge of its parent and can be resized by the user.
        /// sidePanelHave and sidePanelNone pair by name with the labels lblHave and lblNone.
        /// </summary>
        private DevExpress.XtraEditors.SidePanel sidePanelHave;
        private DevExpress.XtraEditors.LabelControl lblCashTitle;
        private DevExpress.XtraEditors.LabelControl lblCash;
        private DevExpress.XtraEditors.CheckEdit rdoMdSijangga;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblHave;
        private DevExpress.XtraEditors.TextEdit txtCash;
        private DevExpress.XtraEditors.TextEdit txtCntMd;
        private DevExpress.XtraEditors.TextEdit txtPriceMdFix;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.GridControl gridControlNone;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvNone;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn50;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn51;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn52;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn53;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn54;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn55;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn56;
        /// <summary>
        /// The first controls carrying the _B suffix start here. They are interleaved with
        /// unsuffixed controls, not grouped, so the order of declaration is no guide to where they
        /// appear on the form.
        /// </summary>
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMs_B;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.CheckEdit chkTelegram;
        private DevExpress.XtraEditors.CheckEdit chkSound;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMd_B;
        private DevExpress.XtraEditors.LabelControl lblCashUse;
        private DevExpress.XtraEditors.SimpleButton btnMd;
        /// <summary>
        /// A DefaultLookAndFeel component sets the skin for DevExpress controls throughout the
        /// application, not just on this form.
        /// </summary>
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.LabelControl lblprocess;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMd_C;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMs_C;
        /// <summary>
        /// Account-related controls. lblAccInfo and chkAutoLogin are declared next to the _C and _B
        /// rate rows but are not part of any suffixed family.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblAccInfo;
        private DevExpress.XtraEditors.CheckEdit chkAutoLogin;
        private DevExpress.XtraEditors.TextEdit txtChoojongRate_C;
        private DevExpress.XtraEditors.LabelControl lblChoojongRate_C;
        private DevExpress.XtraEditors.TextEdit txtChoojongRate_B;
        private DevExpress.XtraEditors.LabelControl lblChoojongRate_B;
        private DevExpress.XtraEditors.SimpleButton btnChoojongRate_C;
        private DevExpress.XtraEditors.SimpleButton btnChoojongRate_B;
        /// <summary>
        /// A ProgressPanel is a wait indicator. It shows animation only while visible, so the code
        /// that starts long work must show and hide it.
        /// </summary>
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraEditors.TextEdit txtChoojongRate_D;
        private DevExpress.XtraEditors.LabelControl lblChoojongRate_D;
        private DevExpress.XtraEditors.SimpleButton btnChoojongRate_D;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMd_D;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMs_D;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        /// <summary>
        /// repoLong, repoDouble and repoDateTime are all plain RepositoryItemTextEdit. Any
        /// difference between them comes from the mask or format properties set on each, not from
        /// their type.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoLong;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDouble;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDateTime;
        /// <summary>
        /// The give-up value and give-up rate rows for _B, _C and _D are declared in descending or
        /// mixed suffix order. Edit each by its full name, not by its position in the list.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnChoojongGiveUpValue_D;
        private DevExpress.XtraEditors.SimpleButton btnChoojongGiveUpValue_C;
        private DevExpress.XtraEditors.SimpleButton btnChoojongGiveUpValue_B;
        private DevExpress.XtraEditors.LabelControl lblChoojongGiveUpValue_D;
        private DevExpress.XtraEditors.LabelControl lblChoojongGiveUpValue_C;
        private DevExpress.XtraEditors.LabelControl lblChoojongGiveUpValue_B;
        private DevExpress.XtraEditors.TextEdit txtChoojongGiveUpValue_D;
        private DevExpress.XtraEditors.TextEdit txtChoojongGiveUpValue_C;
        private DevExpress.XtraEditors.TextEdit txtChoojongGiveUpValue_B;
        private DevExpress.XtraEditors.SimpleButton btnChoojongGiveUpRate_D;
        private DevExpress.XtraEditors.SimpleButton btnChoojongGiveUpRate_B;
        private DevExpress.XtraEditors.SimpleButton btnChoojongGiveUpRate_C;
        private DevExpress.XtraEditors.TextEdit txtChoojongGiveUpRate_D;
        private DevExpress.XtraEditors.TextEdit txtChoojongGiveUpRate_B;
        private DevExpress.XtraEditors.TextEdit txtChoojongGiveUpRate_C;
        private DevExpress.XtraEditors.LabelControl lblChoojongGiveUpRate_D;
        private DevExpress.XtraEditors.LabelControl lblChoojongGiveUpRate_B;
        private DevExpress.XtraEditors.LabelControl lblChoojongGiveUpRate_C;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        /// <summary>
        /// The tab control's page order comes from its TabPages collection. The declaration order
        /// of xtraTabPage1 through xtraTabPage8_G does not set which tab comes first.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        /// <summary>
        /// chkMd and chkMs have no suffix, unlike the chkChoojongMd_* and chkChoojongMs_* families,
        /// so they stand outside the A to G sets.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.CheckEdit chkMd;
        private DevExpress.XtraEditors.CheckEdit chkMs;
        /// <summary>
        /// panelControl6 and groupControl9 to groupControl11 begin the block of containers and
        /// NoneGiveup rows for suffix _B.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        /// <summary>
        /// _B NoneGiveup rows: each ratio and time setting has its own check box, text box, label
        /// and button, following the four-control shape.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkNoneGiveupRatio_B;
        private DevExpress.XtraEditors.CheckEdit chkNoneGiveupTime_B;
        private DevExpress.XtraEditors.TextEdit txtNoneGiveupRatio_B;
        private DevExpress.XtraEditors.TextEdit txtNoneGiveupTime_B;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl lblNoneGiveupRatio_B;
        private DevExpress.XtraEditors.LabelControl lblNoneGiveupTime_B;
        private DevExpress.XtraEditors.SimpleButton btnNoneGiveupRatio_B;
        private DevExpress.XtraEditors.SimpleButton btnNoneGiveupTime_B;
        /// <summary>
        /// The _B margin and give-up check boxes have no text boxes of their own. The text boxes
        /// for the give-up settings are txtChoojongGiveUpValue_B and txtChoojongGiveUpRate_B,
        /// declared earlier.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkChoojongMargin_B;
        private DevExpress.XtraEditors.CheckEdit chkChoojongGiveUpValue_B;
        private DevExpress.XtraEditors.CheckEdit chkChoojongGiveUpRate_B;
        /// <summary>
        /// Container and NoneGiveup block for suffix _C, with the same layout as the _B block
        /// above.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.GroupControl groupControl12;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.GroupControl groupControl13;
        private DevExpress.XtraEditors.GroupControl groupControl14;
        private DevExpress.XtraEditors.CheckEdit chkNoneGiveupRatio_C;
        private DevExpress.XtraEditors.CheckEdit chkNoneGiveupTime_C;
        private DevExpress.XtraEditors.TextEdit txtNoneGiveupRatio_C;
        private DevExpress.XtraEditors.TextEdit txtNoneGiveupTime_C;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl lblNoneGiveupRatio_C;
        private DevExpress.XtraEditors.LabelControl lblNoneGiveupTime_C;
        private DevExpress.XtraEditors.SimpleButton btnNoneGiveupRatio_C;
        private DevExpress.XtraEditors.SimpleButton btnNoneGiveupTime_C;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMargin_C;
        private DevExpress.XtraEditors.CheckEdit chkChoojongGiveUpValue_C;
        private DevExpress.XtraEditors.CheckEdit chkChoojongGiveUpRate_C;
        /// <summary>
        /// Container and NoneGiveup block for suffix _D, completing the B to D run before the E and
        /// F pages.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.GroupControl groupControl15;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.GroupControl groupControl16;
        private DevExpress.XtraEditors.GroupControl groupControl17;
        private DevExpress.XtraEditors.CheckEdit chkNoneGiveupRatio_D;
        private DevExpress.XtraEditors.CheckEdit chkNoneGiveupTime_D;
        private DevExpress.XtraEditors.TextEdit txtNoneGiveupRatio_D;
        private DevExpress.XtraEditors.TextEdit txtNoneGiveupTime_D;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LabelControl lblNoneGiveupRatio_D;
        private DevExpress.XtraEditors.LabelControl lblNoneGiveupTime_D;
        private DevExpress.XtraEditors.SimpleButton btnNoneGiveupRatio_D;
        private DevExpress.XtraEditors.SimpleButton btnNoneGiveupTime_D;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMargin_D;
        private DevExpress.XtraEditors.CheckEdit chkChoojongGiveUpValue_D;
        private DevExpress.XtraEditors.CheckEdit chkChoojongGiveUpRate_D;
        /// <summary>
        /// MsRatio and MsTick rows for _B, _C and _D follow, eight controls per suffix: two
        /// CheckEdits, two TextEdits, two SimpleButtons and two LabelControls.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkMsRatio_B;
        private DevExpress.XtraEditors.CheckEdit chkMsTick_B;
        private DevExpress.XtraEditors.TextEdit txtMsTick_B;
        private DevExpress.XtraEditors.TextEdit txtMsRatio_B;
        private DevExpress.XtraEditors.SimpleButton btnMsTick_B;
        private DevExpress.XtraEditors.SimpleButton btnMsRatio_B;
        private DevExpress.XtraEditors.LabelControl lblMsTick_B;
        private DevExpress.XtraEditors.LabelControl lblMsRatio_B;
        private DevExpress.XtraEditors.CheckEdit chkMsRatio_C;
        private DevExpress.XtraEditors.CheckEdit chkMsTick_C;
        private DevExpress.XtraEditors.TextEdit txtMsTick_C;
        private DevExpress.XtraEditors.TextEdit txtMsRatio_C;
        private DevExpress.XtraEditors.SimpleButton btnMsTick_C;
        private DevExpress.XtraEditors.SimpleButton btnMsRatio_C;
        private DevExpress.XtraEditors.LabelControl lblMsTick_C;
        private DevExpress.XtraEditors.LabelControl lblMsRatio_C;
        private DevExpress.XtraEditors.CheckEdit chkMsRatio_D;
        private DevExpress.XtraEditors.CheckEdit chkMsTick_D;
        private DevExpress.XtraEditors.TextEdit txtMsTick_D;
        private DevExpress.XtraEditors.TextEdit txtMsRatio_D;
        private DevExpress.XtraEditors.SimpleButton btnMsTick_D;
        private DevExpress.XtraEditors.SimpleButton btnMsRatio_D;
        private DevExpress.XtraEditors.LabelControl lblMsTick_D;
        private DevExpress.XtraEditors.LabelControl lblMsRatio_D;
        /// <summary>
        /// xtraTabPage7 and xtraTabPage8 start the _E and _F controls. These are declared in
        /// interleaved pairs (each _E field followed by its _F twin), not suffix by suffix.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.GroupControl groupControl18;
        private DevExpress.XtraEditors.GroupControl groupControl21;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.GroupControl groupControl19;
        private DevExpress.XtraEditors.GroupControl groupControl22;
        private DevExpress.XtraEditors.GroupControl groupControl20;
        private DevExpress.XtraEditors.GroupControl groupControl23;
        /// <summary>
        /// From here, each _E field sits directly above its _F twin. Keep the pairs together when
        /// adding or renaming a setting so that neither suffix is left without it.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkNoneGiveupRatio_E;
        private DevExpress.XtraEditors.CheckEdit chkNoneGiveupRatio_F;
        private DevExpress.XtraEditors.CheckEdit chkNoneGiveupTime_E;
        private DevExpress.XtraEditors.CheckEdit chkNoneGiveupTime_F;
        private DevExpress.XtraEditors.TextEdit txtNoneGiveupRatio_E;
        private DevExpress.XtraEditors.TextEdit txtNoneGiveupRatio_F;
        private DevExpress.XtraEditors.TextEdit txtNoneGiveupTime_E;
        private DevExpress.XtraEditors.TextEdit txtNoneGiveupTime_F;
        private DevExpress.XtraEditors.LabelControl labelControl45;
        private DevExpress.XtraEditors.LabelControl labelControl52;
        private DevExpress.XtraEditors.LabelControl lblNoneGiveupRatio_E;
        private DevExpress.XtraEditors.LabelControl lblNoneGiveupRatio_F;
        private DevExpress.XtraEditors.LabelControl lblNoneGiveupTime_E;
        private DevExpress.XtraEditors.LabelControl lblNoneGiveupTime_F;
        private DevExpress.XtraEditors.SimpleButton btnNoneGiveupRatio_E;
        private DevExpress.XtraEditors.SimpleButton btnNoneGiveupRatio_F;
        private DevExpress.XtraEditors.SimpleButton btnNoneGiveupTime_E;
        private DevExpress.XtraEditors.SimpleButton btnNoneGiveupTime_F;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMargin_E;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMargin_F;
        private DevExpress.XtraEditors.CheckEdit chkChoojongGiveUpValue_E;
        private DevExpress.XtraEditors.CheckEdit chkChoojongGiveUpValue_F;
        private DevExpress.XtraEditors.CheckEdit chkChoojongGiveUpRate_E;
        private DevExpress.XtraEditors.CheckEdit chkChoojongGiveUpRate_F;
        private DevExpress.XtraEditors.CheckEdit chkMsRatio_E;
        private DevExpress.XtraEditors.CheckEdit chkMsRatio_F;
        private DevExpress.XtraEditors.CheckEdit chkMsTick_E;
        private DevExpress.XtraEditors.CheckEdit chkMsTick_F;
        private DevExpress.XtraEditors.TextEdit txtMsTick_E;
        private DevExpress.XtraEditors.TextEdit txtMsTick_F;
        private DevExpress.XtraEditors.TextEdit txtMsRatio_E;
        private DevExpress.XtraEditors.TextEdit txtMsRatio_F;
        private DevExpress.XtraEditors.SimpleButton btnMsTick_E;
        private DevExpress.XtraEditors.SimpleButton btnMsTick_F;
        private DevExpress.XtraEditors.SimpleButton btnMsRatio_E;
        private DevExpress.XtraEditors.SimpleButton btnMsRatio_F;
        private DevExpress.XtraEditors.LabelControl lblMsTick_E;
        private DevExpress.XtraEditors.LabelControl lblMsTick_F;
        private DevExpress.XtraEditors.LabelControl lblMsRatio_E;
        private DevExpress.XtraEditors.LabelControl lblMsRatio_F;
        /// <summary>
        /// Plain numbered labels for the E and F pages. They have no setting name, so their role is
        /// only visible from their placement on the form.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.LabelControl labelControl46;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        /// <summary>
        /// E and F give-up rate and value rows, again in interleaved pairs.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnChoojongGiveUpRate_E;
        private DevExpress.XtraEditors.SimpleButton btnChoojongGiveUpRate_F;
        private DevExpress.XtraEditors.TextEdit txtChoojongGiveUpRate_E;
        private DevExpress.XtraEditors.TextEdit txtChoojongGiveUpRate_F;
        private DevExpress.XtraEditors.LabelControl lblChoojongGiveUpRate_E;
        private DevExpress.XtraEditors.LabelControl lblChoojongGiveUpRate_F;
        private DevExpress.XtraEditors.SimpleButton btnChoojongGiveUpValue_E;
        private DevExpress.XtraEditors.SimpleButton btnChoojongGiveUpValue_F;
        private DevExpress.XtraEditors.LabelControl lblChoojongGiveUpValue_E;
        private DevExpress.XtraEditors.LabelControl lblChoojongGiveUpValue_F;
        private DevExpress.XtraEditors.TextEdit txtChoojongGiveUpValue_E;
        private DevExpress.XtraEditors.TextEdit txtChoojongGiveUpValue_F;
        /// <summary>
        /// E and F rate rows and their Md/Ms check boxes follow.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtChoojongRate_E;
        private DevExpress.XtraEditors.TextEdit txtChoojongRate_F;
        private DevExpress.XtraEditors.LabelControl lblChoojongRate_E;
        private DevExpress.XtraEditors.LabelControl lblChoojongRate_F;
        private DevExpress.XtraEditors.SimpleButton btnChoojongRate_E;
        private DevExpress.XtraEditors.SimpleButton btnChoojongRate_F;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMd_E;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMd_F;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMs_E;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMs_F;
        /// <summary>
        /// More default-numbered labels, not in numeric order. They cannot be matched to a page by
        /// number alone.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        /// <summary>
        /// treeListColumn10 and gridColumn1 are declared apart from their siblings. Both still
        /// belong with treeList1 and the grid columns above.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton btnFindDriver;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        /// <summary>
        /// chkAutoBojungMd has no suffix, while chkAutoBojungMd_A to _G follow. No unsuffixed
        /// chkAutoBojungMs counterpart is declared.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMd;
        /// <summary>
        /// chkAutoBojungMd_B to _F and chkAutoBojungMs_B to _F are declared as two runs. The _A and
        /// _G versions appear later, with their own blocks.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMd_B;
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMd_C;
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMd_D;
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMd_E;
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMd_F;
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMs_B;
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMs_C;
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMs_D;
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMs_E;
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMs_F;
        private DevExpress.XtraEditors.SimpleButton btnTest;
        /// <summary>
        /// panelControl5 and groupControl5 begin the _A block, which comes last among the suffixed
        /// sets except _G.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        /// <summary>
        /// The _A rate row: button, text box and label, in that order, unlike the label-first order
        /// used for _B.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnChoojongRate_A;
        private DevExpress.XtraEditors.TextEdit txtChoojongRate_A;
        private DevExpress.XtraEditors.LabelControl lblChoojongRate_A;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMd_A;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMd_A;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMs_A;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        /// <summary>
        /// _A controls are mixed across families here (NoneGiveup, MsRatio, ChoojongMs and others
        /// interleave). Look a field up by its name, not by its neighbours.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkNoneGiveupRatio_A;
        private DevExpress.XtraEditors.CheckEdit chkNoneGiveupTime_A;
        private DevExpress.XtraEditors.TextEdit txtNoneGiveupRatio_A;
        private DevExpress.XtraEditors.CheckEdit chkMsRatio_A;
        private DevExpress.XtraEditors.TextEdit txtNoneGiveupTime_A;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SimpleButton btnChoojongGiveUpRate_A;
        private DevExpress.XtraEditors.LabelControl lblNoneGiveupRatio_A;
        private DevExpress.XtraEditors.CheckEdit chkMsTick_A;
        private DevExpress.XtraEditors.LabelControl lblNoneGiveupTime_A;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMs_A;
        private DevExpress.XtraEditors.SimpleButton btnNoneGiveupRatio_A;
        private DevExpress.XtraEditors.TextEdit txtMsTick_A;
        private DevExpress.XtraEditors.TextEdit txtMsRatio_A;
        private DevExpress.XtraEditors.SimpleButton btnNoneGiveupTime_A;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMargin_A;
        private DevExpress.XtraEditors.TextEdit txtChoojongGiveUpRate_A;
        private DevExpress.XtraEditors.SimpleButton btnMsTick_A;
        private DevExpress.XtraEditors.SimpleButton btnMsRatio_A;
        private DevExpress.XtraEditors.LabelControl lblMsTick_A;
        private DevExpress.XtraEditors.LabelControl lblMsRatio_A;
        /// <summary>
        /// _A give-up value and give-up rate controls close the _A block.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkChoojongGiveUpValue_A;
        private DevExpress.XtraEditors.LabelControl lblChoojongGiveUpValue_A;
        private DevExpress.XtraEditors.SimpleButton btnChoojongGiveUpValue_A;
        private DevExpress.XtraEditors.TextEdit txtChoojongGiveUpValue_A;
        private DevExpress.XtraEditors.CheckEdit chkChoojongGiveUpRate_A;
        private DevExpress.XtraEditors.LabelControl lblChoojongGiveUpRate_A;
        /// <summary>
        /// Every field from here carries _G. Container names mirror the E and F page names
        /// (xtraTabPage8, panelControl10, groupControl21 and so on) with _G appended.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8_G;
        private DevExpress.XtraEditors.PanelControl panelControl10_G;
        private DevExpress.XtraEditors.GroupControl groupControl21_G;
        private DevExpress.XtraEditors.LabelControl labelControl47_G;
        private DevExpress.XtraEditors.GroupControl groupControl22_G;
        private DevExpress.XtraEditors.GroupControl groupControl23_G;
        /// <summary>
        /// _G NoneGiveup rows, with the same four-control shape as the other suffixes.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkNoneGiveupRatio_G;
        private DevExpress.XtraEditors.CheckEdit chkNoneGiveupTime_G;
        private DevExpress.XtraEditors.TextEdit txtNoneGiveupRatio_G;
        private DevExpress.XtraEditors.TextEdit txtNoneGiveupTime_G;
        private DevExpress.XtraEditors.LabelControl labelControl52_G;
        private DevExpress.XtraEditors.LabelControl lblNoneGiveupRatio_G;
        private DevExpress.XtraEditors.LabelControl lblNoneGiveupTime_G;
        private DevExpress.XtraEditors.SimpleButton btnNoneGiveupRatio_G;
        private DevExpress.XtraEditors.SimpleButton btnNoneGiveupTime_G;
        /// <summary>
        /// _G margin and give-up check boxes, then the MsRatio and MsTick rows for _G.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkChoojongMargin_G;
        private DevExpress.XtraEditors.CheckEdit chkChoojongGiveUpValue_G;
        private DevExpress.XtraEditors.CheckEdit chkChoojongGiveUpRate_G;
        private DevExpress.XtraEditors.CheckEdit chkMsRatio_G;
        private DevExpress.XtraEditors.CheckEdit chkMsTick_G;
        private DevExpress.XtraEditors.TextEdit txtMsTick_G;
        private DevExpress.XtraEditors.TextEdit txtMsRatio_G;
        private DevExpress.XtraEditors.SimpleButton btnMsTick_G;
        private DevExpress.XtraEditors.SimpleButton btnMsRatio_G;
        private DevExpress.XtraEditors.LabelControl lblMsTick_G;
        private DevExpress.XtraEditors.LabelControl lblMsRatio_G;
        private DevExpress.XtraEditors.LabelControl labelControl46_G;
        private DevExpress.XtraEditors.LabelControl labelControl48_G;
        private DevExpress.XtraEditors.LabelControl labelControl49_G;
        private DevExpress.XtraEditors.LabelControl labelControl50_G;
        private DevExpress.XtraEditors.LabelControl labelControl51_G;
        /// <summary>
        /// _G give-up rate and give-up value rows.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnChoojongGiveUpRate_G;
        private DevExpress.XtraEditors.TextEdit txtChoojongGiveUpRate_G;
        private DevExpress.XtraEditors.LabelControl lblChoojongGiveUpRate_G;
        private DevExpress.XtraEditors.SimpleButton btnChoojongGiveUpValue_G;
        private DevExpress.XtraEditors.LabelControl lblChoojongGiveUpValue_G;
        private DevExpress.XtraEditors.TextEdit txtChoojongGiveUpValue_G;
        /// <summary>
        /// _G rate row with its Md/Ms check boxes.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtChoojongRate_G;
        private DevExpress.XtraEditors.LabelControl lblChoojongRate_G;
        private DevExpress.XtraEditors.SimpleButton btnChoojongRate_G;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMd_G;
        private DevExpress.XtraEditors.CheckEdit chkChoojongMs_G;
        /// <summary>
        /// The last two fields give _G its AutoBojung check boxes. With them, both AutoBojung
        /// families have a control for every suffix from _A to _G.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMd_G;
        private DevExpress.XtraEditors.CheckEdit chkAutoBojungMs_G;
    }
}
