/*
 * A vertical level fader with a 0 to 255 range, driven by mouse clicks and drags, the wheel, keys,
 * the MAX and MIN buttons, and a number dialog. The only level state is pct, a fraction from 0 to
 * 1. Each input path writes pct and then calls fadeerUpdate, which clamps it, raises
 * SomethingHappened with the level and ID, shows the level in label1 and repaints. Setting Value
 * from code goes through the same update but with the event turned off. Keyboard focus is steered
 * to btMAX, so its key handlers and ProcessCmdKey do the key work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FirmwareTool
{
    /// <summary>
    /// One channel strip that reports its level changes to listeners through SomethingHappened.
    /// </summary>
    public class CustomFader : UserControl
    {
        public event MyEventHandler SomethingHappened;
    /// <summary>
    /// Chains to the ID constructor, so a fader built this way reports ID 0.
    /// </summary>
    public CustomFader()
        : this(0)
    {
    }
    /// <summary>
    /// Brush that pBFader_Paint uses to fill the lit part of the strip.
    /// </summary>
    private Brush faderColor = Brushes.Gray;

    public int ID;
    public int Pos;
    /// <summary>
    /// Current level as a fraction. fadeerUpdate clamps it to the range 0 to 1, and Value maps it
    /// to 0 to 255.
    /// </summary>
    private double pct;
    /// <summary>
    /// True while a mouse drag is in progress. MouseDown sets it, and MouseUp or a capture change
    /// clears it, so MouseMove only follows the cursor during a drag.
    /// </summary>
    private bool entered;
    private System.ComponentModel.IContainer components;
    private Label label1;
    private Button btMIN;
    private MyPicture pBFader;
    private MyPicture myPicture1;
    public Label labelChannel;
    public Button btMAX;
    /// <summary>
    /// Gates the SomethingHappened call in fadeerUpdate. The Value setter turns it off so that a
    /// level set from code is not reported back.
    /// </summary>
    private bool enableEvent = true;

    /// <summary>
    /// i becomes ID, the fader's number passed along with every change event.
    /// </summary>
    public CustomFader(int i)
    {
            ID = i;
        // The child controls must exist before the lines below hook handlers onto pBFader, btMAX
        // and btMIN.
        InitializeComponent();
            this.DoubleBuffered = true;
            // Double buffering with user paint and redraw on resize lets Refresh repaint the strip
            // without flicker. The next call then turns ContainerControl off.
            SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ContainerControl, false);
            // Draws the level bar whenever fadeerUpdate calls Refresh.
            pBFader.Paint += new PaintEventHandler(pBFader_Paint);
            // Losing mouse capture, for example when focus is taken during a drag, ends the drag
            // just as a mouse up would.
            pBFader.MouseCaptureChanged += new EventHandler(CustomFader_MouseCaptureChanged);
            btMAX.KeyDown += new KeyEventHandler(btMAX_KeyDown);
            btMAX.KeyPress += new KeyPressEventHandler(btMAX_KeyPress);
            btMAX.PreviewKeyDown += new PreviewKeyDownEventHandler(btMAX_PreviewKeyDown);
            // Focus that lands on MIN is moved on to MAX, so key input always reaches btMAX's
            // handlers.
            btMIN.GotFocus += new EventHandler(btMIN_GotFocus);
            this.MouseWheel += new MouseEventHandler(CustomFader_MouseWheel);
    }

        void btMIN_GotFocus(object sender, EventArgs e)
        {
            btMAX.Focus();
        }

        /// <summary>
        /// A wheel notch upward adds 0.00399, which is about 1.02 levels out of 255. Downward it
        /// subtracts 0.0039, about 0.99 levels. Example: from pct 0, one notch up gives 0.00399,
        /// and (int)(255 × 0.00399) = 1.
        /// </summary>
        void CustomFader_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                pct += 0.00399;
                if (pct > 1) pct = 1;
                fadeerUpdate();
            }
            if (e.Delta < 0)
            {
                pct -= 0.0039;
                if (pct < 0) pct = 0;
                fadeerUpdate();
            }
        }

        void btMAX_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }
        /// <summary>
        /// Runs before the key reaches the focused child. Up and Down move about one level, Home
        /// and End jump to full and zero, and Prior and Next move about ten levels (0.039 × 255 ≈
        /// 9.9). It always returns the base result, so the key is not reported as consumed here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if(keyData == Keys.Up)
            {
                pct += 0.00399;
                if (pct > 1) pct = 1;
                fadeerUpdate();
            }

            if (keyData == Keys.Down)
            {
                pct -= 0.0039;
                if (pct < 0) pct = 0;
                fadeerUpdate();
            }

            if (keyData == Keys.End)
            {
                pct = 0;
                fadeerUpdate();
            }
            if (keyData == Keys.Home)
            {
                pct = 1;
                fadeerUpdate();
            }
            if (keyData == Keys.Prior)
            {
                pct += 0.039;
                if (pct > 1) pct = 1;
                fadeerUpdate();
            }
            if (keyData == Keys.Next)
            {
                pct -= 0.039;
                if (pct < 0) pct = 0;
                fadeerUpdate();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Marks every character as handled, so typed characters have no further effect on the MAX
        /// button.
        /// </summary>
        void btMAX_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        void btMAX_KeyDown(object sender, KeyEventArgs e)
        {
            // Control with Up steps up about 10 levels. The next blocks cover Control with Down,
            // and Control with Shift for full and zero.
            if (e.KeyData == (Keys.Up | Keys.Control))
            {
                pct += 0.039;
                if (pct > 1) pct = 1; fadeerUpdate(); e.Handled = true;
                return;
            }

            if (e.KeyData == (Keys.Down | Keys.Control))
            {
                pct -= 0.039;
                if (pct < 0) pct = 0;
                fadeerUpdate();                e.Handled = true; 
                return;
            }

            // The Shift combinations are tested after the plain Control ones. KeyData compares for
            // exact equality, so Control+Shift+Up never matches the Control+Up test.
            if (e.KeyData == (Keys.Up | Keys.Control | Keys.Shift))
            {
                pct = 1;
                fadeerUpdate(); e.Handled = true;
                return;
            }

            if (e.KeyData == (Keys.Down | Keys.Control | Keys.Shift))
            {
                pct = 0;
                fadeerUpdate();                e.Handled = true;
                return;
            }
            // Any key that reaches the switch is marked handled first, so keys that the switch
            // does nothing with are still consumed.
            e.Handled = true;
            // Only Return, Up, Down, Delete and M change the level. Every other listed case, and
            // any key not listed, leaves pct unchanged.
            switch(e.KeyCode)
            {
                case  Keys.Modifiers:break;
                case Keys.None:break;
                case Keys.LButton:break;
                case Keys.RButton:break;
                case Keys.Cancel:break;
                case Keys.MButton:break;
                case Keys.XButton1:break;
                case Keys.XButton2:break;
                case Keys.LButton | Keys.RButton | Keys.MButton:break;
                case Keys.Back:break;
                case Keys.Tab:break;
                case Keys.LineFeed:break;
                case Keys.LButton | Keys.RButton | Keys.Back:break;
                case Keys.Clear:break;
                case Keys.Return:
                    {
                        // The dialog opens with the current level and 255 as its bounds. Assigning
                        // Value refreshes the level silently, and the fadeerUpdate that follows
                        // runs with events enabled, so listeners do get the typed level.
                        NumberInput n = new NumberInput(Value,255);
                        Value = n.ShowDialogReturnAnswer();
                        fadeerUpdate();
                    }break;           
                case Keys.Up: pct += 0.0039; if (pct > 1) pct = 1; fadeerUpdate(); break;
                case Keys.Down: pct -= 0.0039; if (pct < 0) pct = 0; fadeerUpdate(); e.Handled = true;  break;
                case Keys.Delete: pct = 0; fadeerUpdate();  break;
                // Cycles the level through half, full and zero. Example: at level 100 (pct ≈ 0.39)
                // it becomes 0.5, which shows as 127. The next press gives 1 (255), and the press
                // after that gives 0.
                case Keys.M: if (pct < 0.5) pct = 0.5; else if (pct < 1) pct = 1; else pct = 0; fadeerUpdate(); break;
                case Keys.N: break;
                        case Keys.O: break;
                        case Keys.P: break;
                        case Keys.Q: break;
                        case Keys.R: break;
                        case Keys.S: break;
                        case Keys.T: break;
                        case Keys.U: break;
                        case Keys.V: break;
                        case Keys.W: break;
                        case Keys.X: break;
                        case Keys.Y: break;
                        case Keys.Z: break;
                        case Keys.LWin: break;
                        case Keys.RWin: break;
                        case Keys.Apps: break;
                        case Keys.Sleep: break;
                        case Keys.NumPad0: break;
                        case Keys.NumPad1: break;
                        case Keys.NumPad2: break;
                        case Keys.NumPad3: break;
                        case Keys.NumPad4: break;
                        case Keys.NumPad5: break;
                        case Keys.NumPad6: break;
                        case Keys.NumPad7: break;
                        case Keys.NumPad8: break;
                        case Keys.NumPad9: break;
                        case Keys.Multiply: break;
                        case Keys.Add: break;
                        case Keys.Separator: break;
                        case Keys.Subtract: break;
                        case Keys.Decimal: break;
                        case Keys.Divide: break;
                        case Keys.F1: break;
                        case Keys.F2: break;
                        case Keys.F3: break;
                        case Keys.F4: break;
                        case Keys.F5: break;
                        case Keys.F6: break;
                        case Keys.F7: break;
                        case Keys.F8: break;
                        case Keys.F9: break;
                        case Keys.F10: break;
                        case Keys.F11: break;
                        case Keys.F12: break;
                        case Keys.F13: break;
                        case Keys.F14: break;
                        case Keys.F15: break;
                        case Keys.F16: break;
                        case Keys.F17: break;
                        case Keys.F18: break;
                        case Keys.F19: break;
                        case Keys.F20: break;
                        case Keys.F21: break;
                        case Keys.F22: break;
                        case Keys.F23: break;
                        case Keys.F24: break;
                        case Keys.Back| Keys.F17: break;
                        case Keys.LButton| Keys.Back| Keys.F17: break;
                        case Keys.RButton| Keys.Back| Keys.F17: break;
                        case Keys.LButton| Keys.RButton| Keys.Back| Keys.F17: break;
                        case Keys.MButton| Keys.Back| Keys.F17: break;
                        case Keys.LButton| Keys.MButton| Keys.Back| Keys.F17: break;
                        case Keys.RButton| Keys.MButton| Keys.Back| Keys.F17: break;
                        case Keys.LButton| Keys.RButton| Keys.MButton| Keys.Back| Keys.F17: break;
                        case Keys.NumLock: break;
                        case Keys.Scroll: break;
                        case Keys.RButton| Keys.ShiftKey| Keys.F17: break;
                        case Keys.LButton| Keys.RButton| Keys.ShiftKey| Keys.F17: break;
                        case Keys.MButton| Keys.ShiftKey| Keys.F17: break;
                        case Keys.LButton| Keys.MButton| Keys.ShiftKey| Keys.F17: break;
                        case Keys.RButton| Keys.MButton| Keys.ShiftKey| Keys.F17: break;
                        case Keys.LButton| Keys.RButton| Keys.MButton| Keys.ShiftKey| Keys.F17: break;
                        case Keys.Back| Keys.ShiftKey| Keys.F17: break;
                        case Keys.LButton| Keys.Back| Keys.ShiftKey| Keys.F17: break;
                        case Keys.RButton| Keys.Back| Keys.ShiftKey| Keys.F17: break;
                        case Keys.LButton| Keys.RButton| Keys.Back| Keys.ShiftKey| Keys.F17: break;
                        case Keys.MButton| Keys.Back| Keys.ShiftKey| Keys.F17: break;
                        case Keys.LButton| Keys.MButton| Keys.Back| Keys.ShiftKey| Keys.F17: break;
                        case Keys.RButton| Keys.MButton| Keys.Back| Keys.ShiftKey| Keys.F17: break;
                        case Keys.LButton| Keys.RButton| Keys.MButton| Keys.Back| Keys.ShiftKey| Keys.F17: break;
                        case Keys.LShiftKey: break;
                        case Keys.RShiftKey: break;
                        case Keys.LControlKey: break;
                        case Keys.RControlKey: break;
                        case Keys.LMenu: break;
                        case Keys.RMenu: break;
                        case Keys.BrowserBack: break;
                        case Keys.BrowserForward: break;
                        case Keys.BrowserRefresh: break;
                        case Keys.BrowserStop: break;
                        case Keys.BrowserSearch: break;
                        case Keys.BrowserFavorites: break;
                        case Keys.BrowserHome: break;
                        case Keys.VolumeMute: break;
                        case Keys.VolumeDown: break;
                        case Keys.VolumeUp: break;
                        case Keys.MediaNextTrack: break;
                        case Keys.MediaPreviousTrack: break;
                        case Keys.MediaStop: break;
                        case Keys.MediaPlayPause: break;
                        case Keys.LaunchMail: break;
                        case Keys.SelectMedia: break;
                        case Keys.LaunchApplication1: break;
                        case Keys.LaunchApplication2: break;
                        case Keys.Back| Keys.ShiftKey| Keys.Space | Keys.F17:break;
                        case Keys.LButton| Keys.Back| Keys.ShiftKey| Keys.Space | Keys.F17: break;
                        case Keys.OemSemicolon: break;
                        case Keys.Oemplus: break;
                        case Keys.Oemcomma: break;
                        case Keys.OemMinus: break;
                        case Keys.OemPeriod: break;
                        case Keys.OemQuestion: break;
                        case Keys.Oemtilde: break;
                        case Keys.A| Keys.F17:break;
                        case Keys.B| Keys.F17: break;
                        case Keys.C| Keys.F17: break;
                        case Keys.D| Keys.F17: break;
                        case Keys.E| Keys.F17: break;
                        case Keys.F | Keys.F17: break; 
                        case Keys.G| Keys.F17: break;
                        case Keys.H| Keys.F17: break;
                        case Keys.I | Keys.F17: break;
                        case Keys.J | Keys.F17: break;
                        case Keys.K | Keys.F17: break;
                        case Keys.L | Keys.F17: break;
                        case Keys.M | Keys.F17: break;
                        case Keys.N | Keys.F17: break;
                        case Keys.O | Keys.F17: break;
                        case Keys.P | Keys.F17: break;
                        case Keys.Q | Keys.F17: break;
                        case Keys.R | Keys.F17: break;
                        case Keys.S | Keys.F17: break;
                        case Keys.T | Keys.F17: break;   
                        case Keys.U | Keys.F17: break;
                        case Keys.V | Keys.F17: break;
                        case Keys.W | Keys.F17: break;
                        case Keys.X | Keys.F17: break;
                        case Keys.Y | Keys.F17: break;
                        case Keys.Z | Keys.F17: break;
                        case Keys.OemOpenBrackets: break;
                        case Keys.OemPipe: break;
                        case Keys.OemCloseBrackets: break;
                        case Keys.OemQuotes: break;
                        case Keys.Oem8: break;
                        case Keys.NumPad0 | Keys.F17: break;
                        case Keys.NumPad1 | Keys.F17: break;
                        case Keys.OemBackslash: break;
                        case Keys.NumPad3 | Keys.F17: break;
                        case Keys.NumPad4 | Keys.F17: break;
                        case Keys.ProcessKey: break;
                        case Keys.NumPad6 | Keys.F17: break;
                        case Keys.Packet: break;
                        case Keys.NumPad8 | Keys.F17: break;   
                        case Keys.NumPad9 | Keys.F17: break;
                        case Keys.Multiply | Keys.F17: break;
                        case Keys.Add | Keys.F17: break;
                        case Keys.Separator | Keys.F17: break;   
                        case Keys.Subtract | Keys.F17: break;
                        case Keys.Decimal | Keys.F17: break;   
                        case Keys.Divide | Keys.F17: break;
                        case Keys.F1 | Keys.F17: break;
                        case Keys.F2 | Keys.F17: break;
                        case Keys.F3 | Keys.F17: break;
                        case Keys.F4 | Keys.F17: break;
                        case Keys.F5 | Keys.F17: break;
                        case Keys.F6 | Keys.F17: break;
                        case Keys.Attn: break;
                        case Keys.Crsel: break;
                        case Keys.Exsel: break;
                        case Keys.EraseEof: break;
                        case Keys.Play: break;
                        case Keys.Zoom: break;
                        case Keys.NoName: break;
                        case Keys.Pa1: break;
            }
            if (e.KeyCode == Keys.NumPad2) e.Handled = true;
            e.Handled = true;
        }

        /// <summary>
        /// Clears the drag flag when pBFader loses capture, so a drag cannot continue after capture
        /// moves elsewhere.
        /// </summary>
        void CustomFader_MouseCaptureChanged(object sender, EventArgs e)
        {
            entered = false;
        }

        /// <summary>
        /// Fills from the bottom edge up to a height of pBFader.Height × pct, rounded up. Example:
        /// with height 188 and pct 0.5, the fill starts at y = 94 and is 94 pixels tall. At pct 0
        /// the height is 0 and nothing is drawn.
        /// </summary>
        void pBFader_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.FillRectangle(faderColor,
                 new Rectangle(new Point(0, (int)(pBFader.Height - pBFader.Height * pct)),
                     new Size(pBFader.Width, (int)Math.Ceiling(pBFader.Height * pct))));
        }

        /// <summary>
        /// The getter truncates, so pct 0.5 reads as 127, not 128. The setter divides by 255 and
        /// updates the label and the picture with enableEvent off, so SomethingHappened is not
        /// raised for that change.
        /// </summary>
        public int Value
        {
            get { return (int)(pct * 255); }
            set {  enableEvent = false; pct = (double)value / 255; fadeerUpdate(); enableEvent = true;}
        }
        /// <summary>
        /// The single place every level change passes through. Callers may leave pct out of range,
        /// and this method clamps it before anything reads it.
        /// </summary>
        public void fadeerUpdate()
        {
            if (pct < 0) pct = 0;
            if (pct > 1) pct = 1;
            // The same truncation as the Value getter, so the label and the event always agree
            // with Value.
            int sPct = (int)(255 * pct);
            // Listeners receive the level (0 to 255) and this fader's ID.
            if (enableEvent) SomethingHappened(sPct,ID);
            label1.Text = "" + sPct;
            // Refresh repaints at once, which runs pBFader_Paint with the new pct.
            Refresh();
        }

        /// <summary>
        /// Moves focus to MAX so the arrow and other keys work right after a click. It then sets
        /// the level from the click height and starts a drag.
        /// </summary>
        private void pBFader_MouseDown(object sender, MouseEventArgs e)
        {
            btMAX.Focus();
            int MouseLoc = e.Location.Y - (pBFader.Location.Y - pBFader.Location.Y);
            // The top of the strip maps to 1 and the bottom to 0. Example: with height 188, a
            // click at y = 47 gives 1 − 47/188 = 0.75, which is level 191. Points above or below
            // the strip give values outside 0 to 1, which fadeerUpdate clamps.
            pct = 1 - (double)(MouseLoc) / (double)(pBFader.Height);
            fadeerUpdate();
            entered = true;
        }

        /// <summary>
        /// Follows the cursor only between MouseDown and MouseUp or a capture change, using the
        /// same height mapping as MouseDown.
        /// </summary>
        private void pBFader_MouseMove(object sender, MouseEventArgs e)
        {
            if (entered)
            {
                int MouseLoc = e.Location.Y - (pBFader.Location.Y - pBFader.Location.Y);
                pct = 1 - (double)(MouseLoc) / (double)(pBFader.Height);
                fadeerUpdate();
            }
        }

        private void pBFader_MouseUp(object sender, MouseEventArgs e)
        {
            entered = false;
        }

        private void CustomFader_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void btMAX_Click(object sender, EventArgs e)
        {
            pct = 1;
            fadeerUpdate();
        }

        private void btMIN_Click(object sender, EventArgs e)
        {
            pct = 0;
            fadeerUpdate();    
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Also wired to labelChannel's double click. As with Return, the final fadeerUpdate raises
        /// SomethingHappened with the entered level.
        /// </summary>
        private void label1_DoubleClick(object sender, EventArgs e)
        {
            NumberInput n = new NumberInput(Value, 255);
            Value = n.ShowDialogReturnAnswer();
            fadeerUpdate();
        }

        /// <summary>
        /// Marks Return, Up and Down as input keys, so they reach btMAX's KeyDown handler rather
        /// than being taken for dialog navigation.
        /// </summary>
        private void btMAX_PreviewKeyDown_1(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Return) e.IsInputKey = true;
            if (e.KeyData == Keys.Up || e.KeyData == Keys.Down) e.IsInputKey = true;
        }

        /// <summary>
        /// components are disposed only on an explicit Dispose, not when called from a finalizer.
        /// The base class then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the strip: pBFader (36 × 188), whose height the mouse and paint math divide by,
        /// sits inside the bordered white myPicture1 as a frame. MAX is above it, MIN below, and
        /// the two labels are at the top. pBFader is added before myPicture1, so it lies above it
        /// in z-order and its transparent background shows the frame behind the fill.
        /// </summary>
        private void InitializeComponent()
        {
            this.btMAX = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btMIN = new System.Windows.Forms.Button();
            this.labelChannel = new System.Windows.Forms.Label();
            this.pBFader = new FirmwareTool.MyPicture();
            this.myPicture1 = new FirmwareTool.MyPicture();
            ((System.ComponentModel.ISupportInitialize)(this.pBFader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPicture1)).BeginInit();
            this.SuspendLayout();
            // 
            // btMAX
            // 
            this.btMAX.Location = new System.Drawing.Point(0, 41);
            this.btMAX.Name = "btMAX";
            this.btMAX.Size = new System.Drawing.Size(48, 23);
            this.btMAX.TabIndex = 0;
            this.btMAX.Text = "MAX";
            this.btMAX.UseVisualStyleBackColor = true;
            this.btMAX.Click += new System.EventHandler(this.btMAX_Click);
            this.btMAX.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btMAX_PreviewKeyDown_1);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "0";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            this.label1.DoubleClick += new System.EventHandler(this.label1_DoubleClick);
            // 
            // btMIN
            // 
            this.btMIN.Location = new System.Drawing.Point(0, 251);
            this.btMIN.Name = "btMIN";
            this.btMIN.Size = new System.Drawing.Size(48, 23);
            this.btMIN.TabIndex = 2;
            this.btMIN.Text = "MIN";
            this.btMIN.UseVisualStyleBackColor = true;
            this.btMIN.Click += new System.EventHandler(this.btMIN_Click);
            // 
            // labelChannel
            // 
            this.labelChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChannel.Location = new System.Drawing.Point(3, 7);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Size = new System.Drawing.Size(42, 18);
            this.labelChannel.TabIndex = 5;
            this.labelChannel.Text = "0";
            this.labelChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelChannel.DoubleClick += new System.EventHandler(this.label1_DoubleClick);
            // 
            // pBFader
            // 
            this.pBFader.BackColor = System.Drawing.Color.Transparent;
            this.pBFader.Location = new System.Drawing.Point(6, 64);
            this.pBFader.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.pBFader.Name = "pBFader";
            this.pBFader.Size = new System.Drawing.Size(36, 188);
            this.pBFader.TabIndex = 3;
            this.pBFader.TabStop = false;
            this.pBFader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBFader_MouseDown);
            this.pBFader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pBFader_MouseMove);
            this.pBFader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBFader_MouseUp);
            // 
            // myPicture1
            // 
            this.myPicture1.BackColor = System.Drawing.Color.White;
            this.myPicture1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myPicture1.Location = new System.Drawing.Point(3, 61);
            this.myPicture1.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.myPicture1.Name = "myPicture1";
            this.myPicture1.Size = new System.Drawing.Size(42, 195);
            this.myPicture1.TabIndex = 4;
            this.myPicture1.TabStop = false;
            // 
            // CustomFader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelChannel);
            this.Controls.Add(this.btMIN);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btMAX);
            this.Controls.Add(this.pBFader);
            this.Controls.Add(this.myPicture1);
            this.Name = "CustomFader";
            this.Size = new System.Drawing.Size(48, 275);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CustomFader_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.pBFader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPicture1)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Signature of SomethingHappened: value is the level from 0 to 255, and id is the ID of
        /// the fader that changed.
        /// </summary>
        public delegate void MyEventHandler(int value,int id);
    }
}
