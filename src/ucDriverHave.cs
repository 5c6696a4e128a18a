/*
 * Shows one tab per driver letter, each with a read-only grid that compares the driver's holding
 * snapshot with the client's holdings for that driver, and lets the user place manual correction
 * orders. The constructor builds a header, a grid and a BindingList per driver, stored in
 * dictionaries keyed by letter. A one-second timer then calls 새로고침, which rebuilds every list from
 * MyGlobal's snapshot and MyGlobal.GetJmDic. The button handler works out the same
 * target-versus-held deviation for the selected tab and adds rows for stocks the driver no longer
 * holds. FrmFixPreview then lets the user pick rows, and Choojong's follow-buy or follow-sell runs
 * for each picked row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace COPYTRADE
{
    /// <summary>
    /// Tab pages are added in DRIVERS order, so a tab index and a DRIVERS index point to the same
    /// driver.
    /// </summary>
    public class ucDriverHave : XtraUserControl
    {
		// _staleDrivers: 새로고침 pass 가 skip 한 driver 키 모음.
		// driver 이름이 이 set 에 있으면 *그 driver tab 만* 옛 데이터 표시.
		private HashSet<string> staleDrivers;
		/// <summary>
		/// Each letter minus 'A' gives the index into the Choojong arrays, so "C" maps to 2;
		/// reordering this array changes both the tab order and that mapping.
		/// </summary>
		private static readonly string[] DRIVERS = { "A", "B", "C", "D", "E", "F", "G" };

		private PanelControl topPanel;
		private LabelControl lblTitle;
		private SimpleButton btnFix;
		private DevExpress.XtraTab.XtraTabControl tab;

		public ucDriverHave() : this(null) { }

        public ucDriverHave(HashSet<string> _staleDrivers)
        {
            InitializeComponent();

            // The caller's set is kept by reference, so keys it adds or removes later show up in
            // the header on the next tick.
            staleDrivers = _staleDrivers ?? new HashSet<string>();

            // Must run before 새로고침, which indexes rowsDic and headerDic by driver and would throw
            // KeyNotFoundException on an empty dictionary.
            BuildDriverTabs();
            새로고침();

            // A Windows Forms timer raises Tick on the UI thread, so the refresh can change the
            // grid-bound lists directly.
            ti.Interval = 1000;
            ti.Tick += Ti_Tick;
            ti.Start();
        }

        /// <summary>
        /// The timer is stopped and unhooked before disposal so no tick refreshes a disposed
        /// control; setting it to null makes a second Dispose skip this block.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (ti != null)
                {
                    ti.Stop();
                    ti.Tick -= Ti_Tick;
                    ti.Dispose();
                    ti = null;
                }
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void Ti_Tick(object sender, EventArgs e)
        {
			새로고침();
        }

		// ---------------- UI 구성 ----------------

		private Dictionary<string, GridControl> gridDic = new Dictionary<string, GridControl>();
		/// <summary>
		/// These dictionaries are filled once in BuildDriverTabs and hold one entry per letter in
		/// DRIVERS.
		/// </summary>
		private Dictionary<string, GridView> viewDic = new Dictionary<string, GridView>();
		private Dictionary<string, LabelControl> headerDic = new Dictionary<string, LabelControl>();
		private Dictionary<string, BindingList<DriverHaveRow>> rowsDic = new Dictionary<string, BindingList<DriverHaveRow>>();
		private System.Windows.Forms.Timer ti = new System.Windows.Forms.Timer();
		private IContainer components = null;

		/// <summary>
		/// Each page gets a header docked on top and a grid that fills the rest; the grid is bound
		/// once to a BindingList that 새로고침 refills later.
		/// </summary>
		private void BuildDriverTabs()
		{
			foreach (string driver in DRIVERS)
			{
				DevExpress.XtraTab.XtraTabPage page = new DevExpress.XtraTab.XtraTabPage();
				page.Text = "운전자 " + driver;

				LabelControl header = new LabelControl();
				header.Dock = DockStyle.Top;
				header.AutoSizeMode = LabelAutoSizeMode.Vertical;
				header.Height = 36;
				header.Padding = new Padding(10, 8, 10, 8);
				header.Appearance.Font = new Font("굴림", 10f, FontStyle.Bold);
				header.Text = "운전자 " + driver + ": 데이터 없음";
				headerDic[driver] = header;

				GridControl grid = new GridControl();
				grid.Dock = DockStyle.Fill;

				GridView view = new GridView(grid);
				view.OptionsBehavior.Editable = false;
				view.OptionsView.ShowGroupPanel = false;
				view.OptionsView.ShowFooter = true;
				view.OptionsView.ColumnAutoWidth = true;
				view.OptionsSelection.MultiSelect = false;
				view.Appearance.HeaderPanel.Font = new Font("굴림", 10f, FontStyle.Bold);
				view.Appearance.Row.Font = new Font("굴림", 10f);

				view.Columns.Add(MakeCol("종목명", "종목명", null, 110));
				view.Columns.Add(MakeCol("보유수량", "운전자 보유", "n0", 80, rightAlign: true));
				view.Columns.Add(MakeCol("평균단가", "평균단가", "n0", 80, rightAlign: true));
				view.Columns.Add(MakeCol("평가금액", "평가금액", "n0", 100, rightAlign: true, summary: true));
				view.Columns.Add(MakeCol("평가손익", "평가손익", "n0", 90, rightAlign: true, summary: true));
				view.Columns.Add(MakeCol("수익률", "수익률(%)", "n2", 70, rightAlign: true));
				view.Columns.Add(MakeCol("목표수량", "목표수량", "n0", 70, rightAlign: true));
				view.Columns.Add(MakeCol("클라보유", "보유수량", "n0", 70, rightAlign: true));
				view.Columns.Add(MakeCol("편차", "편차", "n0", 70, rightAlign: true));

				// Value cells take their colour from the sign of 수익률, red above zero and blue
				// below, with zero left at the default; a non-zero deviation is drawn orange and
				// bold.
				view.RowCellStyle += (s, ev) =>
				{
					DriverHaveRow row = ((GridView)s).GetRow(ev.RowHandle) as DriverHaveRow;
					if (row == null) return;

					string field = ev.Column.FieldName;
					if (field == "평가금액" || field == "평가손익" || field == "수익률")
					{
						if (row.수익률 > 0) ev.Appearance.ForeColor = Color.Red;
						else if (row.수익률 < 0) ev.Appearance.ForeColor = Color.Blue;
					}
					else if (field == "편차")
					{
						if (row.편차 != 0)
						{
							ev.Appearance.ForeColor = Color.DarkOrange;
							ev.Appearance.Font = new Font(ev.Appearance.Font, FontStyle.Bold);
						}
					}
				};

				grid.MainView = view;
				grid.ViewCollection.Add(view);

				gridDic[driver] = grid;
				viewDic[driver] = view;

				// Binding a BindingList lets refresh changes reach the grid without setting
				// DataSource again.
				BindingList<DriverHaveRow> list = new BindingList<DriverHaveRow>();
				rowsDic[driver] = list;
				grid.DataSource = list;

				page.Controls.Add(grid);
				// Adding the header after the grid lets it dock first and take the top strip, and
				// the Fill grid takes what remains.
				page.Controls.Add(header);

				tab.TabPages.Add(page);
			}
		}

		/// <summary>
		/// A null format leaves the value unformatted; a summary adds a footer sum, which shows
		/// because ShowFooter is on.
		/// </summary>
		private GridColumn MakeCol(string fieldName, string caption, string format, int width, bool rightAlign = false, bool summary = false)
		{
			GridColumn c = new GridColumn();
			c.FieldName = fieldName;
			c.Caption = caption;
			c.Visible = true;
			c.Width = width;
			if (format != null)
			{
				c.DisplayFormat.FormatType = FormatType.Numeric;
				c.DisplayFormat.FormatString = format;
			}
			if (rightAlign)
			{
				c.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
				c.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			}
			if (summary)
			{
				c.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
				c.SummaryItem.DisplayFormat = "합계 {0:n0}";
			}
			return c;
		}

        private void BtnFix_Click(object sender, EventArgs e)
        {
			// 현재 선택된 운전자 탭을 타겟으로 보정
			int idx = tab.SelectedTabPageIndex;
			// SelectedTabPageIndex is -1 when no page is selected.
			if (idx < 0 || idx >= DRIVERS.Length)
			{
				XtraMessageBox.Show("운전자 탭을 선택하세요.", "수동 보정");
				return;
			}

			string driver = DRIVERS[idx];
			int driverIdx = driver[0] - 'A';
			if (driverIdx < 0 || driverIdx >= Choojong.운전자수)
			{
				XtraMessageBox.Show("운전자 " + driver + " 인식 실패.", "수동 보정");
				return;
			}

			double ratio = Choojong.추종배율[driverIdx];
			// A ratio of zero or less makes every target zero, so no correction is worked out.
			if (ratio <= 0)
			{
				XtraMessageBox.Show("운전자 " + driver + " 의 추종배율이 0. 보정할 게 없음.", "수동 보정");
				return;
			}

			// 발동 가드: 운전자 추종매수 ON → 매수 보정, 운전자 추종매도 ON → 매도 보정
			bool buyFix = Choojong.추종매수가능[driverIdx];
			bool sellFix = Choojong.추종매도가능[driverIdx];

			운전자보유스냅샷 snap = MyGlobal.운전자보유가져오기(driver);
			// The handler stops on an empty snapshot because, further down, every client holding
			// for this driver would otherwise count as a liquidated position and be sold.
			if (snap == null || snap.항목들 == null || snap.항목들.Count == 0)
			{
				XtraMessageBox.Show(
					"운전자 " + driver + " 보유 데이터가 비어있습니다.\n" +
					"보정 발동 안 함.\n\n" +
					"(서버에서 아직 운전자 보유를 받지 못한 상태일 수 있음)",
					"수동 보정");
				return;
			}

			Dictionary<string, JM> jmDic = MyGlobal.GetJmDic();

			// 보정 계획 테이블
			BindingList<보정계획Row> 계획 = new BindingList<보정계획Row>();

			// NXT 불가 종목 판정: 현재 거래소가 NXT 일 때 jm.isNxt==false 인 종목은 NXT불가 로 표시
			bool nxtMode = (MySetting.현재거래소확인() == "NXT");

			// 보유 상위(운전자 보유수량 > 0)
			foreach (운전자보유항목 h in snap.항목들)
			{
				// A code that is missing from jmDic keeps the code as its name and a price of 0,
				// so its 총금액 becomes 0.
				string 종목명 = h.종목코드;
				long 클라보유 = 0;
				long 클라가능 = 0;
				long 현재가 = 0;
				bool nxt불가 = false;

				JM jm;
				if (jmDic.TryGetValue(h.종목코드, out jm))
				{
					종목명 = jm.종목명;
					현재가 = jm.현재가;

					nxt불가 = nxtMode && !jm.isNxt;

					// The client quantity is the sum over every entry filed under this driver.
					SortedDictionary<DateTime, HAVE> havedic;
					if (jm.haveDic.TryGetValue(driver, out havedic))
					{
						foreach (HAVE hv in havedic.Values)
						{
							클라보유 += hv.보유수량;
							클라가능 += hv.매도가능수량;
						}
					}
				}

				// Truncation: 7 shares at ratio 0.5 gives 3; 1 share at 0.3 gives 0, which is
				// raised to 1, so any held stock targets at least one share.
				long 목표 = (long)(h.보유수량 * ratio);
				if (목표 == 0 && h.보유수량 > 0 && ratio > 0) 목표 = 1;

				// With client 5 and target 3 the value is +2 (sell); with client 1 and target 3 it
				// is -2 (buy).
				long 편차 = 클라보유 - 목표;
				if (편차 == 0) continue; // 보정 대상 아님

				long 운전자평단 = h.평균가격;
				double 평단대비율 = 운전자평단 > 0
					? (현재가 - (double)운전자평단) * 100.0 / 운전자평단
					: 0;
				// Truncates toward zero to two decimals: an average of 10000 and a price of 10350
				// gives 3.5, and -1.239 becomes -1.23.
				평단대비율 = Math.Truncate(평단대비율 * 100) / 100;

				int 매도수구분, 수량;
				if (편차 < 0)
				{
					// 매수 발동 전제 — 운전자 추종매수 ON 일 때만
					if (!buyFix) continue;

					// 더 사야 (보정 수량 = 음수 편차의 절대값)
					수량 = (int)Math.Abs(편차);
					if (수량 <= 0) continue;
					매도수구분 = 2; // 매수
				}
				else
				{
					// 매도 발동 전제 — 운전자 추종매도 ON 일 때만
					if (!sellFix) continue;

					// 더 팔아야
					long 매도수량계산 = Math.Min(편차, 클라가능);
					if (매도수량계산 <= 0) continue;
					수량 = (int)매도수량계산;
					매도수구분 = 1; // 매도
				}

				계획.Add(new 보정계획Row {
					driver = driver,
					shcode = h.종목코드,
					종목명 = 종목명,
					편차 = 편차,
					매도수구분 = 매도수구분,
					수량 = 수량,
					운전자평단 = 운전자평단,
					현재가 = 현재가,
					평단대비율 = 평단대비율,
					총금액 = 수량 * 현재가,
					nxt불가 = nxt불가
				});
			}

            // ---- 운전자_청산(운전자 보유 0) 보정: 추종매도 ON 일 때만 ----
            // 운전자 보유에 없는데 클라에 driver 보유분이 남은 종목을 min(보유, 매도가능) 만큼 매도한다.
            if (sellFix)
            {
                // Only codes missing from the driver snapshot are candidates for a full sell.
                HashSet<string> 운전자종목 = new HashSet<string>();
                foreach (운전자보유항목 h in snap.항목들) 운전자종목.Add(h.종목코드);

                HashSet<string> 처리종목 = new HashSet<string>();
                // One plan row per code: 처리종목 skips repeat entries, and the quantity comes from
                // the summed haveDic, not from the array entry.
                for (int i = 0; i < BOYOO.CntHave; i++)
                {
                    HAVE hv = BOYOO.ArrayHave[i];
                    if (hv == null || hv.jm == null) continue;
                    // A null 운전자 compares as an empty string and never matches a driver letter.
                    if ((hv.운전자 ?? "") != driver) continue;
                    if (운전자종목.Contains(hv.jm.종목코드)) continue;
                    if (!처리종목.Add(hv.jm.종목코드)) continue;

                    long 클라보유 = 0;
                    long 클라가능 = 0;
                    SortedDictionary<DateTime, HAVE> havedic;
                    if (hv.jm.haveDic.TryGetValue(driver, out havedic))
                    {
                        foreach (HAVE x in havedic.Values)
                        {
                            클라보유 += x.보유수량;
                            클라가능 += x.매도가능수량;
                        }
                    }
                    if (클라보유 <= 0) continue;

                    long 수량 = Math.Min(클라보유, 클라가능);
                    if (수량 <= 0) continue;

                    long 현재가 = hv.jm.현재가;
                    bool nxt불가 = nxtMode && !hv.jm.isNxt;

                    // The target here is zero, so the deviation equals the whole client holding,
                    // and the driver-average fields stay 0.
                    계획.Add(new 보정계획Row {
                        driver = driver,
                        shcode = hv.jm.종목코드,
                        종목명 = hv.jm.종목명,
                        편차 = 클라보유,
                        매도수구분 = 1,         // 매도
                        수량 = (int)수량,
                        운전자평단 = 0,
                        현재가 = 현재가,
                        평단대비율 = 0,
                        총금액 = 수량 * 현재가,
                        nxt불가 = nxt불가,
                        운전자청산 = true
                    });
                }
            }
            // ---- 운전자_청산 보정 끝 ----

            if (계획.Count == 0)
            {
                // Says why nothing was planned when one or both follow flags are off.
                string 비고 = !(buyFix || sellFix)
                    ? " (매수/매도 둘 다 OFF)"
                    : !buyFix
                        ? " (매수 OFF — 매수 보정 안 됨)"
                        : !sellFix
                            ? " (매도 OFF — 매도 보정 안 됨)"
                            : "";
                XtraMessageBox.Show(
                    "운전자 " + driver + " 보정할 종목 없음." + 비고,
                    "수동 보정");
                return;
            }

            List<보정계획Row> 선택 = ShowFixPreviewDialog(driver, 계획);
            // null means the dialog was cancelled; an empty list means OK with nothing ticked.
            if (선택 == null) return; // 취소

            if (선택.Count == 0)
            {
                XtraMessageBox.Show("선택된 항목이 없습니다.", "수동 보정");
                return;
            }

            int 발동 = 0, 실패 = 0;
            // Each order runs in its own try, so one exception is counted and logged without
            // stopping the rest.
            foreach (보정계획Row r in 선택)
            {
                try
                {
                    if (r.매도수구분 == 2)
                    {
                        Choojong.추종매수(r.driver, r.shcode, r.수량, true, null);
                    }
                    else
                    {
                        Choojong.추종매도(r.driver, r.shcode, r.수량, true, false);
                    }
                    발동++;
                }
                catch (Exception ex)
                {
                    실패++;
                    MyGlobal.RunEventTrProcess("수동보정 실패 " + r.driver + " " + r.종목명 + ": " + ex.Message);
                }
            }

            MyGlobal.RunEventTrProcess(
                "수동보정 완료 [" + driver + "]: 발동 " + 발동 + "건 / 실패 " + 실패 + "건");
            XtraMessageBox.Show(
                "운전자 " + driver + " 수동보정 발동 완료\n\n" +
                "발동 : " + 발동 + " 건\n" +
                "실패 : " + 실패 + " 건",
                "완료");
        }

        private List<보정계획Row> ShowFixPreviewDialog(string driver, BindingList<보정계획Row> 계획)
        {
            // The using block disposes the dialog only after 선택된 has been read.
            using (FrmFixPreview dlg = new FrmFixPreview(driver, 계획))
            {
                DialogResult r = dlg.ShowDialog(this);
                if (r != DialogResult.OK) return null;
                // A null selection becomes an empty list, which the caller reports as nothing
                // selected.
                return dlg.선택된 ?? new List<보정계획Row>();
            }
        }

        public void 새로고침()
        {
			Dictionary<string, JM> jmDic = MyGlobal.GetJmDic();

			foreach (string driver in DRIVERS)
			{
				운전자보유스냅샷 snap = MyGlobal.운전자보유가져오기(driver);
				BindingList<DriverHaveRow> list = rowsDic[driver];

				// A missing snapshot clears that driver's rows and resets its header.
				if (snap == null)
				{
					if (list.Count > 0) list.Clear();
					headerDic[driver].Text = "운전자 " + driver + ": 데이터 없음";
					continue;
				}

				// 클라 보유 합 + 추종배율 → 목표수량 계산
				int driverIdx = (driver.Length > 0) ? (driver[0] - 'A') : -1;
				// An index outside Choojong.운전자수 gives a ratio of 0, so every target is 0.
				double ratio = (driverIdx >= 0 && driverIdx < Choojong.운전자수) ? Choojong.추종배율[driverIdx] : 0;
				// The header's ON/OFF reflects only the follow-buy flag.
				bool choojongOn = (driverIdx >= 0 && driverIdx < Choojong.운전자수) && Choojong.추종매수가능[driverIdx];

				int 편차숫자 = 0;
				// Rows are rebuilt from scratch on every tick.
				list.Clear();
				foreach (운전자보유항목 item in snap.항목들)
				{
					string 종목명 = item.종목코드;
					long 클라보유 = 0;

					JM jm;
					long 현재가 = 0;
					if (jmDic.TryGetValue(item.종목코드, out jm))
					{
						종목명 = jm.종목명;
						현재가 = jm.현재가;
						SortedDictionary<DateTime, HAVE> havedic;
						if (jm.haveDic.TryGetValue(driver, out havedic))
						{
							foreach (HAVE hv in havedic.Values)
							{
								클라보유 += hv.보유수량;
							}
						}
					}

					long 평가금액 = 현재가 * item.보유수량;
					// A price of 0 (code not in jmDic) makes the loss equal to average × quantity:
					// average 1000 and 10 shares give -10000 and a return of -100.
					long 평가손익 = (현재가 - item.평균가격) * item.보유수량;
					double 수익률 = (item.평균가격 > 0)
						? ((double)(현재가 - item.평균가격) * 100.0 / item.평균가격)
						: 0;
					수익률 = Math.Truncate(수익률 * 100) / 100;

					// Same target rule as BtnFix_Click; keep the two in step or the grid deviation
					// and the correction plan will disagree.
					long 목표 = (long)(item.보유수량 * ratio);
					if (목표 == 0 && item.보유수량 > 0 && ratio > 0) 목표 = 1;
					// Unlike the correction plan, this deviation ignores the buy/sell flags and
					// the sellable quantity.
					long 편차 = 클라보유 - 목표;
					if (편차 != 0) 편차숫자++;

					list.Add(new DriverHaveRow(
						종목명,
						item.보유수량,
						item.평균가격,
						평가금액,
						평가손익,
						수익률,
						목표,
						클라보유,
						편차
					));
				}

				// 헤더 갱신 — 배율/추종 상태도 함께 표시 + skip 됐으면 옛 데이터 표시
				string choojongTxt = choojongOn ? "ON" : "OFF";
				// Only drivers in the stale set get the warning text and the orange-red header.
				bool isStale = staleDrivers != null && staleDrivers.Contains(driver);
					string staleMark = isStale ? "   ⚠ 옛 데이터" : "";
					headerDic[driver].Text =
						"운전자 " + driver +
						"   |   배율 " + ratio.ToString("0.##") +
						" (" + choojongTxt + ")" +
						"   |   받은시각 " + snap.시각.ToString("HH:mm:ss") +
						"   |   종목수 " + snap.항목들.Count.ToString("N0") +
						"   |   편차종목 " + 편차숫자 +
						staleMark;
					headerDic[driver].Appearance.ForeColor = isStale ? Color.OrangeRed : Color.Black;
				}
        }

		/// <summary>
		/// The tab is added before topPanel, so topPanel docks to the top first and the tab fills
		/// the rest.
		/// </summary>
		private void InitializeComponent()
		{
			topPanel = new DevExpress.XtraEditors.PanelControl();
			lblTitle = new DevExpress.XtraEditors.LabelControl();
			btnFix = new DevExpress.XtraEditors.SimpleButton();
			tab = new DevExpress.XtraTab.XtraTabControl();
			((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
			this.topPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tab)).BeginInit();
			this.SuspendLayout();
			// topPanel
			this.topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.topPanel.Controls.Add(this.lblTitle);
			this.topPanel.Controls.Add(this.btnFix);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1006, 43);
			this.topPanel.TabIndex = 0;
			// lblTitle
			this.lblTitle.Appearance.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Appearance.Options.UseFont = true;
			this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblTitle.Location = new System.Drawing.Point(14, 9);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(411, 30);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "운전자 보유 조회 (1초 자동갱신)";
			// btnFix
			this.btnFix.Location = new System.Drawing.Point(434, 7);
			this.btnFix.Name = "btnFix";
			this.btnFix.Size = new System.Drawing.Size(114, 30);
			this.btnFix.TabIndex = 1;
			this.btnFix.Text = "수동 보정";
			this.btnFix.Click += new System.EventHandler(this.BtnFix_Click);
			// tab
			this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab.Location = new System.Drawing.Point(0, 43);
			this.tab.Name = "tab";
			this.tab.Size = new System.Drawing.Size(1006, 499);
			this.tab.TabIndex = 1;
			// ucDriverHave
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tab);
			this.Controls.Add(this.topPanel);
			this.Name = "ucDriverHave";
			this.Size = new System.Drawing.Size(1006, 542);
			((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
			this.topPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tab)).EndInit();
			this.ResumeLayout(false);
		}
    }

	// ---------------- 보정 미리보기 / 선택 ----------------

	// 보정 대상 한 행 — 그리드 + 운전자_청산(shcode 별 sum) 양쪽이 공용으로 사용
	public class 보정계획Row
	{
		public string driver { get; set; }
		public string shcode { get; set; }
		public string 종목명 { get; set; }
		/// <summary>
		/// For liquidation rows this holds the whole client holding rather than a difference from a
		/// target.
		/// </summary>
		public long 편차 { get; set; }
		public int 매도수구분 { get; set; } // 1=매도, 2=매수
		public int 수량 { get; set; }
		public long 운전자평단 { get; set; }
		public long 현재가 { get; set; }
		public double 평단대비율 { get; set; }
		/// <summary>
		/// Set to 수량 × 현재가, so it is 0 when the price is unknown.
		/// </summary>
		public long 총금액 { get; set; }
		public bool nxt불가 { get; set; }
		// 운전자_청산 보정(운전자 보유 0 인데 클라 driver 보유분이 남은 종목) 여부
		public bool 운전자청산 { get; set; }
		/// <summary>
		/// Any value other than 2 is shown as 매도.
		/// </summary>
		public string 매매 { get { return 매도수구분 == 2 ? "매수" : "매도"; } }
		/// <summary>
		/// Joins the flags with "/" and gives an empty string when neither flag is set.
		/// </summary>
		public string 비고
		{
			get
			{
				System.Collections.Generic.List<string> 항목 = new System.Collections.Generic.List<string>();
				if (nxt불가) 항목.Add("NXT불가");
				if (운전자청산) 항목.Add("운전자청산");
				return string.Join("/", 항목);
			}
		}
	}

	/// <summary>
	/// The property names must match the grid column FieldNames; a renamed property leaves its
	/// column blank.
	/// </summary>
	public class DriverHaveRow
	{
		public string 종목명 { get; set; }
		public int 보유수량 { get; set; }
		public int 평균단가 { get; set; }
		public long 평가금액 { get; set; }
		public long 평가손익 { get; set; }
		public double 수익률 { get; set; }
		public long 목표수량 { get; set; }
		public long 클라보유 { get; set; }
		public long 편차 { get; set; }

		public DriverHaveRow(string _종목명, int _보유수량, int _평균단가, long _평가금액, long _평가손익, double _수익률, long _목표수량, long _클라보유, long _편차)
		{
			종목명 = _종목명; 보유수량 = _보유수량; 평균단가 = _평균단가; 평가금액 = _평가금액; 평가손익 = _평가손익; 수익률 = _수익률; 목표수량 = _목표수량; 클라보유 = _클라보유; 편차 = _편차;
		}
	}
}
