/*
 * Runs the login form that sends the entered ID, password and optional certificate password to
 * Xing.ClassLS.TryEbestLogin and gets the result through a one-time LsLogined handler moved onto
 * the UI thread. On success it saves the ID, sets up accounts, connects MySocket, hides itself and
 * runs FrmViwer on its own STA thread. While open it passes Choojong order signals to ClassLS as
 * limit orders, retries the socket every minute after a close, and exits once after 03:00 for the
 * automatic restart. On closing it writes state through MyTxt, stops both timers, shuts ClassLS
 * down and ends every message loop. MyGlobal holds static state shared across threads: jmDic, the
 * log list, the trace event and a locked snapshot dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraEditors;


namespace COPYTRADE
{
    public class FrmLs : XtraForm
    {
        /// <summary>
        /// Set on the viewer thread by 뷰어오픈, not on this form's UI thread.
        /// </summary>
        FrmViwer fView;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private SimpleButton btnTryLogin;
        private TextEdit txt_CerPw;
        private TextEdit txt_Pw;
        private TextEdit txt_id;
        private CheckEdit chkReal;
        private CheckEdit chkSimul;
        /// <summary>
        /// Set by the first FormClosing; both MyClose and FrmLs_FormClosing return early once it is
        /// true.
        /// </summary>
        bool _종료처리중 = false;
        /// <summary>
        /// Started only after MySocket reports a close; it ticks every 60 seconds until the socket
        /// is connected again.
        /// </summary>
        System.Windows.Forms.Timer 서버재연결타이머 = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer resetTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Daily restart time used by ResetTimer_Tick, 03:00 with these values.
        /// </summary>
        int resetHour = 3;
        int resetMinute = 0;
        private IContainer components = null;
        /// <summary>
        /// The static event handlers call BeginInvoke, so they rely on this form's handle existing
        /// when Choojong or MySocket raise them.
        /// </summary>
        public FrmLs()
        {
            InitializeComponent();

            MyGlobal.RunEventTrProcess("========== CopyTrade 시작 ==========");

            // 주문 브릿지: 시장가 거부 회피를 위해 호가구분 '00'(지정가)로 주문을 내기 위한 핸들러
            Choojong.ReceivedMaemae += new Choojong.EHandlerReceivedMaemae(Choojong_ReceivedMaemae);
            MySocket.ReceivedClose += new MySocket.EHandlerReceivedClose(MySocket_ReceivedClose);
            // The restart check starts here, before any login, so it also runs while the form
            // waits for input.
            재시작타이머초기화();
        }

        private void FrmLs_Load(object sender, EventArgs e)
        {
            로그인준비();
        }

        /// <summary>
        /// ReadAcc and ReadReset run before 자동로그인, so whatever they load is in place when the
        /// auto-login flags and credentials are checked.
        /// </summary>
        private void 로그인준비()
        {
            // 저장된 마지막 아이디를 폼 필드에 채우고 계좌/리셋 정보를 읽은 뒤 자동로그인 시도
            MySetting.이베스트아이디 = COPYTRADE.Properties.Settings.Default.ebestId;
            txt_id.Text = MySetting.이베스트아이디;
            MyTxt.ReadAcc();
            MyTxt.ReadReset();
            자동로그인();
        }

        /// <summary>
        /// Clicks login only when an ID and password are present and, on the real server, a
        /// certificate password as well. For example, with the real server and no certificate
        /// password, the fields are filled but the user must finish the login.
        /// </summary>
        private void 자동로그인()
        {
            if (MySetting.임시자동로그인 == "1" || MySetting.자동리스타트여부읽어옴)
            {
                if (!string.IsNullOrEmpty(MySetting.이베스트아이디)) txt_id.Text = MySetting.이베스트아이디;
                if (!string.IsNullOrEmpty(MySetting.이베스트비밀번호)) txt_Pw.Text = MySetting.이베스트비밀번호;

                if (MySetting.임시실서버여부 == "1")         // 실서버
                {
                    chkReal.Checked = true;
                    if (!string.IsNullOrEmpty(MySetting.이베스트인증비밀번호)) txt_CerPw.Text = MySetting.이베스트인증비밀번호;
                }
                else
                {
                    // chkReal and chkSimul share RadioGroupIndex 1, so checking one unchecks the
                    // other; checking chkSimul also disables the certificate field through
                    // chkSimul_CheckedChanged.
                    chkSimul.Checked = true;
                }

                if (!string.IsNullOrEmpty(MySetting.이베스트아이디))
                {
                    if (!string.IsNullOrEmpty(MySetting.이베스트비밀번호))
                    {
                        if (!string.IsNullOrEmpty(MySetting.이베스트인증비밀번호)) btnTryLogin.PerformClick();
                        else if (MySetting.임시실서버여부 != "1") btnTryLogin.PerformClick();   // 모의서버는 공인인증서 불필요
                    }
                }
            }
        }

        /// <summary>
        /// Assigns the stored account only if its number is in BOYOO.accList and both the number
        /// and its password are non-empty. Otherwise nothing is selected.
        /// </summary>
        public void 자동계좌설정()
        {
            if (MySetting.임시자동로그인 == "1" || MySetting.자동리스타트여부읽어옴)
            {
                if (!string.IsNullOrEmpty(MySetting.임시계좌번호))
                {
                    if (!string.IsNullOrEmpty(MySetting.임시계좌비밀번호))
                    {
                        Acc acc = BOYOO.accList.Find(x => MySetting.임시계좌번호 == x.계좌번호);
                        if (acc != null)
                        {
                            acc.계좌비밀번호 = MySetting.임시계좌비밀번호;
                            BOYOO.계좌지정실행(acc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Can be called from any thread because Close is posted to the UI thread. An exception
        /// from BeginInvoke, for example when the handle is gone between the check and the call, is
        /// swallowed.
        /// </summary>
        public void MyClose()
        {
            if (IsDisposed || Disposing || !IsHandleCreated || _종료처리중) return;
            try
            {
                this.BeginInvoke((MethodInvoker)delegate { this.Close(); });
            }
            catch { }
        }

        /// <summary>
        /// The flag makes any repeated FormClosing, such as one raised again by Application.Exit
        /// below, return at once. A failure while writing state is logged and shutdown continues.
        /// </summary>
        private void FrmLs_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_종료처리중) return;
            _종료처리중 = true;
            MyGlobal.RunEventTrProcess(string.Format("========== CopyTrade 종료 (자동리스타트:{0}) ==========", MySetting.자동리스타트여부));

            try
            {
                MyTxt.WriteTxt_HaveState();
                MyTxt.WriteTxt_NoneDriverMap();
            }
            catch (Exception ex)
            {
                MyGlobal.RunEventTrProcess("종료시 영속화 실패: " + ex.Message);
            }

            try { 서버재연결타이머.Stop(); } catch { }
            try { resetTimer.Stop(); } catch { }

            try { COPYTRADE.Xing.ClassLS.Shutdown(); } catch { }
            // Ends every message loop, including the one FrmViwer runs on its own thread.
            Application.Exit();
        }

        private void FrmLs_Shown(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_id.Text.Trim())) txt_id.Focus();
            else txt_Pw.Focus();
        }

        // 텍스트박스에서 엔터칠때 TAB으로 변환해 처리(로그인 버튼에 집중되도록 하게)
        private void txt_id_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on a blank field does nothing. Tab order runs 21 → 22 → 23 → 24, so pressing
            // Enter from the last filled field lands on the login button; with simulation the
            // disabled certificate field is skipped.
            if (e.KeyCode == Keys.Enter && !string.IsNullOrWhiteSpace(txt_id.Text))
            {
                SendKeys.Send("{TAB}"); // SendKey를 이용하여 TAB키로 변환
            }
        }

        private void txt_Pw_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !string.IsNullOrWhiteSpace(txt_Pw.Text))
            {
                SendKeys.Send("{TAB}"); // SendKey를 이용하여 TAB키로 변환
            }
        }

        private void txt_CerPw_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !string.IsNullOrWhiteSpace(txt_CerPw.Text))
            {
                SendKeys.Send("{TAB}"); // SendKey를 이용하여 TAB키로 변환
            }
        }

        /// <summary>
        /// A return of "정상" only means the attempt started; the real outcome arrives later in
        /// ClassLS_로그인응답. The button stays disabled until 로그인실패 or a failed socket connection turns
        /// it back on.
        /// </summary>
        private void btnTryLogin_Click(object sender, EventArgs e)
        {
            string _id = txt_id.Text.Trim();
            string _pw = txt_Pw.Text.Trim();
            if (string.IsNullOrEmpty(_id))
            {
                XtraMessageBox.Show("아이디를 입력하세요", "주의");
                txt_id.Focus();
                return;
            }
            if (string.IsNullOrEmpty(_pw))
            {
                XtraMessageBox.Show("비밀번호를 입력하세요", "주의");
                txt_Pw.Focus();
                return;
            }

            MySetting.이베스트실서버여부 = chkReal.Checked;

            btnTryLogin.Enabled = false;
            string returnValue;
            if (chkReal.Checked == false)
            {
                returnValue = TryEbestLogin(true, _id, _pw, null);
            }
            else
            {
                // Spaces are removed from the certificate password, and an empty one is sent as
                // null.
                string _cpw = txt_CerPw.Text.Trim().Replace(" ", "");
                returnValue = TryEbestLogin(false, _id, _pw, string.IsNullOrEmpty(_cpw) ? null : _cpw);
            }
            if (returnValue != "정상") XtraMessageBox.Show("로그인 실패", "주의");
        }


        /// <summary>
        /// The certificate password only applies to the real server, so the field is off while
        /// simulation is checked.
        /// </summary>
        private void chkSimul_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chk = sender as CheckEdit;
            if (chk != null) txt_CerPw.Enabled = !chk.Checked;
        }
        public void 로그인실패(string _szMsg)
        {
            XtraMessageBox.Show(_szMsg, "로그인 실패");
            btnTryLogin.Enabled = true;
        }
        /// <summary>
        /// Records the credentials in MySetting, stores a 20-character ID in ebestIDpad, hooks a
        /// one-time login handler, then starts the attempt. Only "로그인 정상 시도" is turned into "정상";
        /// any other text is returned as is.
        /// </summary>
        public string TryEbestLogin(bool _isSimulation, string _id, string _pw, string _cpw)
        {
            bool isRealSvr = !_isSimulation;
            // Keeps the ID the program started with, whose data is saved, so ClassLS_로그인응답 can tell
            // whether the same account logged in again; a failed or repeated attempt does not move it.
            if (MySetting.이베스트아이디tmp == null) MySetting.이베스트아이디tmp = MySetting.이베스트아이디 ?? "";
            MySetting.이베스트아이디 = _id;
            MySetting.이베스트비밀번호 = _pw;
            MySetting.이베스트인증비밀번호 = _cpw;

            // 20글자로 재정리
            string _padedID = _id;
            // For example, "abc" becomes "abc" plus 17 spaces, and a 25-character ID is cut to its
            // first 20 characters.
            if (_padedID.Length > 20) _padedID = _padedID.Substring(0, 20);
            if (_padedID.Length < 20) _padedID = _padedID.PadRight(20, ' ');
            MySetting.ebestIDpad = _padedID;

            // 로그인 성공/실패를 ClassLS 이벤트로 수령해 기존 콜백 체인(ClassLS_로그인응답 → 소켓연결 → 뷰어오픈)으로 흘림
            Xing.ClassLS.MyDelegateLogin singleShot = null;
            singleShot = (bool 성공) =>
            {
                // Unsubscribes on the first call, so each attempt passes exactly one response to
                // ClassLS_로그인응답, on the UI thread when the event comes from another thread.
                Xing.ClassLS.LsLogined -= singleShot;
                if (this.IsHandleCreated && this.InvokeRequired)
                    this.BeginInvoke(new Action(() => ClassLS_로그인응답(성공)));
                else
                    ClassLS_로그인응답(성공);
            };
            // Subscribed before the call so a response raised during TryEbestLogin is not missed.
            Xing.ClassLS.LsLogined += singleShot;

            string returnValue = Xing.ClassLS.TryEbestLogin(isRealSvr, _id, _pw, _cpw);
            return (returnValue == "로그인 정상 시도") ? "정상" : returnValue;
        }

        private void ClassLS_로그인응답(bool 성공)
        {
            if (성공)
            {
                MyGlobal.RunEventTrProcess("이베스트 로그인 성공 (ClassLS 경로)");
                // Stored data is read only when the logged-in ID matches the one the program
                // started with.
                if (MySetting.이베스트아이디tmp == MySetting.이베스트아이디) MyTxt.ReadChoojong(null);
                COPYTRADE.Properties.Settings.Default.ebestId = MySetting.이베스트아이디;
                COPYTRADE.Properties.Settings.Default.Save();
                COPYTRADE.Xing.ClassLS.계좌초기화();
                소켓연결();
            }
            else
            {
                로그인실패("로그인 실패");
            }
        }

        /// <summary>
        /// On success the form is hidden instead of closed. Closing would run FrmLs_FormClosing and
        /// exit the application.
        /// </summary>
        private void 소켓연결()
        {
            if (MySocket.서버연결())
            {
                this.TopMost = false; this.TopLevel = false; this.Visible = false;
                뷰어오픈();
            }
            else
            {
                XtraMessageBox.Show("서버가 구동되지 않았습니다.", "CopyTrade");
                btnTryLogin.Enabled = true;
            }
        }

        private void MySocket_ReceivedClose()
        {
            // Moved onto the UI thread because a Windows Forms timer ticks on the message loop of
            // the thread that starts it.
            this.BeginInvoke((MethodInvoker)delegate { 서버재연결타이머초기화(); });
        }

        private void 서버재연결타이머초기화()
        {
            서버재연결타이머.Stop();
            // Removing the handler before adding it keeps repeated closes from attaching it twice;
            // Stop and Start also restart the 60-second countdown.
            서버재연결타이머.Tick -= 서버재연결타이머_Tick;
            서버재연결타이머.Tick += 서버재연결타이머_Tick;
            서버재연결타이머.Interval = 60000;
            서버재연결타이머.Start();
        }

        private void 서버재연결타이머_Tick(object sender, EventArgs e)
        {
            서버재연결타이머.Interval = 60000;
            // The result of 서버연결 is not checked here; the next tick reads isConnect and stops the
            // timer once it is true.
            if (MySocket.isConnect)
            {
                서버재연결타이머.Stop();
            }
            else
            {
                MyGlobal.RunEventTrProcess("서버 재접속 시도");
                MySocket.서버연결();
            }
        }

        /// <summary>
        /// The viewer gets its own STA thread with its own message loop; Application.Run blocks
        /// that thread until FrmViwer closes, while this form's thread keeps running its timers and
        /// event handlers.
        /// </summary>
        private void 뷰어오픈()
        {
            Thread t1 = new Thread(delegate ()
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                fView = new FrmViwer(this);
                Application.Run(fView);
                fView.BringToFront();
            });
            t1.SetApartmentState(ApartmentState.STA);
            t1.Start();
        }

        private void Choojong_ReceivedMaemae(string _매도수구분, string _shcode, long _주문예정수량, long _주문가격, string _신용구분코드, string _대출일)
        {
            // 신호 수신 스레드에서 호출되므로 UI 스레드로 마샬링하여 주문
            this.BeginInvoke((MethodInvoker)delegate {
                // The exchange is chosen when the delegate runs on the UI thread, not when the
                // signal arrived.
                COPYTRADE.Xing.ClassLS.ToCSPAT00600(MySetting.현재거래소확인(), _shcode, _주문예정수량.ToString(), _주문가격.ToString(), _매도수구분, "00", _신용구분코드, _대출일);
            });
        }
        /// <summary>
        /// 자동 리스타트: 30초마다 검사, 조건 충족 시 종료
        /// 조건: 1) 오늘 아직 안 돌았고, 2) 리셋시각(03:00) 지남, 3) 04:00 전, 4) 시작시각이 리셋시각 이전
        /// </summary>
        private void 재시작타이머초기화()
        {
            // Called once from the constructor, so ResetTimer_Tick is attached only once.
            resetTimer.Interval = 30000;
            resetTimer.Tick += ResetTimer_Tick;
            resetTimer.Start();
        }

        private void ResetTimer_Tick(object sender, EventArgs e)
        {
            resetTimer.Interval = 30000;
            DateTime now = DateTime.Now;
            DateTime resetTime = new DateTime(now.Year, now.Month, now.Day, resetHour, resetMinute, 0);
            DateTime startTime;
            using (var 현재프로세스 = System.Diagnostics.Process.GetCurrentProcess()) startTime = 현재프로세스.StartTime;
            // Example: the process started at 22:00 the day before and it is now 03:00:20, so it
            // exits. The new instance starts after 03:00, fails startTime < resetTime and keeps
            // running; the date check also stops a second run on the same day.
            if (MySetting.마지막자동리스타트일자.Date != now.Date
                && now >= resetTime && now.Hour < 4
                && startTime < resetTime)
            {
                // Set before Application.Exit so the closing log line shows the automatic restart
                // as true.
                MySetting.자동리스타트여부 = true;
                MySetting.마지막자동리스타트일자 = DateTime.Now.Date;
                resetTimer.Stop();
                Application.Exit();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// chkReal starts checked, so the real server is the default, and chkSimul is left out of
        /// the Tab order.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl3 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.btnTryLogin = new SimpleButton();
            this.txt_CerPw = new TextEdit();
            this.txt_Pw = new TextEdit();
            this.txt_id = new TextEdit();
            this.chkReal = new CheckEdit();
            this.chkSimul = new CheckEdit();
            ((ISupportInitialize)(this.txt_CerPw.Properties)).BeginInit();
            ((ISupportInitialize)(this.txt_Pw.Properties)).BeginInit();
            ((ISupportInitialize)(this.txt_id.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkReal.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkSimul.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(47, 127);
            this.labelControl3.Margin = new Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(82, 13);
            this.labelControl3.TabIndex = 27;
            this.labelControl3.Text = "공인인증비번:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(47, 93);
            this.labelControl2.Margin = new Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(56, 13);
            this.labelControl2.TabIndex = 26;
            this.labelControl2.Text = "비밀번호:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(47, 59);
            this.labelControl1.Margin = new Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(43, 13);
            this.labelControl1.TabIndex = 25;
            this.labelControl1.Text = "아이디:";
            // 
            // btnTryLogin
            // 
            this.btnTryLogin.Location = new Point(155, 156);
            this.btnTryLogin.Margin = new Padding(3, 4, 3, 4);
            this.btnTryLogin.Name = "btnTryLogin";
            this.btnTryLogin.Size = new Size(200, 26);
            this.btnTryLogin.TabIndex = 24;
            this.btnTryLogin.Text = "로그인";
            this.btnTryLogin.Click += new EventHandler(this.btnTryLogin_Click);
            // 
            // txt_CerPw
            // 
            this.txt_CerPw.EditValue = "";
            this.txt_CerPw.Location = new Point(155, 122);
            this.txt_CerPw.Margin = new Padding(3, 4, 3, 4);
            this.txt_CerPw.Name = "txt_CerPw";
            this.txt_CerPw.Properties.Padding = new Padding(0, 2, 0, 2);
            this.txt_CerPw.Size = new Size(200, 24);
            this.txt_CerPw.TabIndex = 23;
            this.txt_CerPw.KeyDown += new KeyEventHandler(this.txt_CerPw_KeyDown);
            // 
            // txt_Pw
            // 
            this.txt_Pw.EditValue = "";
            this.txt_Pw.Location = new Point(155, 88);
            this.txt_Pw.Margin = new Padding(3, 4, 3, 4);
            this.txt_Pw.Name = "txt_Pw";
            this.txt_Pw.Properties.Padding = new Padding(0, 2, 0, 2);
            this.txt_Pw.Size = new Size(200, 24);
            this.txt_Pw.TabIndex = 22;
            this.txt_Pw.KeyDown += new KeyEventHandler(this.txt_Pw_KeyDown);
            // 
            // txt_id
            // 
            this.txt_id.EditValue = "";
            this.txt_id.Location = new Point(155, 54);
            this.txt_id.Margin = new Padding(3, 4, 3, 4);
            this.txt_id.Name = "txt_id";
            this.txt_id.Properties.Padding = new Padding(0, 2, 0, 2);
            this.txt_id.Size = new Size(200, 24);
            this.txt_id.TabIndex = 21;
            this.txt_id.KeyDown += new KeyEventHandler(this.txt_id_KeyDown);
            // 
            // chkReal
            // 
            this.chkReal.EditValue = true;
            this.chkReal.Location = new Point(174, 23);
            this.chkReal.Margin = new Padding(3, 4, 3, 4);
            this.chkReal.Name = "chkReal";
            this.chkReal.Properties.Appearance.Font = new Font("굴림", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.chkReal.Properties.Appearance.Options.UseFont = true;
            this.chkReal.Properties.Caption = "실서버";
            this.chkReal.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.chkReal.Properties.RadioGroupIndex = 1;
            this.chkReal.Size = new Size(67, 19);
            this.chkReal.TabIndex = 19;
            // 
            // chkSimul
            // 
            this.chkSimul.Location = new Point(254, 23);
            this.chkSimul.Margin = new Padding(3, 4, 3, 4);
            this.chkSimul.Name = "chkSimul";
            this.chkSimul.Properties.Appearance.Font = new Font("굴림", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.chkSimul.Properties.Appearance.Options.UseFont = true;
            this.chkSimul.Properties.Caption = "모의투자";
            this.chkSimul.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.chkSimul.Properties.RadioGroupIndex = 1;
            this.chkSimul.Size = new Size(84, 19);
            this.chkSimul.TabIndex = 20;
            this.chkSimul.TabStop = false;
            this.chkSimul.CheckedChanged += new EventHandler(this.chkSimul_CheckedChanged);
            // 
            // FrmLs
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(408, 220);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnTryLogin);
            this.Controls.Add(this.txt_CerPw);
            this.Controls.Add(this.txt_Pw);
            this.Controls.Add(this.txt_id);
            this.Controls.Add(this.chkReal);
            this.Controls.Add(this.chkSimul);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLs";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CopyTrade 2.0";
            this.FormClosing += new FormClosingEventHandler(this.FrmLs_FormClosing);
            this.Load += new EventHandler(this.FrmLs_Load);
            this.Shown += new EventHandler(this.FrmLs_Shown);
            ((ISupportInitialize)(this.txt_CerPw.Properties)).EndInit();
            ((ISupportInitialize)(this.txt_Pw.Properties)).EndInit();
            ((ISupportInitialize)(this.txt_id.Properties)).EndInit();
            ((ISupportInitialize)(this.chkReal.Properties)).EndInit();
            ((ISupportInitialize)(this.chkSimul.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }


    /// <summary>
    /// Static state shared between this form, the order code and other threads.
    /// </summary>
    public static class MyGlobal
    {
        #region 사용되는 변수
        // 종목별 실시간 현재가 얻어오기 위해
        public static Dictionary<string, JM> jmDic { get; set; } = new Dictionary<string, JM>();
        public static Dictionary<string, JM> GetJmDic() { return jmDic; }
        public static BindingList<MyLog> listTrMsg = new BindingList<MyLog>();

        public static bool 호가수신 { get; set; } = false;

        public static event EHandlerTrProcess EventTrProcess;
        public delegate void EHandlerTrProcess(string _message);
        /// <summary>
        /// Writes the daily log, then raises EventTrProcess on the caller's thread. Exceptions from
        /// either step are swallowed, so logging never throws to the caller.
        /// </summary>
        public static void RunEventTrProcess(string _processMsg)
        {
            try { MyLog.WriteDailyLog(_processMsg); } catch { }
            try { EventTrProcess?.Invoke(_processMsg); } catch { }
        }
        private static object obj운전자보유 { get; set; } = new object();
        /// <summary>
        /// Starts with the fixed keys "A" to "G" set to null. The save and restore methods only
        /// replace values and never add keys.
        /// </summary>
        public static Dictionary<string, 운전자보유스냅샷> 운전자보유딕션 { get; set; } = new Dictionary<string, 운전자보유스냅샷>() { { "A", null }, { "B", null }, { "C", null }, { "D", null }, { "E", null }, { "F", null }, { "G", null } };

        /// <summary>
        /// 운전자 보유 딕셔너리 갱신
        /// </summary>
        public static void 운전자보유저장(string _운전자, DateTime _시각, List<운전자보유항목> _항목들)
        {
            lock (obj운전자보유)
            {
                if (운전자보유딕션.ContainsKey(_운전자))
                {
                    운전자보유딕션[_운전자] = new 운전자보유스냅샷(_운전자, _시각, _항목들);
                }
            }
        }
        /// <summary>
        /// 운전자 보유 딕셔너리 복원
        /// </summary>
        public static void 운전자보유복원(string _운전자, DateTime _시각, DateTime _수신시각, List<운전자보유항목> _항목들)
        {
            lock (obj운전자보유)
            {
                if (운전자보유딕션.ContainsKey(_운전자))
                {
                    운전자보유딕션[_운전자] = new 운전자보유스냅샷(_운전자, _시각, _수신시각, _항목들);
                }
            }
        }

        /// <summary>
        /// 운전자 보유 스냅샷 반환
        /// </summary>
        public static 운전자보유스냅샷 운전자보유가져오기(string _운전자)
        {
            lock (obj운전자보유)
            {
                if (운전자보유딕션.TryGetValue(_운전자, out 운전자보유스냅샷 스냅샷))
                {
                    return 스냅샷;
                }
                return null;
            }
        }

        /// <summary>
        /// 운전자 보유 딕셔너리 초기화(전체 키를 null로 설정)
        /// </summary>
        public static void 운전자보유클리어()
        {
            lock (obj운전자보유)
            {
                List<string> 키목록 = new List<string>(운전자보유딕션.Keys);
                foreach (string 키 in 키목록) 운전자보유딕션[키] = null;
            }
        }
        #endregion
    }
}
