/*
 * Account verification is asynchronous: the control subscribes to the static
 * ClassLS.EbestReceive계좌검증 event as soon as it is built. OK stores the typed password on the
 * chosen Acc and starts ClassLS.계좌검증. The result arrives on another thread and is handed to the
 * viewer's thread. Success returns the account through fView.강제할당제거. Failure re-enables OK and
 * asks for the password again. Cancel and success both go through 닫기, the only place the event
 * subscription is removed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using COPYTRADE.Xing;
using DevExpress.XtraEditors;

namespace COPYTRADE
{
    /// <summary>
    /// Account popup under the viewer's account label: lists BOYOO.accList with the current account
    /// first, takes the account password and applies the account once CDPCQ04700 accepts it.
    /// </summary>
    public class ucAcc : XtraUserControl
    {
        FrmViwer fView;
        ListBox lstAcc = new ListBox();
        TextEdit txtPw = new TextEdit();
        SimpleButton btnOk = new SimpleButton();
        SimpleButton btnCancel = new SimpleButton();
        /// <summary>
        /// This is the account whose password check is pending. It stays null until OK is first
        /// clicked, so a verification result arriving before any click is ignored.
        /// </summary>
        Acc 검증중계좌;

        public ucAcc(FrmViwer _fView, Acc _currAcc)
        {
            fView = _fView;
            Size = new Size(300, 200);
            BorderStyle = BorderStyle.FixedSingle;

            lstAcc.SetBounds(5, 5, 288, 110);
            if (_currAcc != null) lstAcc.Items.Add(_currAcc);
            // The filter compares references, so the current account is not listed twice. When
            // _currAcc is null, every account is listed.
            foreach (Acc acc in BOYOO.accList.Where(x => x != _currAcc)) lstAcc.Items.Add(acc);
            // The first row is selected, which is the current account when one was given.
            if (lstAcc.Items.Count > 0) lstAcc.SelectedIndex = 0;

            LabelControl lblPw = new LabelControl();
            lblPw.Text = "계좌비밀번호:";
            lblPw.Location = new Point(5, 127);
            txtPw.SetBounds(100, 122, 193, 24);
            txtPw.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) btnOk.PerformClick(); };

            btnOk.Text = "확인";
            btnOk.SetBounds(100, 158, 90, 30);
            btnOk.Click += btnOk_Click;
            btnCancel.Text = "취소";
            btnCancel.SetBounds(203, 158, 90, 30);
            btnCancel.Click += (s, e) => 닫기(false, null);

            Controls.AddRange(new Control[] { lstAcc, lblPw, txtPw, btnOk, btnCancel });
            ClassLS.EbestReceive계좌검증 += ClassLS_EbestReceive계좌검증;
        }

        public void 포커스설정()
        {
            txtPw.Focus();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Acc acc = lstAcc.SelectedItem as Acc;
            if (acc == null) return;
            // The password is written onto the shared Acc object from BOYOO.accList before the
            // check. It therefore stays on that account even if the check fails.
            acc.계좌비밀번호 = txtPw.Text.Trim();
            검증중계좌 = acc;
            // This blocks a second request while one is pending. Only a failed result turns OK
            // back on.
            btnOk.Enabled = false;
            ClassLS.계좌검증(acc);
        }

        // 검증 결과는 다른 스레드에서 오므로 뷰어 스레드로 넘겨 처리
        private void ClassLS_EbestReceive계좌검증(bool _성공여부, string _txt)
        {
            // This check runs on the caller's thread, before any BeginInvoke call is made on a
            // viewer that has already been disposed.
            if (검증중계좌 == null || fView.IsDisposed) return;
            fView.BeginInvoke(new MethodInvoker(() =>
            {
                if (_성공여부)
                {
                    // On success the account is sent back through 닫기, with 계좌적용 true.
                    닫기(true, 검증중계좌);
                    return;
                }
                btnOk.Enabled = true;
                XtraMessageBox.Show("계좌 비밀번호 확인 실패\n" + _txt, "계좌선택");
                포커스설정();
            }));
        }

        private void 닫기(bool 계좌적용, Acc _acc)
        {
            // Unsubscribing first means the static event no longer reaches this control after it
            // is handed back. Without it, every later verification would still run this handler.
            ClassLS.EbestReceive계좌검증 -= ClassLS_EbestReceive계좌검증;
            fView.강제할당제거(this, 계좌적용, _acc);
        }
    }
}
