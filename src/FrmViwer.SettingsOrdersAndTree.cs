/*
 * Handles the viewer form's settings controls, sell and cancel order buttons, the holding tree and
 * grids, the log panel and form closing. Per-index settings controls carry their slot number in
 * Tag, and each handler uses that number to write into the matching Choojong array and to update
 * the matching label; pressing Enter in a text box triggers the matching button, so parsing and
 * range checks run in one place. Mouse-down handlers on the holding tree, holding grid and
 * pending-order grid set currentHave or currentNone and prefill the quantity boxes that the sell
 * and cancel buttons read. Selling takes quantity and price from those boxes and the focused tree
 * node, lowers 매도가능수량 on each HAVE, queues the order in TempOrderQueue and sends CSPAT00600
 * through ClassLS. Closing stops timers, releases the socket and writes the text files before
 * fCore.MyClose; it asks for confirmation first unless 자동리스타트여부 is set.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using COPYTRADE.Xing;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraWaitForm;
using Timer = System.Timers.Timer;

#endregion

namespace COPYTRADE
{
    public partial class FrmViwer : XtraForm
    {
        /// <summary>
        /// The Tag index selects the text box, the label and the slot in Choojong.추종매수포기호가잔량비율
        /// together. Text that does not parse is ignored with no message, and the setting stays as
        /// it was.
        /// </summary>
        void btnChoojongGiveUpRate_Click(object sender, EventArgs e)
        {
            SimpleButton button = sender as SimpleButton;
            if (button == null) return;

            if (button.Tag is int)
            {
                int index = (int)button.Tag;

                double tmp;
                if (double.TryParse(txtChoojongGiveUpRate[index].Text, out tmp))
                {
                    // The accepted range is above 0 and up to 10 inclusive. For example, "2.5" is
                    // stored as 2.5 and the label shows "2.500", while "0" or "12" shows the
                    // message and stores nothing.
                    if (tmp > 0 && tmp <= 10)
                    {
                        Choojong.추종매수포기호가잔량비율[index] = tmp;
                        lblChoojongGiveUpRate[index].Text = tmp.ToString("N3");
                    }
                    else
                    {
                        XtraMessageBox.Show("미체결포기비율은 0~10 사이어야 합니다.", "CopyTrade");
                    }
                }
            }
        }

        /// <summary>
        /// The checked state is stored straight into the slot given by Tag, with no validation. The
        /// label and value boxes are left untouched.
        /// </summary>
        void chkNoneGiveupTime_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chk = sender as CheckEdit;
            if (chk == null) return;

            if (chk.Tag is int)
            {
                int index = (int)chk.Tag;

                Choojong.미체결포기시간사용[index] = chk.Checked;


            }
        }

        /// <summary>
        /// Only Enter acts, and other keys pass through. It clicks the button at the same index, so
        /// the value is checked by btnNoneGiveupTime_Click and not here.
        /// </summary>
        void txtNoneGiveupTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TextEdit txt = sender as TextEdit;
                if (txt == null) return;

                if (txt.Tag is int)
                {
                    int index = (int)txt.Tag;

                    btnNoneGiveupTime[index].PerformClick();
                }
            }
        }

        /// <summary>
        /// Whole seconds only. Text such as "1.5" fails int.TryParse and is ignored with no
        /// message.
        /// </summary>
        void btnNoneGiveupTime_Click(object sender, EventArgs e)
        {
            SimpleButton button = sender as SimpleButton;
            if (button == null) return;

            if (button.Tag is int)
            {
                int index = (int)button.Tag;
                int tmp;
                if (int.TryParse(txtNoneGiveupTime[index].Text, out tmp))
                {
                    // The value must be from 1 to 10800 seconds, that is up to 3 hours. For
                    // example, 3600 is stored, and the label shows it with a thousands separator
                    // followed by " 초".
                    if (0 < tmp && tmp <= 10800)
                    {
                        Choojong.미체결포기시간[index] = tmp;
                        lblNoneGiveupTime[index].Text = tmp.ToString("N0") + " 초";
                    }
                    else
                    {
                        XtraMessageBox.Show("미체결포기시간은 0초~ 3시간 사이어야 합니다", "CopyTrade");
                    }
                }
            }
        }

        void chkNoneGiveupRatio_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chk = sender as CheckEdit;
            if (chk == null) return;

            if (chk.Tag is int)
            {
                int index = (int)chk.Tag;

                Choojong.미체결포기비율사용[index] = chk.Checked;
            }
        }

        /// <summary>
        /// Enter routes to the ratio button at the same index, in the same way as the time box.
        /// </summary>
        void txtNoneGiveupRatio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TextEdit txt = sender as TextEdit;
                if (txt == null) return;

                if (txt.Tag is int)
                {
                    int index = (int)txt.Tag;

                    btnNoneGiveupRatio[index].PerformClick();
                }
            }
        }

        void btnNoneGiveupRatio_Click(object sender, EventArgs e)
        {
            SimpleButton button = sender as SimpleButton;
            if (button == null) return;

            if (button.Tag is int)
            {
                int index = (int)button.Tag;

                double tmp;
                if (double.TryParse(txtNoneGiveupRatio[index].Text, out tmp))
                {
                    // The range matches the give-up rate above (0 exclusive, 10 inclusive), but
                    // the label uses two decimals plus " %". For example, 0.5 is shown as "0.50
                    // %".
                    if (tmp > 0 && tmp <= 10)
                    {
                        Choojong.미체결포기비율[index] = tmp;
                        lblNoneGiveupRatio[index].Text = tmp.ToString("N2") + " %";
                    }
                    else
                    {
                        XtraMessageBox.Show("미체결포기비율은 0 ~ 10 사이어야 합니다", "CopyTrade");
                    }
                }
            }
        }

        void chkChoojongMd_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chk = sender as CheckEdit;
            if (chk == null) return;

            if (chk.Tag is int)
            {
                int index = (int)chk.Tag;

                Choojong.추종매도가능[index] = chk.Checked;
            }
        }

        /// <summary>
        /// The top-level checkbox shares this handler with the per-index ones. It is matched by
        /// reference first and returns early, so its Tag is never read as an index.
        /// </summary>
        void chkAutoBojungMd_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chk = sender as CheckEdit;
            if (chk == null) return;

            if (chk == chkAutoBojungMd)
            {
                Choojong.자동보정매도가능최상단스위치 = chk.Checked;
                return;
            }

            if (chk.Tag is int)
            {
                int index = (int)chk.Tag;

                Choojong.자동보정매도가능[index] = chk.Checked;
            }
        }

        /// <summary>
        /// The checkbox is matched by reference. 임시자동로그인 is kept as the string "1" or "0", not as a
        /// bool. Any other sender is ignored.
        /// </summary>
        void chkEtc_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chk = sender as CheckEdit;
            if (chk == null) return;

            if (chk == chkSound)
            {
                Choojong.소리알림사용 = chk.Checked;
            }
            else if (chk == chkTelegram)
            {
                Choojong.텔레그램알림사용 = chk.Checked;
            }
            else if (chk == chkAutoLogin)
            {
                MySetting.임시자동로그인 = chk.Checked ? "1" : "0";
            }
            
        }

        #region 이벤트 메서드(TR)

        #region CSPAT00600 : 현물주문

        /// <summary>
        /// 매도 버튼
        /// </summary>
        void btnMd_Click(object sender, EventArgs e)
        {
            // Every order from this button uses this hoga type, fixed price and market alike. A
            // market sell is made by sending the stock's 하한가 as the price.
            string hogaType = "00"; // 호가유형코드(단일가)
            // -1 acts as "not entered". An empty quantity or price box leaves -1, which fails the
            // later "> 0" checks, so no order is sent and no message is shown.
            long price = -1;
            long jqty = -1;

            string strCnt = txtCntMd.Text.Trim();
            if (!string.IsNullOrEmpty(strCnt))
            {
                if (!long.TryParse(strCnt, out jqty))
                {
                    XtraMessageBox.Show("매도수량을 정확히 입력 바랍니다.", "CopyTrade");
                    return;
                }
            }

            // When the market radio is checked, the price box is not read at all; the price is
            // filled from 하한가 further down.
            if (!rdoMdSijangga.Checked)
            {
                string strPrice = txtPriceMdFix.Text.Trim();
                if (!string.IsNullOrEmpty(strPrice))
                {
                    if (!long.TryParse(strPrice, out price))
                    {
                        XtraMessageBox.Show("주문가격을 정확히 입력 바랍니다.", "CopyTrade");
                        return;
                    }
                }
            }

            TreeListNode focusedNode = treeList1.FocusedNode;
            if (focusedNode != null)
            {
                // Level 0 is the 운전자 group node. A sell there is refused with a log message, and
                // the quantity box is cleared.
                if (focusedNode.Level == 0)
                {
                    MyGlobal.RunEventTrProcess("운전자 그룹 노드에서는 매도 불가. 종목 또는 신용/현금 단위 노드를 선택하세요.");
                    txtCntMd.Text = "";
                    return;
                }

                // 레벨 1(종목 노드) 선택 시: 해당 종목의 신용/현금 자식 노드 모두 매도 (기존 보유 정보 합산 주문)
                if (focusedNode.Level == 1)
                {
                    ViewModelTree_HAVE vmL1 = treeList1.GetRow(focusedNode.Id) as ViewModelTree_HAVE;
                    if (vmL1 != null && vmL1.jm != null)
                    {
                        // The level-2 children of the selected stock node are sorted by 신용일자
                        // ascending, so the oldest dated rows are sold first. A row whose 신용일자 is
                        // DateTime.MaxValue, which the display handler shows as blank, sorts after
                        // every dated row.
                        var children = BindListHaveTree
                            .Where(x => x.ParentID == vmL1.ID && x.레벨 == 2)
                            .OrderBy(x => x.신용일자)
                            .ToList();
                        // On this path the requested quantity is not capped up front; instead it
                        // is spread over the children in the loop below.
                        if (children.Count > 0 && jqty > 0)
                        {
                            if (rdoMdSijangga.Checked)
                                price = vmL1.jm.하한가;
                            if (price > 0)
                            {
                                // Allocation example: jqty 150 with children of 매도가능수량 100 and 80
                                // sends 100 and then 50. If the children hold less than requested
                                // in total, the rest is dropped without a message. Children with
                                // nothing available or no jm are skipped.
                                long remaining = jqty;
                                foreach (ViewModelTree_HAVE vm in children)
                                {
                                    if (remaining <= 0) break;
                                    HAVE have = vm.have;
                                    if (have == null || have.jm == null) continue;
                                    if (have.매도가능수량 <= 0) continue;
                                    long maxCnt = System.Math.Min(remaining, have.매도가능수량);
                                    if (maxCnt <= 0) continue;
                                    remaining -= maxCnt;

                                    // 신용구분 0 maps to "000" and any other value to "101". The loan
                                    // date, in yyyyMMdd form, is sent only for the non-"000" type;
                                    // otherwise it is an empty string.
                                    string creditType = (have.신용구분 == 0) ? "000" : "101";
                                    string loanDate = "";
                                    if (creditType != "000")
                                        loanDate = have.신용일자.ToString("yyyyMMdd");
                                    // The available quantity is lowered before the order is sent,
                                    // so any later calculation against this HAVE already excludes
                                    // what was just ordered.
                                    have.매도가능수량조정(-maxCnt);
                                    TempOrderQueue.Enqueue매도(have.jm.종목코드, maxCnt, have.운전자);
                                    // The market is "NXT" only while chkNxt is checked, otherwise
                                    // "KRX". chkNxt is cleared after the loop, so NXT applies to a
                                    // single click.
                                    ClassLS.ToCSPAT00600(chkNxt.Checked ? "NXT" : "KRX", have.jm.종목코드, maxCnt.ToString(), price.ToString(), "1", hogaType, creditType, loanDate);
                                    string creditLabel = (have.신용구분 == 0) ? "현금" : "신용 " + have.신용일자.ToString("yyyy-MM-dd");
                                    MyGlobal.RunEventTrProcess(string.Format("매도주문 {0} ({1}), 수량:{2}, 가격:{3}", have.jm.종목명, creditLabel, maxCnt, price.ToString("N0")));
                                }
                                // chkNxt is reset only when a price was available. If price stayed
                                // at or below 0, no orders were sent and the box stays checked.
                                chkNxt.Checked = false;
                            }
                        }
                    }
                    txtCntMd.Text = "";
                    return;
                }

                // 레벨 2(신용/현금 자식 노드) 선택 시: 해당 항목만 매도
                ViewModelTree_HAVE vmL2 = treeList1.GetRow(focusedNode.Id) as ViewModelTree_HAVE;
                if (vmL2 != null)
                {
                    HAVE have = vmL2.have;
                    if (have != null)
                    {
                        if (have.jm != null)
                        {
                            // The quantity is capped at 매도가능수량. For example, entering 500 with 300
                            // available sends 300. A -1 from an empty box stays below every cap
                            // and is rejected by the check that follows.
                            if (jqty > have.매도가능수량) jqty = have.매도가능수량;

                            if (rdoMdSijangga.Checked)
                            {
                                price = have.jm.하한가;
                            }

                            if (price > 0 && jqty > 0)
                            {
                                string creditType = (have.신용구분 == 0) ? "000" : "101";
                                string loanDate = "";
                                if (creditType != "000")
                                {
                                    loanDate = have.신용일자.ToString("yyyyMMdd");
                                }
                            // The available quantity is reserved before sending, as on the level-1
                            // path.
                            have.매도가능수량조정(-jqty);
                                
                                TempOrderQueue.Enqueue매도(have.jm.종목코드, jqty, have.운전자);
                                ClassLS.ToCSPAT00600(chkNxt.Checked ? "NXT" : "KRX", have.jm.종목코드, jqty.ToString(), price.ToString(), "1", hogaType, creditType, loanDate);
                                MyGlobal.RunEventTrProcess(string.Format("매도주문 {0}, 수량:{1}, 가격:{2}", have.jm.종목명, jqty, price.ToString("N0")));
                                chkNxt.Checked = false;
                            }
                        }
                    }
                }
            }
            // The quantity box is cleared on every path that reaches here. The parse-error returns
            // above keep the text so it can be corrected.
            txtCntMd.Text = "";
        }

        #endregion

        #region CSPAT00800 : 현물정정취소

        /// <summary>
        /// 취소 버튼
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the handler runs and is re-enabled at the end,
            // whatever the outcome.
            btnCancel.Enabled = false;

            // A handle of -1 means no row is focused. Negative handles are skipped, so nothing is
            // sent.
            int rind = dgvNone.FocusedRowHandle;
            if (rind > -1)
            {
                ViewModel_NONE vm = dgvNone.GetRow(rind) as ViewModel_NONE;
                if (vm != null)
                {
                    NONE none = vm.none;
                    if (none != null)
                    {
                        if (none.jm != null)
                        {
                            string strCnt = txtCntCancel.Text.Trim();
                            if (!string.IsNullOrEmpty(strCnt))
                            {
                                long jqty;
                                if (long.TryParse(strCnt, out jqty))
                                {
                                    // The quantity is capped at 수정가능수량. For example, 50 entered
                                    // against 20 modifiable cancels 20; if 0 is modifiable,
                                    // nothing is sent.
                                    if (jqty > none.수정가능수량) jqty = none.수정가능수량;
                                    if (jqty > 0)
                                    {
                                        // The count is adjusted on the NONE before ToCSPAT00800 is
                                        // sent.
                                        none.수정가능수량조정(-1, jqty);
                                        ClassLS.ToCSPAT00800(none.주문번호, none.jm.종목코드, jqty.ToString());
                                        MyGlobal.RunEventTrProcess(string.Format("취소주문 {0}, 수량:{1}", none.jm.종목명, jqty));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Focus is removed so the next cancel needs a fresh row click, which also prefills the
            // count again through dgvNone_MouseDown.
            dgvNone.FocusedRowHandle = -1;
            btnCancel.Enabled = true;
            txtCntCancel.Text = "";
        }

        #endregion

        #endregion

        /// <summary>
        /// The price box can be edited only for a fixed-price sell. The silver background marks it
        /// as unused; on switching to fixed price it turns white and receives focus.
        /// </summary>
        private void rdoMdFix_CheckedChanged(object sender, EventArgs e)
        {
            txtPriceMdFix.Enabled = rdoMdFix.Checked;
            if (txtPriceMdFix.Enabled)
            {
                txtPriceMdFix.BackColor = Color.White;
                txtPriceMdFix.Focus();
            }
            else
            {
                txtPriceMdFix.BackColor = Color.Silver;
            }
        }

        /// <summary>
        /// Any cell hit moves focus to that cell. Only a left click on a node whose row has a HAVE
        /// with jm set selects it; every other click, including right clicks and group nodes, ends
        /// in ClearSelectionHave.
        /// </summary>
        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            TreeList tree = sender as TreeList;
            if (tree != null)
            {
                TreeListHitInfo h = tree.CalcHitInfo(e.Location);
                if (h.HitInfoType == HitInfoType.Cell && h.Node != null)
                {
                    tree.FocusedNode = h.Node;
                    tree.FocusedColumn = h.Column;

                    ViewModelTree_HAVE vm = treeList1.GetRow(tree.FocusedNode.Id) as ViewModelTree_HAVE;
                    if (vm != null)
                    {
                        HAVE have = vm.have;
                        if (have != null)
                        {
                            if (e.Button == MouseButtons.Left)
                            {
                                if (have.jm != null)
                                {
                                    currentHave = have;
                                    lblHave.Text = have.jm.종목코드 + " " + have.jm.종목명;
                                    // The quantity box is prefilled with the full sellable amount,
                                    // or left blank when it is 0 or less.
                                    if (have.매도가능수량 > 0)
                                    {
                                        txtCntMd.Text = have.매도가능수량.ToString();
                                    }
                                    else
                                    {
                                        txtCntMd.Text = "";
                                    }
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            ClearSelectionHave();
        }

        /// <summary>
        /// This is the flat holding grid's version of the tree selection. It sets the same
        /// currentHave, label and quantity box, so the sell button sees a selection from either
        /// view.
        /// </summary>
        private void dgvHave_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view != null)
            {
                GridHitInfo hi = view.CalcHitInfo(new Point(e.X, e.Y));
                if (hi.InRow)
                {
                    if (hi.RowHandle > -1)
                    {
                        view.FocusedRowHandle = hi.RowHandle;
                        view.FocusedColumn = hi.Column;

                        ViewModel_HAVE vm = view.GetRow(hi.RowHandle) as ViewModel_HAVE;
                        HAVE have = vm.have;
                        if (have != null)
                        {
                            if (e.Button == MouseButtons.Left)
                            {
                                if (have.jm != null)
                                {
                                    currentHave = have;
                                    lblHave.Text = have.jm.종목코드 + " " + have.jm.종목명;
                                    if (have.매도가능수량 > 0)
                                    {
                                        txtCntMd.Text = have.매도가능수량.ToString();
                                    }
                                    else
                                    {
                                        txtCntMd.Text = "";
                                    }
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            ClearSelectionHave();
        }

        /// <summary>
        /// Resets the holding selection and both of its display fields together.
        /// </summary>
        private void ClearSelectionHave()
        {
            currentHave = null;
            lblHave.Text = "";
            txtCntMd.Text = "";
        }

        /// <summary>
        /// Sets currentNone, which cancel uses. Unlike the holding prefill, 수정가능수량 is written even
        /// when it is 0.
        /// </summary>
        private void dgvNone_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view != null)
            {
                GridHitInfo hi = view.CalcHitInfo(new Point(e.X, e.Y));
                if (hi.InRow)
                {
                    if (hi.RowHandle > -1)
                    {
                        view.FocusedRowHandle = hi.RowHandle;
                        view.FocusedColumn = hi.Column;

                        ViewModel_NONE vm = view.GetRow(hi.RowHandle) as ViewModel_NONE;
                        NONE none = vm.none;
                        if (none != null)
                        {
                            if (none.jm != null)
                            {
                                currentNone = none;
                                lblNone.Text = none.jm.종목코드 + " " + none.jm.종목명;
                                txtCntCancel.Text = none.수정가능수량.ToString();
                                return;
                            }
                        }
                    }
                }
            }

            ClearSelectionNone();
        }

        private void ClearSelectionNone()
        {
            currentNone = null;
            lblNone.Text = "";
            txtCntCancel.Text = "";
        }

        /// <summary>
        /// Each click alternates between creating the log panel and removing it. A new panel is
        /// placed directly above panelControl2, sharing its left edge, and brought in front of
        /// other controls.
        /// </summary>
        private void lblprocess_Click(object sender, EventArgs e)
        {
            if (ucLog == null)
            {
                ucLog = new ucLog(this);
                this.Controls.Add(ucLog);
                ucLog.Location = new Point(panelControl2.Location.X, panelControl2.Location.Y - ucLog.Height);
                ucLog.BringToFront();
            }
            else
            {
                강제할당제거(ucLog);
            }
        }

        /// <summary>
        /// Removal runs through BeginInvoke, so it happens after the current event finishes. The
        /// field is set to null so the next click on lblprocess creates a new panel.
        /// </summary>
        public void 강제할당제거(ucLog _ucLog)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                this.Controls.Remove(_ucLog);
                _ucLog.Dispose();
                ucLog = null;
            });
        }


        #region 이벤트 핸들러(CoreLs)

        #region Global

        /// <summary>
        /// This may be raised from other threads, so the list and label updates are posted to the
        /// UI thread. An exception from BeginInvoke, for example if the handle goes away after the
        /// check, is swallowed.
        /// </summary>
        void MyGlobal_EventTrProcess(string _message)
        {
            // Dispose 중이거나 핸들 유효하지 않으면 무응답
            if (this.IsDisposed || this.Disposing || !this.IsHandleCreated) return;
            try
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    listTrMsg.Add(new MyLog(_message));
                    lblprocess.Text = _message;
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both branches run the same shutdown sequence: timers and events, then the socket, then
        /// the three text files, then fCore.MyClose. 자동리스타트여부 only skips the confirmation.
        /// </summary>
        private void FrmViwer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MySetting.자동리스타트여부)
            {
                타이머정지및이벤트해제();
                MySocket.연결정상해제();
                MyTxt.WriteTxt_Reset();
                MyTxt.WriteTxt_Acc();
                MyTxt.WriteTxt_Choojong(null);
                fCore.MyClose();
            }
            else
            {
                if (XtraMessageBox.Show("추종 매매를 종료 하시겠습니까?", "추종매매", MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                    타이머정지및이벤트해제();
                    MySocket.연결정상해제();
                    MyTxt.WriteTxt_Reset();
                    MyTxt.WriteTxt_Acc();
                    MyTxt.WriteTxt_Choojong(null);
                    fCore.MyClose();
                }
                else
                {
                    // Answering No cancels the close, and nothing is stopped or written.
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region TreeList
        /// <summary>
        /// Group rows at level 0 use the ft font. The three value columns turn red when 수익률 is
        /// positive and blue when it is negative; at exactly 0 they keep the default color.
        /// </summary>
        private void treeList1_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            ViewModelTree_HAVE vm = treeList1.GetRow(e.Node.Id) as ViewModelTree_HAVE;
            if (vm != null)
            {
                if (vm.레벨 == 0)
                {
                    e.Appearance.Font = ft;
                }
                string fieldName = e.Column.FieldName;
            
                if (fieldName == "평가금액" || fieldName == "평가손익" || fieldName == "수익률")
                {
                    if (vm.수익률 > 0)
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                    else if (vm.수익률 < 0)
                    {
                        e.Appearance.ForeColor = Color.Blue;
                    }
                }
            }
        }

        private void treeList1_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // "날짜 없음"은 빈 셀로 표시, 운전자 컬럼은 레벨0(운전자 그룹) 노드에서만 운전자 표시
            if (e.Column.FieldName == "신용일자")
            {
                // DateTime.MaxValue stands for "no date" in 신용일자, so it is shown as a blank cell
                // instead of the max date.
                if (e.Value is DateTime && (DateTime)e.Value == DateTime.MaxValue)
                {
                    e.DisplayText = "";
                }
            }
            else if (e.Column.FieldName == "운전자")
            {
                ViewModelTree_HAVE vm = treeList1.GetRow(e.Node.Id) as ViewModelTree_HAVE;
                if (vm != null)
                {
                    // 레벨0만 운전자 그룹 표시, 레벨1(종목)/2(신용단위)는 빈칸
                    if (vm.레벨 == 0) e.DisplayText = string.IsNullOrEmpty(vm.운전자) ? "없음" : vm.운전자;
                    else e.DisplayText = "";
                }
            }
            else if (e.Column.FieldName == "신용구분")
            {
                ViewModelTree_HAVE vm = treeList1.GetRow(e.Node.Id) as ViewModelTree_HAVE;
                if (vm != null && vm.레벨 == 1) e.DisplayText = "";  // 레벨1(종목)에는 신용구분 표시 안 함 (신용/현금은 레벨2에만)
            }
            else if (e.Column.FieldName == "종목명")
            {
                ViewModelTree_HAVE vm = treeList1.GetRow(e.Node.Id) as ViewModelTree_HAVE;
                if (vm != null && vm.레벨 == 2) e.DisplayText = "";  // 레벨2(신용/현금 행)에는 종목명 표시 안 함
            }
        }

        /// <summary>
        /// Order of 신용구분 values: "현금" before any other value. Two "신용" rows are compared by 신용일자,
        /// earliest first. Every other pair, such as two "현금" rows, compares equal.
        /// </summary>
        private void treeList1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == "신용구분")
            {
                string v1 = e.Node1.GetValue(e.Column) as string;
                string v2 = e.Node2.GetValue(e.Column) as string;
                int result = 0;
                // "현금"을 항상 "신용"보다 먼저 표시
                if (v1 == "현금" && v2 != "현금") result = -1;
                else if (v1 != "현금" && v2 == "현금") result = 1;
                else if (v1 == "신용" && v2 == "신용")
                {
                    // 신용끼리는 대출일(신용일자) 짧은 것(과거 날짜)이 위에 오도록
                    DateTime c1 = (DateTime)e.Node1.GetValue("신용일자");
                    // Both casts assume a DateTime is stored in 신용일자 for "신용" rows.
                    DateTime c2 = (DateTime)e.Node2.GetValue("신용일자");
                    result = c1.CompareTo(c2);
                }
                e.Result = result;
            }
            else if (e.Column.FieldName == "운전자")
            {
                // 운전자 없음(빈 값)을 항상 하단에 표시
                string v1 = e.Node1.GetValue(e.Column) as string ?? "";
                // A null value is turned into "" so that null and empty sort together.
                string v2 = e.Node2.GetValue(e.Column) as string ?? "";
                int result;
                bool isNone1 = string.IsNullOrEmpty(v1);
                bool isNone2 = string.IsNullOrEmpty(v2);
                // Non-empty names are compared ordinally, with empty values last. For example,
                // "B", "", "A" sort as "A", "B", "".
                if (v1 == v2) result = 0;
                else if (isNone1) result = 1;   // 빈 값은 항상 하단
                else if (isNone2) result = -1;  // 빈 값은 항상 하단
                else result = string.Compare(v1, v2, StringComparison.Ordinal);
                e.Result = result;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// The progress panel shows only while the socket is connected and an account has been
        /// chosen.
        /// </summary>
        private void progressPanel판단()
        {
            if (MySocket.isConnect && 계좌지정됨)
            {
                progressPanel1.Visible = true;
            }
            else
            {
                progressPanel1.Visible = false;
            }
        }

        /// <summary>폼과 모든 자식 컨트롤에 정규화(굴림) 폰트를 적용합니다.</summary>
        private void 정규화폰트적용(System.Windows.Forms.Control parent)
        {
            // Walks the control tree depth-first. A failed font change on one control does not
            // stop the walk into its children. A font size of 0 or less is replaced with 10.
            foreach (System.Windows.Forms.Control ctrl in parent.Controls)
            {
                try
                {
                    if (ctrl.Font != null && ctrl.Font.FontFamily.Name != "굴림")
                    {
                        float size = ctrl.Font.Size > 0 ? ctrl.Font.Size : 10f;
                        ctrl.Font = new System.Drawing.Font("굴림", size, ctrl.Font.Style,
                            System.Drawing.GraphicsUnit.Point, (byte)129);
                    }
                }
                catch
                {
                    // 폰트 설정 실패 시 무시 (Panel, TabPage 등 컨테이너 컨트롤)
                }
                정규화폰트적용(ctrl);
            }
        }

        /// <summary>
        /// Keeps FrmTest to a single window. The match is on the exact type, so a form derived from
        /// FrmTest would not count as already open.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // 이미 열린 FrmTest 창이 있으면 그 창만 앞으로
            foreach (System.Windows.Forms.Form open in System.Windows.Forms.Application.OpenForms)
            {
                if (open.GetType() == typeof(FrmTest))
                {
                    open.BringToFront();
                    open.Activate();
                    return;
                }
            }
            // The new FrmTest gets fCore and the pending-order grid view dgvNone.
            FrmTest X = new FrmTest(fCore, dgvNone);
            X.Show();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            ClassLS.TestForcePnlSend();
        }

        /// <summary>
        /// Disposes the designer components container before the base form's disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
