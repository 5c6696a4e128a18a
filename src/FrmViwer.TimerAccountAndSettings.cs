/*
 * Refreshes the main form on each timer tick and handles account switching and the follow-trading
 * setting controls. Ti_Tick runs housekeeping and pending cancels, updates the cash labels, and
 * syncs two bound lists from BOYOO snapshots. The holdings list becomes a three-level tree of 운전자
 * groups, then jm rows, then individual holdings, with totals rolled up from the bottom. The
 * open-order list is synced by 주문번호. Account changes go through 현재계좌변경처리, which disables
 * lblAccInfo until timer_AccChanged fires once. The setting handlers check the text of a control
 * chosen by its int Tag and write it into the matching Choojong array slot.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace COPYTRADE
{
    public partial class FrmViwer : XtraForm
    {
        /// <summary>
        /// Cancels the open orders that BOYOO.미체결포기리스트생성 gives up. The changeable quantity is
        /// reduced before sending, as btnCancel_Click does, so an order whose cancel is on its way is
        /// not cancelled twice.
        /// </summary>
        public static void 미체결포기취소()
        {
            foreach (NONE 포기 in BOYOO.미체결포기리스트생성())
            {
                long 취소수량 = 포기.수정가능수량;
                // Orders with no changeable quantity left are skipped, so a zero or negative
                // amount never reaches the cancel request.
                if (취소수량 <= 0) continue;
                포기.수정가능수량조정(-1, 취소수량);
                // The quantity goes out as a string, and it is the full changeable amount read
                // before the adjustment above.
                Xing.ClassLS.ToCSPAT00800(포기.주문번호, 포기.jm.종목코드, 취소수량.ToString());
            }
        }

        /// <summary>
        /// The steps run in a fixed order: housekeeping and pending cancels first, then labels,
        /// then the holdings tree, then the open-order grid, so the views reflect the state after
        /// that tick's cancels were sent.
        /// </summary>
        private void Ti_Tick(object? sender, EventArgs e)
        {
            progressPanel판단();
            자동운전자배정폴링();
            TempOrderQueue.CleanupOld();
            미체결포기취소();

            //현금
            lblCash.Text = (BOYOO.Cash).ToString("#,#");
            // BOYOO.운용금 is divided by 10000 before it is taken from the limit. For example, a
            // limit of 5000 and 운용금 of 20,000,000 give 5000 − 2000 = 3000.
            Choojong.운용금잔여 = Choojong.운용자금제한 - BOYOO.운용금 / 10000;
            lblCashUse.Text = Choojong.운용금잔여.ToString("N0");
            //잔고
            {
                // The array reference is read once, so the null check and the loop below use the
                // same snapshot even if BOYOO swaps it.
                HAVE[]? arrayHave = BOYOO.ArrayHave;
                if (arrayHave != null)
                {
                    List<HAVE> 리스트데이터 = new List<HAVE>();
                    // Only the first CntHave slots are read, from the highest index down, and null
                    // slots are skipped. The working list is therefore in reverse array order.
                    for (int i = BOYOO.CntHave - 1; i >= 0; i--)
                    {
                        if (arrayHave[i] != null)
                        {
                            리스트데이터.Add(arrayHave[i]!);
                        }
                    }
                    //1. 뷰모델에 있는 데이터가 원본에 없으면 삭제합니다 (L2에서 시작)
                    for (int i = BindListHaveTree.Count - 1; i >= 0; i--)
                    {
                        // First pass: only level-2 leaves are checked against the snapshot. Group
                        // rows are left for the clean-up passes further down. The loop walks
                        // backwards so RemoveAt never shifts a row that has not been visited yet.
                        var tmpVmodel = BindListHaveTree[i];
                        // 2-1. userModel의 Level이 2인 경우만 체크 (개별 종목)
                        if (tmpVmodel.레벨 == 2)
                        {
                            // 2-2. 원본 리스트에 정보가 없으면 삭제
                            var originalData = 리스트데이터.Find(x => x.jm == tmpVmodel.jm &&
                                    x.신용구분 == tmpVmodel.신용구분 && x.신용일자 == tmpVmodel.신용일자 &&
                                    (x.운전자 ?? "") == (tmpVmodel.have?.운전자 ?? ""));
                            // A leaf survives only if a holding matches on jm, 신용구분, 신용일자 and 운전자,
                            // with a null 운전자 treated as "" on both sides.
                            if (originalData == null)
                            {
                                BindListHaveTree.RemoveAt(i);
                                continue;
                            }
                        }
                    }
                    // Second pass: each holding gets a level-0 node for its 운전자, a level-1 node
                    // for its jm under that node, and a leaf. Rows that already exist are reused,
                    // not rebuilt.
                    for (int i = 0; i < 리스트데이터.Count; i++)
                    {
                        var tmpHave = 리스트데이터[i];

                        // [1단계] L0 운전자 노드 찾기 또는 생성
                        string 운전자키 = tmpHave.운전자 ?? "";
                        var parentL0 = BindListHaveTree.FirstOrDefault(x => x.레벨 == 0 && (x.운전자그룹 ?? "") == 운전자키);
                        if (parentL0 == null)
                        {
                            // A group node wraps an empty HAVE with no parent. Its grouping key is
                            // set afterwards, and the FirstOrDefault above uses that key to find
                            // it.
                            var virtualHave = new COPYTRADE.HAVE();
                            parentL0 = new ViewModelTree_HAVE(virtualHave, null);
                            parentL0.운전자그룹 = 운전자키;
                            BindListHaveTree.Add(parentL0);
                        }

                        // [2단계] L1 종목 노드 찾기 또는 생성 (운전자 하부로 배치)
                        // parentID까지 일치해야 다른 운전자의 같은 종목 노드를 잘못 공유하지 않음
                        var parentL1 = BindListHaveTree.FirstOrDefault(x => x.ParentID == parentL0.ID && x.jm == tmpHave.jm);
                        if (parentL1 == null)
                        {
                            var virtualHave = new COPYTRADE.HAVE();
                            virtualHave.jm = tmpHave.jm;
                            parentL1 = new ViewModelTree_HAVE(virtualHave, parentL0);
                            parentL1.신용구분 = null; // 부모는 상세 정보 없음
                            BindListHaveTree.Add(parentL1);
                        }

                        // 운전자 is not compared here because parentL1 already sits under the right
                        // 운전자 node. Matching on ParentID, jm, 신용구분 and 신용일자 is enough to avoid
                        // adding the same leaf twice.
                        bool exists = BindListHaveTree.Any(x => x.ParentID == parentL1.ID &&
                                                              x.jm == tmpHave.jm &&
                                                              x.신용구분 == tmpHave.신용구분 &&
                                                              x.신용일자 == tmpHave.신용일자);
                        if (!exists)
                        {
                            BindListHaveTree.Add(new ViewModelTree_HAVE(tmpHave, parentL1));
                        }
                    }
                    // 3. 자식이 없는 부모 노드 정리 후, L1/L0 집계
                    for (int i = BindListHaveTree.Count - 1; i >= 0; i--)
                    {
                        var tmpVmodel = BindListHaveTree[i];

                        // --- L1 노드 처리 ---
                        if (tmpVmodel.레벨 == 1)
                        {
                            var children = BindListHaveTree.Where(x => x.ParentID == tmpVmodel.ID).ToList();

                            if (children.Count == 0)
                            {
                                BindListHaveTree.RemoveAt(i);
                                continue;
                            }

                            long totalQty = children.Sum(x => x.보유수량);
                            long totalSellableQty = children.Sum(x => x.매도가능수량);
                            long totalBuyAmt = children.Sum(x => x.매입금액);
                            long totalCurrentAmt = children.Sum(x => x.평가금액);
                            long totalPl = children.Sum(x => x.평가손익);

                            tmpVmodel.보유수량 = totalQty;
                            tmpVmodel.매도가능수량 = totalSellableQty;
                            tmpVmodel.매입금액 = totalBuyAmt;
                            tmpVmodel.평가금액 = totalCurrentAmt;
                            tmpVmodel.평가손익 = totalPl;
                            // The average price is 매입금액 divided by 보유수량, truncated to a whole
                            // number. For example, 1,000,000 over 3 gives 333,333. A zero quantity
                            // gives 0 instead of dividing by zero.
                            tmpVmodel.평균매수단가 = tmpVmodel.보유수량 > 0 ? (long)((double)tmpVmodel.매입금액 / (double)tmpVmodel.보유수량) : 0;

                            if (tmpVmodel.매입금액 > 0)
                            {
                                // The return is 평가손익 × 100 / 매입금액 minus 0.18, then cut (not
                                // rounded) to two decimals toward zero. For example, 12,345 on
                                // 1,000,000 gives 1.2345 − 0.18 = 1.0545, which becomes 1.05. If
                                // 매입금액 is not positive, the return is 0.
                                tmpVmodel.수익률 = ((double)tmpVmodel.평가손익 * 100.0) / (double)tmpVmodel.매입금액 - 0.18;
                                tmpVmodel.수익률 = Math.Truncate(tmpVmodel.수익률 * 100.0) / 100.0;
                            }
                            else
                            {
                                tmpVmodel.수익률 = 0;
                            }
                        }
                    }
                    // Fourth pass: the children of a level-0 node are its level-1 rows only. A 운전자
                    // whose level-1 rows were all removed in the previous pass is removed here.
                    // The totals and return use the same formulas as at level 1.
                    for (int i = BindListHaveTree.Count - 1; i >= 0; i--)
                    {
                        var tmpVmodel = BindListHaveTree[i];
                        if (tmpVmodel.레벨 == 0)
                        {
                            var children = BindListHaveTree.Where(x => x.ParentID == tmpVmodel.ID).ToList();
                            if (children.Count == 0)
                            {
                                BindListHaveTree.RemoveAt(i);
                                continue;
                            }

                            long totalQty = children.Sum(x => x.보유수량);
                            long totalSellableQty = children.Sum(x => x.매도가능수량);
                            long totalBuyAmt = children.Sum(x => x.매입금액);
                            long totalCurrentAmt = children.Sum(x => x.평가금액);
                            long totalPl = children.Sum(x => x.평가손익);

                            tmpVmodel.보유수량 = totalQty;
                            tmpVmodel.매도가능수량 = totalSellableQty;
                            tmpVmodel.매입금액 = totalBuyAmt;
                            tmpVmodel.평가금액 = totalCurrentAmt;
                            tmpVmodel.평가손익 = totalPl;
                            tmpVmodel.평균매수단가 = tmpVmodel.보유수량 > 0 ? (long)((double)tmpVmodel.매입금액 / (double)tmpVmodel.보유수량) : 0;

                            if (tmpVmodel.매입금액 > 0)
                            {
                                tmpVmodel.수익률 = ((double)tmpVmodel.평가손익 * 100.0) / (double)tmpVmodel.매입금액 - 0.18;
                                tmpVmodel.수익률 = Math.Truncate(tmpVmodel.수익률 * 100.0) / 100.0;
                            }
                            else
                            {
                                tmpVmodel.수익률 = 0;
                            }
                        }
                    }

                    // L0 운전자 노드 펼치기
                    if (BindListHaveTree.Count > 0)
                    {
                        // The walk covers every node, but only level-0 nodes are ever set to
                        // expanded. Nodes the user collapsed at other levels are left as they are.
                        펼치기_L0L1_새노드(treeList1.Nodes);
                    }
                }
            }

            // 미체결
            {
                // Open orders are keyed by 주문번호 alone. Rows whose order is gone are removed, and
                // unseen orders are added. Existing ViewModel_NONE rows are kept, not recreated.
                NONE[]? arrayNone = BOYOO.ArrayNone;
                if (arrayNone != null)
                {
                    List<NONE> 리스트데이터 = new List<NONE>();
                    for (int i = BOYOO.CntNone - 1; i >= 0; i--)
                    {
                        if (arrayNone[i] != null)
                        {
                            리스트데이터.Add(arrayNone[i]!);
                        }
                    }
                    //1. 뷰모델에 있는 데이터가 원본에 없으면 삭제합니다.
                    for (int i = BindListNone.Count - 1; i >= 0; i--)
                    {
                        var tmpVmodel = BindListNone[i];
                        // 2-2. 원본 리스트에 정보가 없으면 삭제.
                        var originalData = 리스트데이터.Find(x => x.주문번호 == tmpVmodel.주문번호);
                        if (originalData == null)
                        {
                            BindListNone.RemoveAt(i);
                            continue;
                        }
                    }
                    for (int i = 0; i < 리스트데이터.Count; i++)
                    {
                        var tmpNone = 리스트데이터[i];

                        bool exists = BindListNone.Any(x => x.주문번호 == tmpNone.주문번호);
                        if (!exists)
                        {
                            BindListNone.Add(new ViewModel_NONE(tmpNone));
                        }
                    }
                }
            }

            // Only the open-order grid is refreshed explicitly here. The holdings tree is not
            // refreshed in this method.
            dgvNone.RefreshData();
        }

        /// <summary>
        /// Each call attaches another Tick handler to timer_AccChanged. The interval set here
        /// decides how long lblAccInfo stays disabled after an account change.
        /// </summary>
        private void 계좌변경타이머초기화()
        {
            // 4. 이벤트 핸들러 연결
            timer_AccChanged.Tick += new System.EventHandler(Timer_AccChanged_Tick);

            // 5. 타이머 설정
            if (MySetting.이베스트실서버여부) timer_AccChanged.Interval = 1100; else timer_AccChanged.Interval = 5100;
        }

        private void lblAccInfo_Click(object? sender, EventArgs e)
        {
            // A new ucAcc is created on every click. 강제할당제거 is what removes and disposes it and
            // clears the field.
            ucAcc = new ucAcc(this, currAcc);
            Controls.Add(ucAcc);
            // 계좌정보 라벨 바로 아래에 위치
            this.ucAcc.Location = new System.Drawing.Point(lblAccInfo.Location.X, lblAccInfo.Location.Y + lblAccInfo.Height + 5);
            ucAcc.BringToFront(); // 부모 컨테이너에서 최상단에 표시하려면 사용
            ucAcc.포커스설정();
        }

        // nodes 아래의 레벨 0(운전자) 노드를 재귀적으로 찾아 펼침 상태로 설정.
        private void 펼치기_L0L1_새노드(TreeListNodes nodes)
        {
            // This is a depth-first walk: each node is checked, then its child collection is
            // walked with the same method.
            if (nodes == null) return;
            foreach (TreeListNode node in nodes)
            {
                // GetRow maps the tree node back to its bound ViewModelTree_HAVE. Rows of any
                // other type give null and are skipped.
                var m = treeList1.GetRow(node.Id) as ViewModelTree_HAVE;
                if (m != null && m.레벨 == 0 && !node.Expanded)
                {
                    node.Expanded = true;
                }
                펼치기_L0L1_새노드(node.Nodes);
            }
        }

        private void simpleButton2_Click(object? sender, EventArgs e)
        {
            // 운전자 보유 데이터를 재요청하고 최대 3초간 수신을 기다린 뒤 조회 폼을 연다.
            // - 소켓 미연결 시 전체 운전자를 옛 데이터로 표시하는 폼을 즉시 연 뒤 return
            // - 타임아웃 시 미수신 운전자는 이전 값으로 복원하고 그 목록을 폼에 전달
            string[] DRIVERS = new[] { "A", "B", "C", "D", "E", "F", "G" };

            // 소켓 미연결 시: 지금까지 집계된 내용을 모두 옛 데이터로 표시
            if (!MySocket.isConnect)
            {
                // With no socket, every driver is reported as stale and no request is sent.
                var allSet = new System.Collections.Generic.HashSet<string>(DRIVERS);
                Open운전자보유조회폼(allSet, "");
                return;
            }

            // 연결 정상 — 최대 3초 수신 대기 후 폼 표시
            var btn = sender as DevExpress.XtraEditors.SimpleButton;
            if (btn != null) btn.Enabled = false;   // 중복 클릭 방지

            // 각 운전자의 현재 보유 데이터 백업
            var backup = new System.Collections.Generic.Dictionary<string, 운전자보유스냅샷>();
            // The backup is taken before the data is cleared, so a null result afterwards means
            // that driver has not replied yet, and the old value can still be put back.
            foreach (var x in DRIVERS)
                backup[x] = MyGlobal.운전자보유가져오기(x);

            // 수신 여부 판단을 위해 보유 데이터 초기화
            MyGlobal.운전자보유클리어();

            MySocket.운전요청보내기();
            MyGlobal.RunEventTrProcess("운전자 보유 데이터 재요청 — 응답 대기 중(3초)...");

            var 시작시각 = System.DateTime.Now;
            // A Windows Forms timer raises Tick on the UI thread, so the lambda can safely touch
            // btn and open the modal form. It captures backup, 시작시각 and btn.
            var ti대기 = new System.Windows.Forms.Timer { Interval = 200 };   // 200ms 폴링
            ti대기.Tick += (s, ev) =>
            {
                bool 전부수신 = true;
                foreach (var x in DRIVERS)
                {
                    if (MyGlobal.운전자보유가져오기(x) == null) { 전부수신 = false; break; }
                }
                // Time is measured from the wall clock and checked only every 200 ms, so the
                // actual wait can run slightly past 3 seconds.
                bool 타임아웃 = (System.DateTime.Now - 시작시각).TotalSeconds > 3;
                if (전부수신 || 타임아웃)
                {
                    // The timer is stopped and disposed before ShowDialog. The modal loop keeps
                    // pumping messages, and a running timer would otherwise re-enter this handler
                    // and open further forms.
                    ti대기.Stop();
                    ti대기.Dispose();
                    if (btn != null) btn.Enabled = true;          // 버튼 다시 활성화

                    // 미수신 운전자: 백업(이전 값) 복원 + stale 집합에 담아 폼에 전달
                    var staleDrivers = new System.Collections.Generic.HashSet<string>();
                    if (타임아웃 && !전부수신)
                    {
                        foreach (var x in DRIVERS)
                        {
                            // Only drivers that had earlier data are restored and listed as stale.
                            // A driver that had no backup and did not reply stays empty and is not
                            // listed.
                            if (MyGlobal.운전자보유가져오기(x) == null && backup[x] != null)
                            {
                                // 백업 값으로 복원
                                MyGlobal.운전자보유복원(x, backup[x].시각, backup[x].수신시각, backup[x].항목들);
                                staleDrivers.Add(x);
                            }
                        }
                        // 수행 상황(타임아웃과 stale 운전자)을 로그에 표기
                        MyGlobal.RunEventTrProcess("운전자 보유 3초 타임아웃 — 도착 안 함: " + string.Join(",", staleDrivers) + " (옛 데이터 표시)");
                    }
                    else
                    {
                        MyGlobal.RunEventTrProcess("운전자 보유 데이터 수신 완료");
                    }

                    // 타임아웃일 때만 사유를 폼에 전달
                    Open운전자보유조회폼(staleDrivers, 타임아웃 && !전부수신 ? "3초 타임아웃" : null);
                }
            };
            ti대기.Start();
        }

        /// <summary>
        /// 운전자별 보유 조회 폼을 모달로 띄우고 닫힐 때까지 대기.
        /// staleDrivers가 하나라도 있으면 타이틀에 해당 운전자 명단과 사유를 표시.
        /// </summary>
        private void Open운전자보유조회폼(System.Collections.Generic.HashSet<string> _staleDrivers, string _staleReason)
        {
            // The using block disposes the form and its ucDriverHave once the modal dialog closes.
            using (var 폼 = new XtraForm())
            {
                // 타이틀에 옛 데이터 운전자 명단과 사유 표시
                string 사유 = (_staleDrivers != null && _staleDrivers.Count > 0)
                    ? " — 옛 데이터: " + string.Join(",", _staleDrivers) + " (" + _staleReason + ")"
                    : "";
                폼.Text = "운전자 보유 조회" + 사유;
                폼.Size = new System.Drawing.Size(880, 650);
                폼.StartPosition = FormStartPosition.CenterParent;
                폼.LookAndFeel.UseDefaultLookAndFeel = false;   // 기본 스킨 대신 지정 스킨 고정
                폼.LookAndFeel.SkinName = "DevExpress Style";

                // The stale set is also handed to the view, in addition to appearing in the title.
                var view = new ucDriverHave(_staleDrivers);
                view.Dock = DockStyle.Fill;
                폼.Controls.Add(view);

                폼.ShowDialog(this);    // 모달
            }
        }

        /// <summary>
        /// Runs 자동운전자배정실행 at once with a null argument, without waiting for the polling that
        /// Ti_Tick does.
        /// </summary>
        private void btnFindDriver_Click(object? sender, EventArgs e)
        {
            // 수동 버튼: 즉시 배정
            자동운전자배정실행(null);
        }

        /// <summary>
        /// Fires once: it stops itself and re-enables the label. Together with 현재계좌변경처리, this
        /// blocks another account change for one interval.
        /// </summary>
        private void Timer_AccChanged_Tick(object? sender, EventArgs e)
        {
            timer_AccChanged.Stop();
            lblAccInfo.Enabled = true;
        }
        
        /// <summary>
        /// Removal and disposal are queued with BeginInvoke, so the control is not torn down while
        /// the call that passed it in is still running. The account is applied first, and only when
        /// 계좌적용 is true.
        /// </summary>
        public void 강제할당제거(ucAcc _ucAcc, bool 계좌적용, Acc _acc)
        {
            if (계좌적용 == true)
            {
                현재계좌변경처리(_acc);
            }
            BeginInvoke(new MethodInvoker(() =>
            {
                Controls.Remove(_ucAcc);
                _ucAcc.Dispose();
                ucAcc = null;
            }));
        }
        private void BOYOO_자동계좌설정이벤트(Acc _acc)
        {
            // Both the BOYOO event and the manual picker go through the same path, so the two ways
            // of setting the account behave alike.
            현재계좌변경처리(_acc);
        }

        private void 현재계좌변경처리(Acc _acc)
        {
            // The BOYOO account fields and currAcc are set on the calling thread, before the
            // request is sent and before any UI update.
            BOYOO.계좌번호 = _acc.계좌번호;
            BOYOO.계좌비밀번호 = _acc.계좌비밀번호;
            currAcc = _acc;
            Xing.ClassLS.RequestCashHaveNone(currAcc);

            // All control changes are marshalled to the UI thread, so this method can be called
            // from a thread that does not own the form.
            BeginInvoke(new MethodInvoker(() =>
            {
                계좌지정됨 = true;
                progressPanel판단();
                lblAccInfo.Text = _acc.계좌번호 + " " + _acc.계좌별명;
                lblAccInfo.Enabled = false;
                timer_AccChanged.Start();
            })); // UI 스레드
        }

        private void txtCash_KeyDown(object? sender, KeyEventArgs e)
        {
            // Enter in txtCash clicks btnCash, so the same range check applies.
            if (e.KeyCode == Keys.Return)
            { btnCash.PerformClick(); }
        }

        private void btnCash_Click(object? sender, EventArgs e)
        {
            var clickedButton = sender as SimpleButton;
            // Handles only btnCash. A click from any other button wired to this handler does
            // nothing.
            if (clickedButton == btnCash) //펀드운용금액 변경
            {
                if (long.TryParse(txtCash.Text, out var _d))
                {
                    // Accepts 1 to 99,999,999. Zero, negatives and unparsable text change nothing.
                    // lblCashUse shows the new limit until the next tick replaces it with the
                    // remaining amount.
                    if(0 < _d && _d < 100000000)
                    {
                        Choojong.운용자금제한 = _d;
                        lblCashUse.Text = _d.ToString("N0");
                    }
                    else
                    {
                        XtraMessageBox.Show($"유효한 금액 입력 바랍니다 (1만원 ~ 1조원)", "CopyTrade");
                    }
                }
            }
        }

        private void chkMsMd_CheckedChanged(object? sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;
            // Only chkMs sets the buy switch. Any other CheckEdit wired here sets the sell switch.
            if (checkEdit != null)
                if (checkEdit == chkMs)
                    Choojong.추종매수가능최상단스위치 = checkEdit.Checked;
                else
                    Choojong.추종매도가능최상단스위치 = checkEdit.Checked;
        }

        //배율
        private void txtChoojongRate_KeyDown(object? sender, KeyEventArgs e)
        {
            // Enter forwards to the button at the same Tag index, so both controls need matching
            // int Tags for the value to be applied.
            if (e.KeyCode == Keys.Return)
            {
                TextEdit? txtBox = sender as TextEdit;
                if (txtBox != null)
                {
                    if (txtBox.Tag is int index)
                    {
                        btnChoojongRate[index].PerformClick();
                    }
                }
            }
        }

        private void btnChoojongRate_Click(object? sender, EventArgs e)
        {
            SimpleButton? btn = sender as SimpleButton;
            if (btn != null)
            {
                if (btn.Tag is int index)
                {
                    // Accepts values above 0 up to 10. For example, "1.5" is stored as 1.5 and
                    // shown as "1.50 배". Out-of-range input puts the focus back on the box.
                    // Unparsable text is ignored without a message.
                    if (double.TryParse(txtChoojongRate[index].Text, out double _배율))
                    {
                        if (0 < _배율 && _배율 <= 10)
                        {
                            Choojong.추종배율[index] = _배율;
                            lblChoojongRate[index].Text = _배율.ToString("0.00") + " 배";
                        }
                        else
                        {
                            XtraMessageBox.Show($"추종배율은 0 ~ 10 사이어야 합니다", "CopyTrade");
                            txtChoojongRate[index].Focus();
                        }
                    }
                }
            }
        }

        //추종매수 가능
        private void chkChoojongMs_CheckedChanged(object? sender, EventArgs e)
        {
            CheckEdit? checkEdit = sender as CheckEdit;
            if (checkEdit != null)
            {
                if (checkEdit.Tag is int index)
                {
                    Choojong.추종매수가능[index] = checkEdit.Checked;
                }
            }
        }

        //현물/신용
        private void chkChoojongMargin_CheckedChanged(object? sender, EventArgs e)
        {
            CheckEdit? checkEdit = sender as CheckEdit;
            if (checkEdit != null)
            {
                if (checkEdit.Tag is int index)
                {
                    Choojong.신용사용여부[index] = checkEdit.Checked;
                }
            }
        }

        //지정가 비율
        private void chkMsRatio_CheckedChanged(object? sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;
            if (checkEdit != null)
            {
                if (checkEdit.Tag is int index)
                {
                    // This writes the opposite of the box state into the same flag that
                    // chkMsTick_CheckedChanged sets directly. Whichever of the two boxes changed
                    // last decides the flag for that index.
                    Choojong.지정가틱매수사용[index] = !checkEdit.Checked; // 반대로 적용.
                }
            }
        }

        private void txtMsRatio_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TextEdit? txtBox = sender as TextEdit;
                if (txtBox != null)
                {
                    if (txtBox.Tag is int index)
                    {
                        btnMsRatio[index].PerformClick();
                    }
                }
            }
        }
        private void btnMsRatio_Click(object? sender, EventArgs e)
        {
            SimpleButton? btn = sender as SimpleButton;
            if (btn != null)
            {
                if (btn.Tag is int index)
                {
                    if (double.TryParse(txtMsRatio[index].Text, out double _rate))
                    {
                        // Accepts values above 0 up to 10. For example, 0.5 is shown as "0.50 %".
                        // Unparsable text is ignored.
                        if (_rate > 0 && _rate <= 10)
                        {
                            Choojong.지정가비율[index] = _rate;
                            lblMsRatio[index].Text = _rate.ToString("N2") + " %";
                        }
                        else
                        {
                            XtraMessageBox.Show($"n% 위로 매수주문: n은 0~10 사이어야 합니다.", "CopyTrade");
                        }
                    }
                }
            }
        }


        //틱
        private void chkMsTick_CheckedChanged(object? sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;
            if (checkEdit != null)
            {
                if (checkEdit.Tag is int index)
                {
                    Choojong.지정가틱매수사용[index] = checkEdit.Checked;
                }
            }
        }

        private void txtMsTick_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TextEdit? txtBox = sender as TextEdit;
                if (txtBox != null)
                {
                    if (txtBox.Tag is int index)
                    {
                        btnMsTick[index].PerformClick();
                    }
                }
            }
        }
        private void btnMsTick_Click(object? sender, EventArgs e)
        {
            SimpleButton? btn = sender as SimpleButton;
            if (btn != null)
            {
                if (btn.Tag is int index)
                {
                    if (int.TryParse(txtMsTick[index].Text, out int _tik))
                    {
                        // Only whole numbers from 1 to 20 are stored. For example, "3" is shown as
                        // "3 틱".
                        if (_tik > 0 && _tik <= 20)
                        {
                            Choojong.지정가틱[index] = _tik;
                            lblMsTick[index].Text = _tik.ToString("N0") + " 틱";
                        }
                        else
                        {
                            XtraMessageBox.Show($"n틱 위로 매수주문: n은 0~20 사이어야 합니다.", "CopyTrade");
                        }
                    }
                }
            }
        }

        private void chkChoojongGiveUpValue_CheckedChanged(object? sender, EventArgs e)
        {
            CheckEdit? checkEdit = sender as CheckEdit;
            if (checkEdit != null)
            {
                if (checkEdit.Tag is int index)
                {
                    Choojong.추종스위치_매수포기금액[index] = checkEdit.Checked;
                }
            }
        }
        private void txtChoojongGiveUpValue_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TextEdit? txtBox = sender as TextEdit;
                if (txtBox != null)
                {
                    if (txtBox.Tag is int index)
                    {
                        btnChoojongGiveUpValue[index].PerformClick();
                    }
                }
            }
        }

        private void btnChoojongGiveUpValue_Click(object? sender, EventArgs e)
        {
            SimpleButton? clickedButton = sender as SimpleButton;
            if (clickedButton != null)
            {
                if (clickedButton.Tag is int index)
                {
                    if (long.TryParse(txtChoojongGiveUpValue[index].Text, out var _d))
                    {
                        // Accepts 1 to 99,999,999. The label adds a 만원 suffix to the stored
                        // number.
                        if (0L < _d && _d < 100000000L)
                        {
                            Choojong.추종매수포기호가잔량금액[index] = _d;
                            lblGiveUpValue[index].Text = _d.ToString("N0") + " 만원";
                        }
                        else
                        {
                            XtraMessageBox.Show($"유효한 금액 입력 바랍니다 (1만원 ~ 1조원)", "CopyTrade");
                        }
                    }
                }
            }
        }

        private void chkChoojongGiveUpRate_CheckedChanged(object? sender, EventArgs e)
        {
            CheckEdit? checkEdit = sender as CheckEdit;
            if (checkEdit != null)
            {
                if (checkEdit.Tag is int index)
                {
                    // Each index has its own switch, so toggling one box affects only the Choojong
                    // entry at its Tag.
                    Choojong.추종스위치_매수포기비율[index] = checkEdit.Checked;
                }
            }
            
        }
        private void txtChoojongGiveUpRate_KeyDown(object? sender, KeyEventArgs e)
        {
            // Enter forwards to btnChoojongGiveUpRate at the same Tag index, as the other indexed
            // text boxes do.
            if (e.KeyCode == Keys.Return)
            {
                TextEdit? txtBox = sender as TextEdit;
                if (txtBox != null)
                {
                    if (txtBox.Tag is int index)
                    {
                        btnChoojongGiveUpRate[index].PerformClick();
                    }
                }
            }
        }
    }
}
