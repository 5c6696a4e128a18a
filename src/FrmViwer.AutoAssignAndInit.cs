/*
 * Sets up the viewer form and runs two automatic jobs keyed by the 운전자 letters A to G. The
 * constructor starts the 1-second timer, binds the two lists to the grid and tree, groups the
 * per-운전자 controls into index-tagged arrays, fills them from Choojong settings and subscribes to
 * events. A successful 0424 receive sends the subscription settings and sets the flag that lets
 * 자동운전자배정폴링 run MyTxt.Apply운전자자동배정 once per 운전자 as soon as its snapshot exists. An hourly timer
 * asks for fresh 운전자 data, waits up to about 3 seconds, then sells, per 종목, the part of the own
 * holding above the scaled 운전자 holding. Adding a level-0 tree row triggers node expansion twice,
 * once at once and once posted to the message queue.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace COPYTRADE
{
    public partial class FrmViwer : XtraForm
    {
        #region Binding

        /// <summary>
        /// Data source of treeList1; 바인딩초기화 hooks its ListChanged so that newly added level-0 rows
        /// get expanded.
        /// </summary>
        BindingList<ViewModelTree_HAVE> BindListHaveTree { get; set; } = new BindingList<ViewModelTree_HAVE>();
        BindingList<ViewModel_NONE> BindListNone { get; set; } = new BindingList<ViewModel_NONE>();

        /// <summary>
        /// The field initializer copies the reference, so this is the same BindingList instance as
        /// MyGlobal.listTrMsg, not a copy of its items.
        /// </summary>
        public BindingList<MyLog> listTrMsg = MyGlobal.listTrMsg;
        // 계좌 지정 여부
        bool 계좌지정됨 = false;
        // 트리 노드 초기 처리(펼치기) 완료 ID
        private HashSet<int> 트리노드초기처리완료IDs = new HashSet<int>();

        #region 운전자 자동배정 폴링

        /// <summary>
        /// Set to true only in ClassLS_EbestReceive0424 on success and never reset here, so once
        /// open the polling gate stays open for the life of the form.
        /// </summary>
        private bool 자동배정0424완료 = false;
        /// <summary>
        /// Holds the 운전자 keys that have already been attempted, whether or not the assignment
        /// succeeded, so each key runs at most once per form instance.
        /// </summary>
        private readonly HashSet<string> 자동배정완료운전자 = new HashSet<string>();

        /// <summary>
        /// Subscribed in the constructor. On failure nothing changes and polling stays closed. On
        /// success a subscription-send exception is only logged and does not undo the flag.
        /// </summary>
        private void ClassLS_EbestReceive0424(bool _success, string _msg)
        {
            if (_success)
            {
                자동배정0424완료 = true;
                // 0424 통과 → 구독설정 전송
                try { MySocket.구독설정_보내기(); } catch (Exception ex) { MyGlobal.RunEventTrProcess("구독설정 송신 실패: " + ex.Message); }
            }
        }

        /// <summary>
        /// Each call does nothing until the 0424 flag is set. After that it tries every key not yet
        /// attempted whose snapshot has arrived. A key whose snapshot is still null is left for a
        /// later call.
        /// </summary>
        private void 자동운전자배정폴링()
        {
            if (!자동배정0424완료) return;

            string[] 운전자들 = { "A", "B", "E", "C", "D", "F", "G" };
            foreach (string 운전자 in 운전자들)
            {
                if (자동배정완료운전자.Contains(운전자)) continue; // 이미 성공 — skip
                var 스냅샷 = MyGlobal.운전자보유가져오기(운전자);
                if (스냅샷 == null) continue; // 데이터 미수신 — 재시도 대기

                // 첫 발동 — 재시도 무한루프 방지용 마킹
                자동배정완료운전자.Add(운전자);
                // The call catches its own exceptions, so a failure for one key does not stop the
                // loop for the remaining keys.
                자동운전자배정실행(운전자);
            }
        }

        /// <summary>
        /// _운전자 may be null, which gives an empty log tag. "A" gives " [A]". The three counts
        /// returned by MyTxt.Apply운전자자동배정 are only logged. Clearing the expanded-ID set lets tree
        /// nodes be expanded again after the assignment.
        /// </summary>
        private void 자동운전자배정실행(string _운전자 = null)
        {
            string 운전자태그 = _운전자 != null ? $" [{_운전자}]" : "";
            try
            {
                var (종목수, 수량, 미매칭) = MyTxt.Apply운전자자동배정(_운전자);
                트리노드초기처리완료IDs.Clear(); // 종목 추가/제거 가능 → 펼치기 다시
                MyGlobal.RunEventTrProcess($"자동 운전자배정{운전자태그}: 종목 {종목수}건 / 수량 {수량:N0}주 / 미매칭 {미매칭}건");
            }
            catch (Exception ex)
            {
                MyGlobal.RunEventTrProcess($"자동 운전자배정{운전자태그} 실패: {ex.Message}");
            }
        }

        #endregion

        #region 주기적 자동보정매도 (운전자 vs 시청 편차)

        private System.Windows.Forms.Timer ti자동보정매도 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Both the 200 ms wait timer and 자동보정매도실행 treat a snapshot whose 수신시각 is earlier than this
        /// value as stale. It starts at DateTime.MinValue, so before the first tick any snapshot
        /// would count as fresh.
        /// </summary>
        private DateTime 자동보정매도_요청시각 = DateTime.MinValue;

        private void 자동보정매도타이머초기화()
        {
            // 시작 직후엔 발동 X — Tick 시점에 toggle 확인 후 발동
            ti자동보정매도.Interval = 3600000; // 60분
            // Called once from the constructor. A second call would add another Tick handler, and
            // each tick would then run twice.
            ti자동보정매도.Tick += new EventHandler(Ti자동보정매도_Tick);
            ti자동보정매도.Start();
        }

        /// <summary>
        /// Each hourly tick checks the top switch and the connection, records the request time,
        /// asks for 운전자 data and starts a short-lived polling timer that triggers the sell at most
        /// once.
        /// </summary>
        private void Ti자동보정매도_Tick(object sender, EventArgs e)
        {
            // 최상단 스위치 OFF → 진행 X
            if (!Choojong.자동보정매도가능최상단스위치)
            {
                MyGlobal.RunEventTrProcess("자동보정매도 skip: 최상단 스위치 OFF");
                return;
            }

            // 서버 연결 확인 — 미연결 상태면 발동 X
            if (!MySocket.isConnect)
            {
                MyGlobal.RunEventTrProcess("자동보정매도 skip: 서버 미연결");
                return;
            }

            {
                // Must be recorded before the request is sent, so that a reply arriving
                // immediately is newer than this time and counts as fresh.
                자동보정매도_요청시각 = DateTime.Now;

                // 운전자 데이터 재요청
                MySocket.운전요청보내기();
                MyGlobal.RunEventTrProcess("자동보정매도: 운전자 데이터 재요청 (3초 대기)");

                // 먼저 끝난 쪽으로 진행 — A~G 모두 응답 도착 시 즉시 발동, 3초 가드는 응답 못 받는 종목 fallback
                var ti대기 = new System.Windows.Forms.Timer { Interval = 200 };
                // Runs every 200 ms. All seven snapshots must exist and have 수신시각 at or after the
                // request time. A single null or older snapshot ends the check early and falls
                // back to the timeout.
                ti대기.Tick += (s, ev) =>
                {
                    bool 모두도착 = true;
                    foreach (string 운전자 in new[] { "A", "B", "C", "D", "E", "F", "G" })
                    {
                        var 스냅 = MyGlobal.운전자보유가져오기(운전자);
                        if (스냅 == null || 스냅.수신시각 < 자동보정매도_요청시각)
                        {
                            모두도착 = false;
                            break;
                        }
                    }
                    // The timeout is measured from the request time but only checked on ticks. If
                    // the request was at 10:00:00.000 and G never answers, the tick near
                    // 10:00:03.2 fires the sell, and G is then skipped as stale.
                    bool 타임아웃 = (DateTime.Now - 자동보정매도_요청시각).TotalSeconds > 3.0;

                    if (모두도착 || 타임아웃)
                    {
                        // Stopping and disposing before the call makes sure later ticks of this
                        // timer cannot start the sell a second time. A new wait timer is created
                        // for each hourly tick.
                        ti대기.Stop();
                        ti대기.Dispose();
                        자동보정매도실행();
                    }
                };
                ti대기.Start();
            }
        }

        /// <summary>
        /// Handles each 운전자 separately: checks its toggle, the snapshot contents, freshness and 배율,
        /// then sells the excess for each 종목 in the snapshot. It logs per-운전자 results and a summary
        /// when nothing was sent.
        /// </summary>
        private void 자동보정매도실행()
        {
            int 총건수 = 0;
            var 시청_jmDic = MyGlobal.GetJmDic();

            string[] 운전자들 = { "A", "B", "C", "D", "E", "F", "G" };
            foreach (string 운전자 in 운전자들)
            {
                // Maps 'A' to 0 through 'G' to 6. These are the same indexes used in Choojong's
                // per-운전자 arrays and in the control Tags.
                int i = 운전자[0] - 'A';
                if (!Choojong.자동보정매도가능[i])
                {
                    MyGlobal.RunEventTrProcess($"자동보정매도 [{운전자}] skip: 토글 OFF");
                    continue;
                }

                var snap = MyGlobal.운전자보유가져오기(운전자);
                // Only 종목 listed in the snapshot are checked, so a 종목 held on this side but
                // missing from the 운전자 snapshot is never sold here.
                if (snap == null || snap.항목들 == null || snap.항목들.Count == 0)
                {
                    MyGlobal.RunEventTrProcess($"자동보정매도 [{운전자}] skip: 운전자 보유 비어있음 (서버 오류 가능 → 안전상 미발동)");
                    continue;
                }
                if (snap.수신시각 < 자동보정매도_요청시각)
                {
                    MyGlobal.RunEventTrProcess($"자동보정매도 [{운전자}] skip: 3초 안에 새 응답 못 받음 (옛 데이터 미발동)");
                    continue;
                }

                double 배율 = Choojong.추종배율[i];
                if (배율 <= 0)
                {
                    MyGlobal.RunEventTrProcess($"자동보정매도 [{운전자}] skip: 추종배율 0");
                    continue;
                }

                int 운전자건수 = 0;
                long 운전자물량 = 0;
                foreach (var 항목 in snap.항목들)
                {
                    // A 종목 is considered only when it is in both the 운전자 snapshot and 시청_jmDic
                    // with a non-null entry.
                    if (!시청_jmDic.TryGetValue(항목.종목코드, out var 시청_jm)) continue;
                    if (시청_jm == null) continue;

                    long 시청보유 = 0;
                    long 시청매도가능 = 0;
                    // Sums 보유수량 and 매도가능수량 over every entry under this 운전자 in haveDic. When there
                    // is no entry, both stay 0 and the 종목 is skipped further down.
                    if (시청_jm.haveDic.TryGetValue(운전자, out var havedic))
                    {
                        foreach (var hv in havedic.Values)
                        {
                            시청보유 += hv.보유수량;
                            시청매도가능 += hv.매도가능수량;
                        }
                    }

                    // The cast truncates toward zero: 보유 7 × 0.5 = 3.5 gives 3. The next line
                    // raises a 0 result to 1 when the 운전자 still holds shares, so 보유 1 × 0.3 gives
                    // a target of 1, not 0.
                    long 추종대상 = (long)(항목.보유수량 * 배율);
                    if (추종대상 == 0 && 항목.보유수량 > 0 && 배율 > 0) 추종대상 = 1;

                    // Only a positive excess is sold. With own 10 and target 3 the 편차 is 7. With
                    // 매도가능 5 the amount sent is min(7, 5) = 5.
                    long 편차 = 시청보유 - 추종대상;
                    if (편차 <= 0) continue;

                    long 발동량 = Math.Min(편차, 시청매도가능);
                    if (발동량 <= 0) continue;

                    try
                    {
                        // 발동량 is cast to int for the call. Counts and quantities only grow when
                        // the call returns normally. An exception is logged for this 종목 and the
                        // loop goes on.
                        Choojong.추종매도(운전자, 항목.종목코드, (int)발동량, true, false);
                        운전자건수++;
                        운전자물량 += 발동량;
                    }
                    catch (Exception ex)
                    {
                        MyGlobal.RunEventTrProcess($"자동보정매도 [{운전자}] {시청_jm.종목명} 실패: {ex.Message}");
                    }
                }

                if (운전자건수 > 0)
                {
                    MyGlobal.RunEventTrProcess($"자동보정매도 [{운전자}] 발동: {운전자건수}건 / {운전자물량:N0}주");
                    총건수 += 운전자건수;
                }
            }

            // Logged only when no 운전자 sent any order, including the case where every 운전자 was
            // skipped.
            if (총건수 == 0)
                MyGlobal.RunEventTrProcess("자동보정매도: 발동할 종목 없음 (편차 0 또는 매도가능 0)");
        }

        private void FrmViwer_Load(object sender, EventArgs e)
        {
            fCore.자동계좌설정();
        }

        private void 바인딩초기화()
        {
            // The grid and tree are bound before the handler is attached. Rows already in
            // BindListHaveTree at this point do not raise ItemAdded.
            gridControlNone.DataSource = BindListNone;
            treeList1.DataSource = BindListHaveTree;
            BindListHaveTree.ListChanged += BindListHaveTree_ListChanged;
        }

        private void BindListHaveTree_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Reacts only to single-item additions of level-0 rows. The index check guards against
            // the list having changed before the handler reads it.
            if (e.ListChangedType != ListChangedType.ItemAdded) return;
            if (e.NewIndex < 0 || e.NewIndex >= BindListHaveTree.Count) return;
            var vm = BindListHaveTree[e.NewIndex];
            if (vm == null || vm.레벨 != 0) return;

            // 1단계: 같은 sync 호출 안에서 펼치기 시도.
            펼치기_L0L1_새노드(treeList1.Nodes);

            // 2단계: BeginInvoke 로 후처리 — 다음 메시지 사이클에서 다시 펼치기.
            if (this.IsHandleCreated)
            {
                // BeginInvoke needs a window handle, so before the handle exists only the
                // synchronous attempt runs. The posted call repeats the expansion on the UI thread
                // after the messages already queued.
                this.BeginInvoke((Action)(() => 펼치기_L0L1_새노드(treeList1.Nodes)));
            }
        }

        #endregion

        #region 설정값 뷰어

        /// <summary>
        /// Each array is ordered A to G so that index i matches Choojong's arrays. Each control's
        /// Tag is set to that index. The loop runs to Choojong.운전자수, so it assumes that count is at
        /// most seven, the length of each array.
        /// </summary>
        private void 컨트롤묶기()
        {
            // 배열에 묶기
            lblChoojongRate = new LabelControl[] { lblChoojongRate_A, lblChoojongRate_B, lblChoojongRate_C, lblChoojongRate_D, lblChoojongRate_E, lblChoojongRate_F, lblChoojongRate_G };
            txtChoojongRate = new TextEdit[] { txtChoojongRate_A, txtChoojongRate_B, txtChoojongRate_C, txtChoojongRate_D, txtChoojongRate_E, txtChoojongRate_F, txtChoojongRate_G };
            btnChoojongRate = new SimpleButton[] { btnChoojongRate_A, btnChoojongRate_B, btnChoojongRate_C, btnChoojongRate_D, btnChoojongRate_E, btnChoojongRate_F, btnChoojongRate_G };

            chkChoojongMs = new CheckEdit[] { chkChoojongMs_A, chkChoojongMs_B, chkChoojongMs_C, chkChoojongMs_D, chkChoojongMs_E, chkChoojongMs_F, chkChoojongMs_G };
            chkChoojongMargin = new CheckEdit[] { chkChoojongMargin_A, chkChoojongMargin_B, chkChoojongMargin_C, chkChoojongMargin_D, chkChoojongMargin_E, chkChoojongMargin_F, chkChoojongMargin_G };

            chkMsRatio = new CheckEdit[] { chkMsRatio_A, chkMsRatio_B, chkMsRatio_C, chkMsRatio_D, chkMsRatio_E, chkMsRatio_F, chkMsRatio_G };
            lblMsRatio = new LabelControl[] { lblMsRatio_A, lblMsRatio_B, lblMsRatio_C, lblMsRatio_D, lblMsRatio_E, lblMsRatio_F, lblMsRatio_G };
            txtMsRatio = new TextEdit[] { txtMsRatio_A, txtMsRatio_B, txtMsRatio_C, txtMsRatio_D, txtMsRatio_E, txtMsRatio_F, txtMsRatio_G };
            btnMsRatio = new SimpleButton[] { btnMsRatio_A, btnMsRatio_B, btnMsRatio_C, btnMsRatio_D, btnMsRatio_E, btnMsRatio_F, btnMsRatio_G };

            chkMsTick = new CheckEdit[] { chkMsTick_A, chkMsTick_B, chkMsTick_C, chkMsTick_D, chkMsTick_E, chkMsTick_F, chkMsTick_G };
            lblMsTick = new LabelControl[] { lblMsTick_A, lblMsTick_B, lblMsTick_C, lblMsTick_D, lblMsTick_E, lblMsTick_F, lblMsTick_G };
            txtMsTick = new TextEdit[] { txtMsTick_A, txtMsTick_B, txtMsTick_C, txtMsTick_D, txtMsTick_E, txtMsTick_F, txtMsTick_G };
            btnMsTick = new SimpleButton[] { btnMsTick_A, btnMsTick_B, btnMsTick_C, btnMsTick_D, btnMsTick_E, btnMsTick_F, btnMsTick_G };

            chkGiveUpValue = new CheckEdit[] { chkChoojongGiveUpValue_A, chkChoojongGiveUpValue_B, chkChoojongGiveUpValue_C, chkChoojongGiveUpValue_D, chkChoojongGiveUpValue_E, chkChoojongGiveUpValue_F, chkChoojongGiveUpValue_G };
            lblGiveUpValue = new LabelControl[] { lblChoojongGiveUpValue_A, lblChoojongGiveUpValue_B, lblChoojongGiveUpValue_C, lblChoojongGiveUpValue_D, lblChoojongGiveUpValue_E, lblChoojongGiveUpValue_F, lblChoojongGiveUpValue_G };
            txtChoojongGiveUpValue = new TextEdit[] { txtChoojongGiveUpValue_A, txtChoojongGiveUpValue_B, txtChoojongGiveUpValue_C, txtChoojongGiveUpValue_D, txtChoojongGiveUpValue_E, txtChoojongGiveUpValue_F, txtChoojongGiveUpValue_G };
            btnChoojongGiveUpValue = new SimpleButton[] { btnChoojongGiveUpValue_A, btnChoojongGiveUpValue_B, btnChoojongGiveUpValue_C, btnChoojongGiveUpValue_D, btnChoojongGiveUpValue_E, btnChoojongGiveUpValue_F, btnChoojongGiveUpValue_G };

            chkChoojongGiveUpRate = new CheckEdit[] { chkChoojongGiveUpRate_A, chkChoojongGiveUpRate_B, chkChoojongGiveUpRate_C, chkChoojongGiveUpRate_D, chkChoojongGiveUpRate_E, chkChoojongGiveUpRate_F, chkChoojongGiveUpRate_G };
            lblChoojongGiveUpRate = new LabelControl[] { lblChoojongGiveUpRate_A, lblChoojongGiveUpRate_B, lblChoojongGiveUpRate_C, lblChoojongGiveUpRate_D, lblChoojongGiveUpRate_E, lblChoojongGiveUpRate_F, lblChoojongGiveUpRate_G };
            txtChoojongGiveUpRate = new TextEdit[] { txtChoojongGiveUpRate_A, txtChoojongGiveUpRate_B, txtChoojongGiveUpRate_C, txtChoojongGiveUpRate_D, txtChoojongGiveUpRate_E, txtChoojongGiveUpRate_F, txtChoojongGiveUpRate_G };
            btnChoojongGiveUpRate = new SimpleButton[] { btnChoojongGiveUpRate_A, btnChoojongGiveUpRate_B, btnChoojongGiveUpRate_C, btnChoojongGiveUpRate_D, btnChoojongGiveUpRate_E, btnChoojongGiveUpRate_F, btnChoojongGiveUpRate_G };

            chkNoneGiveupTime = new CheckEdit[] { chkNoneGiveupTime_A, chkNoneGiveupTime_B, chkNoneGiveupTime_C, chkNoneGiveupTime_D, chkNoneGiveupTime_E, chkNoneGiveupTime_F, chkNoneGiveupTime_G };
            lblNoneGiveupTime = new LabelControl[] { lblNoneGiveupTime_A, lblNoneGiveupTime_B, lblNoneGiveupTime_C, lblNoneGiveupTime_D, lblNoneGiveupTime_E, lblNoneGiveupTime_F, lblNoneGiveupTime_G };
            txtNoneGiveupTime = new TextEdit[] { txtNoneGiveupTime_A, txtNoneGiveupTime_B, txtNoneGiveupTime_C, txtNoneGiveupTime_D, txtNoneGiveupTime_E, txtNoneGiveupTime_F, txtNoneGiveupTime_G };
            btnNoneGiveupTime = new SimpleButton[] { btnNoneGiveupTime_A, btnNoneGiveupTime_B, btnNoneGiveupTime_C, btnNoneGiveupTime_D, btnNoneGiveupTime_E, btnNoneGiveupTime_F, btnNoneGiveupTime_G };

            chkNoneGiveupRatio = new CheckEdit[] { chkNoneGiveupRatio_A, chkNoneGiveupRatio_B, chkNoneGiveupRatio_C, chkNoneGiveupRatio_D, chkNoneGiveupRatio_E, chkNoneGiveupRatio_F, chkNoneGiveupRatio_G };
            lblNoneGiveupRatio = new LabelControl[] { lblNoneGiveupRatio_A, lblNoneGiveupRatio_B, lblNoneGiveupRatio_C, lblNoneGiveupRatio_D, lblNoneGiveupRatio_E, lblNoneGiveupRatio_F, lblNoneGiveupRatio_G };
            txtNoneGiveupRatio = new TextEdit[] { txtNoneGiveupRatio_A, txtNoneGiveupRatio_B, txtNoneGiveupRatio_C, txtNoneGiveupRatio_D, txtNoneGiveupRatio_E, txtNoneGiveupRatio_F, txtNoneGiveupRatio_G };
            btnNoneGiveupRatio = new SimpleButton[] { btnNoneGiveupRatio_A, btnNoneGiveupRatio_B, btnNoneGiveupRatio_C, btnNoneGiveupRatio_D, btnNoneGiveupRatio_E, btnNoneGiveupRatio_F, btnNoneGiveupRatio_G };

            chkChoojongMd = new CheckEdit[] { chkChoojongMd_A, chkChoojongMd_B, chkChoojongMd_C, chkChoojongMd_D, chkChoojongMd_E, chkChoojongMd_F, chkChoojongMd_G };
            chkAutoMdArr = new CheckEdit[] {
                chkAutoBojungMd_A, chkAutoBojungMd_B, chkAutoBojungMd_C, chkAutoBojungMd_D,
                chkAutoBojungMd_E, chkAutoBojungMd_F, chkAutoBojungMd_G
            };

            // Tag 심어주기
            for (int i = 0; i < Choojong.운전자수; i++)
            {
                lblChoojongRate[i].Tag = i;
                txtChoojongRate[i].Tag = i;
                btnChoojongRate[i].Tag = i;

                chkChoojongMs[i].Tag = i;
                chkChoojongMargin[i].Tag = i;

                chkMsRatio[i].Tag = i;
                lblMsRatio[i].Tag = i;
                txtMsRatio[i].Tag = i;
                btnMsRatio[i].Tag = i;

                chkMsTick[i].Tag = i;
                lblMsTick[i].Tag = i;
                txtMsTick[i].Tag = i;
                btnMsTick[i].Tag = i;

                chkGiveUpValue[i].Tag = i;
                lblGiveUpValue[i].Tag = i;
                txtChoojongGiveUpValue[i].Tag = i;
                btnChoojongGiveUpValue[i].Tag = i;

                chkChoojongGiveUpRate[i].Tag = i;
                lblChoojongGiveUpRate[i].Tag = i;
                txtChoojongGiveUpRate[i].Tag = i;
                btnChoojongGiveUpRate[i].Tag = i;

                chkNoneGiveupTime[i].Tag = i;
                lblNoneGiveupTime[i].Tag = i;
                txtNoneGiveupTime[i].Tag = i;
                btnNoneGiveupTime[i].Tag = i;

                chkNoneGiveupRatio[i].Tag = i;
                lblNoneGiveupRatio[i].Tag = i;
                txtNoneGiveupRatio[i].Tag = i;
                btnNoneGiveupRatio[i].Tag = i;

                chkChoojongMd[i].Tag = i;
                chkAutoMdArr[i].Tag = i;
            }
        }

        /// <summary>
        /// Copies Choojong values into the controls, so it must run after 컨트롤묶기 has built the
        /// arrays. The "#,#" format gives an empty string for 0 and "1,234,567" for 1234567.
        /// </summary>
        private void 뷰어초기화()
        {
            // 운용자금제한
            txtCash.Text = Choojong.운용자금제한.ToString("#,#");

            // 추종엔진 스위치
            chkMs.Checked = Choojong.추종매수가능최상단스위치;
            chkMd.Checked = Choojong.추종매도가능최상단스위치;
            chkAutoBojungMd.Checked = Choojong.자동보정매도가능최상단스위치;

            for (int i = 0; i < Choojong.운전자수; i++)
            {
                // 추종비율
                lblChoojongRate[i].Text = Choojong.추종배율[i].ToString("0.00") + " 배";

                // 추종 매수 가능 토글
                chkChoojongMs[i].Checked = Choojong.추종매수가능[i];

                // 신용 사용 여부 토글
                chkChoojongMargin[i].Checked = Choojong.신용사용여부[i];

                // 틱/비율 추종 기준
                chkMsRatio[i].Checked = !Choojong.지정가틱매수사용[i];
                lblMsRatio[i].Text = Choojong.지정가비율[i].ToString("0.00") + " %";

                chkMsTick[i].Checked = Choojong.지정가틱매수사용[i];
                lblMsTick[i].Text = Choojong.지정가틱[i].ToString("#,#") + " 틱";

                // 매수포기 금액기준
                chkGiveUpValue[i].Checked = Choojong.추종스위치_매수포기금액[i];
                lblGiveUpValue[i].Text = Choojong.추종매수포기호가잔량금액[i].ToString("#,#") + " 만원";

                // 매수포기 비율기준
                chkChoojongGiveUpRate[i].Checked = Choojong.추종스위치_매수포기비율[i];
                lblChoojongGiveUpRate[i].Text = Choojong.추종매수포기호가잔량비율[i].ToString("0.000");

                // 미체결시 포기초
                chkNoneGiveupTime[i].Checked = Choojong.미체결포기시간사용[i];
                lblNoneGiveupTime[i].Text = Choojong.미체결포기시간[i].ToString("#,#") + " 초";

                // 미체결시 포기비율
                chkNoneGiveupRatio[i].Checked = Choojong.미체결포기비율사용[i];
                lblNoneGiveupRatio[i].Text = Choojong.미체결포기비율[i].ToString("0.00") + " %";

                // 추종 매도 가능 토글
                chkChoojongMd[i].Checked = Choojong.추종매도가능[i];

                // 자동 보정 매도 (운전자 보유 vs 시청 보유 자동 매칭)
                chkAutoMdArr[i].Checked = Choojong.자동보정매도가능[i];
            }

            // Checked only when the setting string is exactly "1". Any other value, such as
            // "true", leaves it unchecked.
            chkAutoLogin.Checked = MySetting.임시자동로그인 == "1";
        }

        #endregion

        #region 타이머
        private void 타이머초기화()
        {
            // Ti_Tick fires about every 1000 ms on the UI thread, starting as soon as the
            // constructor runs.
            ti.Interval = 1000;
            ti.Tick += new EventHandler(Ti_Tick);
            ti.Start();
        }

        private System.Windows.Forms.Timer ti = new System.Windows.Forms.Timer();

        private System.Windows.Forms.Timer timer_AccChanged = new System.Windows.Forms.Timer();

        Font ft = new Font("굴림", 10, FontStyle.Bold);

        /// <summary>
        /// The order matters: 컨트롤묶기 must come before 뷰어초기화, which reads its arrays. The event
        /// subscriptions and the hourly timer come after the controls are filled.
        /// </summary>
        public FrmViwer(FrmLs _fCore)
        {
            InitializeComponent();
            정규화폰트적용(this);

            fCore = _fCore;

            타이머초기화();
            바인딩초기화();
            컨트롤묶기();
            뷰어초기화();
            계좌변경타이머초기화();

            MyGlobal.EventTrProcess += MyGlobal_EventTrProcess;

            BOYOO.자동계좌설정이벤트 += BOYOO_자동계좌설정이벤트;

            // 0424 수신 시 구독설정 전송
            COPYTRADE.Xing.ClassLS.EbestReceive0424 += ClassLS_EbestReceive0424;

            자동보정매도타이머초기화();
        }

        #endregion

        #endregion

    }
}
