/*
 * Note is a borderless sticky-note window that is kept out of the taskbar: a rich text box on a
 * colored panel with a drawn header strip, edited through a context menu of text color, note
 * color, font size and planner entries. The NoteColor setter derives a darker header color and
 * picks black or white header text and icons by brightness, and the panel's Paint handler redraws
 * the header with them. Dragging is done by hand: GetSizeMode classifies the cursor as right edge,
 * bottom edge or header band, MouseDown stores the start point in sizePoint, MouseMove applies
 * each step and moves sizePoint on, and Note_Move reads the same point to snap the window to
 * screen edges. A per-note Planner signals on time; the handler marshals to the UI thread and sets
 * Alarm, which shakes the window around x0,y0 and raises OnAlarm until a click in the text clears
 * it. Creating, closing and alarm changes reach the owner through the public events, with the note
 * or its id as argument.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pellemex
{
    public partial class Note : Form
    {
        /// <summary>
        /// Win32 scroll-bar request codes sent as wParam with WM_VSCROLL by the mouse-wheel
        /// handler: 0 scrolls one line up, 1 one line down.
        /// </summary>
        private const uint SB_LINEUP = 0;
        private const uint SB_LINEDOWN = 1;

        /// <summary>
        /// Drag mode chosen at mouse-down and kept until mouse-up; while it is None, mouse moves
        /// only update the cursor shape.
        /// </summary>
        private SizeMode sizeMode = SizeMode.None;

        /// <summary>
        /// Set by the NoteColor setter to the note color with 20 taken off each channel; it paints
        /// the header strip and the header buttons.
        /// </summary>
        private Color headerColor;//цвет заголовка
        /// <summary>
        /// Black or white, chosen in the NoteColor setter by header brightness; DrawNoteHeader
        /// writes the caption with it.
        /// </summary>
        private Color headerTextColor;//Цвет текста за головка
        /// <summary>
        /// Passed to OnAlarm and OffAlarm so the owner can tell which note is alarming.
        /// </summary>
        public int id;//Идентификатор заметки
        /// <summary>
        /// Stamped only when the note is closed without Shift held; a Shift close leaves it
        /// unchanged.
        /// </summary>
        public DateTime RemovedDate;//Дата удаления
        public DateTime CreationDate;//Дата создания
        /// <summary>
        /// Backing field of Alarm; read by the text-box click and by the planner signal to tell
        /// whether an alarm is already running.
        /// </summary>
        private bool _alarm;

        //Для тряски окна событий
        private int x0;//нулевая позиция
        /// <summary>
        /// x0 and y0 are the resting position the shake timer oscillates around; Note_Load and the
        /// Alarm setter record them, and turning a shaking alarm off puts the window back there.
        /// </summary>
        private int y0;
        /// <summary>
        /// Set and cleared by Note_KeyDown and Note_KeyUp, which see the key even while the text
        /// box has focus because KeyPreview is on; also cleared after every close-button click.
        /// </summary>
        public bool shiftKey;//Клавиша с которой вызвано удаление если удаление было вызвано клавишей Shift то создание резервной копии не производится

        /// <summary>
        /// NewNoteClick and CloseNoteClick carry the Note itself, AlarmRun and AlarmStop carry its
        /// id.
        /// </summary>
        public event NewNoteClick OnNewButtonClick;//Нажата кнопка создания новой заметки
        public event CloseNoteClick OnCloseButtonClick;//Нажата кнопка закрытия заметки
        public event AlarmRun OnAlarm;//Срробатывает планировщик
        public event AlarmStop OffAlarm;//После снятия срабатывания будильника

        /// <summary>
        /// Lock and open variants of the pin icon; the NoteColor setter swaps in the white set for
        /// dark notes and FixButton_Click shows one according to TopMost.
        /// </summary>
        private Image fixButtonImgLock;
        private Image fixButtonImgOpen;
       /// <summary>
       /// When true before Load, Note_Load restyles, centers and pins the note and hides most menu
       /// entries, and the close button closes it without asking.
       /// </summary>
       public bool welcomeNote;
        public int skinID;

        /// <summary>
        /// SendMessage from user32 is used here only to post WM_VSCROLL to the text box's handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam); 
        /// <summary>
        /// Classifies the current cursor position in client coordinates; the checks run in order,
        /// so at the bottom-right corner the 5-pixel right strip wins over the bottom strip, and
        /// both win over the 35-pixel header band. For a 300x150 note, (297, 10) is Right, (100,
        /// 148) is Bottom, (100, 20) is Move and (100, 80) is None.
        /// </summary>
        private SizeMode GetSizeMode()
        {
            Point mousePosition = this.PointToClient(Control.MousePosition);

            if (mousePosition.X > (this.Width - 5))
            {
                return SizeMode.Right;
            }
            else if (mousePosition.Y > (this.Height - 5))
            {
                return SizeMode.Bottom;
            }
            else if (mousePosition.Y < 35)
            {
                return SizeMode.Move;
            }
            else
            {
                return SizeMode.None;
            }
        }

        /// <summary>
        /// Values of sizeMode: Move drags the whole window, Right and Bottom resize one edge.
        /// </summary>
        private enum SizeMode
        {
            None,
            Right,
            Bottom,
            Move,
        }

        private string NoteHeadText
        {
            // Header caption is the creation date in the creation format chosen in Program,
            // rebuilt on every paint.
            get { return FormatDateTimeString(CreationDate, Program.CreationStringFormat); }
        }

        public Color NoteColor
        {
            get
            {
                return this.BackColor;
            }
            // Besides the back color this derives the header color and the light-or-dark icon set,
            // so color changes should go through this setter rather than BackColor.
            set
            {
                this.BackColor = value;

                // Each channel is darkened by 20 and clamped at 0.
                int r = this.BackColor.R - 20;
                if (r < 0) r = 0;
                int g = this.BackColor.G - 20;
                if (g < 0) g = 0;
                int b = this.BackColor.B - 20;
                if (b < 0) b = 0;
                this.headerColor = Color.FromArgb(r, g, b);

                //определяем яркость цвета заметки и подбираем цвет заголовка
                double brightness = (r + g + b) / 3; //Чем меньше значение тем темнее

                // Brightness is the integer mean of the darkened channels, taken before the
                // conversion to double. Yellow 255,255,0 becomes 235,235,0 with mean 156, giving
                // black text and dark icons; the welcome green 19,206,19 becomes 0,186,0 with mean
                // 62, giving white text and white icons.
                if (brightness < 110 && brightness >= 0)
                {
                    this.headerTextColor = Color.White;
                    NoteBellImg.Image = Properties.Resources.img_bell_white;
                    NoteHeadPicture.Image = Properties.Resources.img_head_white;
                    NoteNewButton.Image = Properties.Resources.img_new_white;
                    fixButtonImgLock = Properties.Resources.img_fix_lock_white;
                    fixButtonImgOpen = Properties.Resources.img_fix_open_white;
                }
                
                if (brightness >= 110)
                {
                    this.headerTextColor = Color.Black;
                    NoteBellImg.Image = Properties.Resources.img_bell;
                    NoteHeadPicture.Image = Properties.Resources.img_head;
                    NoteNewButton.Image = Properties.Resources.img_new;
                    fixButtonImgLock = Properties.Resources.img_fix_lock;
                    fixButtonImgOpen = Properties.Resources.img_fix_open;
                }


                //Делаем все контроллы заметки того же цвета, что и заметка
                NoteRichTextBox.BackColor = value;
                // Header buttons take the header color as both back and fore color so they blend
                // into the strip.
                NoteCloseButton.BackColor = headerColor;
                NoteCloseButton.ForeColor =headerColor;
                NoteNewButton.BackColor = headerColor;
                NoteNewButton.ForeColor = headerColor;
                NoteFixButton.BackColor = headerColor;
                NoteFixButton.ForeColor = headerColor;
                NoteNextDateLabel.ForeColor = headerTextColor;
                NoteHeadPicture.BackColor = headerColor;

                // The pin image is refreshed here because the lock and open fields were just
                // replaced with the set matching the new brightness.
                if (this.TopMost) NoteFixButton.Image = fixButtonImgLock;
                else NoteFixButton.Image = fixButtonImgOpen;
            }
        }

        public string NoteText
        {
            get
            {
                return NoteRichTextBox.Text;
            }
            set
            {
                NoteRichTextBox.Text = value;
             
            }
        }

        public bool ShowScrollBar
        {
            get
            {
                // True only for the vertical-only setting; any other ScrollBars value reads as
                // false.
                if (NoteRichTextBox.ScrollBars == RichTextBoxScrollBars.Vertical) return true;
                else return false;
            }
            set
            {
                if (value == true) NoteRichTextBox.ScrollBars = RichTextBoxScrollBars.Vertical;
                else NoteRichTextBox.ScrollBars = RichTextBoxScrollBars.None;
            }
        }

        public Size NoteSize
        {
            get
            {
                return new Size(this.Width, this.Height);
            }
            set
            {
                // Setting Width and Height raises Resize before the two lines below run, so the
                // close-button placement made here is the one that stays: 3 pixels from the right
                // edge and 10 pixels above the 35-pixel header line, which gives Top 5 for a
                // 20-pixel-high button.
                this.Width = value.Width;
                this.Height = value.Height;
                NoteCloseButton.Left = this.Width - (NoteCloseButton.Width + 3);
                NoteCloseButton.Top = 35 - (NoteCloseButton.Height + 10);
            }
        }

        public Color NoteTextColor
        {
            get
            {
                return NoteRichTextBox.ForeColor;
            }
            set
            {
                NoteRichTextBox.ForeColor = value;
            }
        }

        public Font NoteFont
        {
            get
            {
                return NoteRichTextBox.Font;
            }
            set
            {
                NoteRichTextBox.Font = value;
            }
        }

        /// <summary>
        /// Setting true records the current position as the resting point, starts the shake timer
        /// only when Program.animateWindow is on, and always raises OnAlarm. Setting false stops
        /// the timer and puts a shaken window back at x0,y0.
        /// </summary>
        public bool Alarm
        {
            get { return _alarm; }
            set
            {
                _alarm = value;

                if (_alarm)
                {
                    if (Program.animateWindow)
                    {
                        x0 = this.Left;
                        y0 = this.Top;

                        NoteNotifyTimer.Enabled = true;
                        this.Visible = true;
                        this.Activate();
                    }

                    OnAlarm(this.id);
                   
                }
                else
                {
                    // A shaken note is put back at the position saved when the alarm started.
                    // Without it the note would stay offset by 3 pixels from the last shake tick;
                    // a note that did not shake stays where it is, also when it was moved.
                    if (NoteNotifyTimer.Enabled)
                    {
                        this.Left = x0;
                        this.Top = y0;
                    }
                    NoteNotifyTimer.Enabled = false;
                }
            }
        }

        public Planner.Date DateEvent
        {
            // Passes straight through to the planner, so the schedule is held by NotePlanner, not
            // by the form.
            get { return NotePlanner.DateEvent; }
            set { NotePlanner.DateEvent = value; }
        }

        #region Context Menu item follow
        private void MenuItemOtherFont_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current font; on Cancel nothing changes.
            NoteFontDialog.Font = NoteFont;
            if (NoteFontDialog.ShowDialog() == DialogResult.OK)
                NoteRichTextBox.Font = NoteFontDialog.Font;
        }

        private void MenuItemSmallFont_Click(object sender, EventArgs e)
        {
            // The three preset sizes keep the current family and style and change only the point
            // size: 8, 12 or 16.
            NoteFont = new Font(NoteRichTextBox.Font.Name, 8F, NoteRichTextBox.Font.Style);
        }

        private void MenuItemMediumFont_Click(object sender, EventArgs e)
        {
            NoteFont = new Font(NoteRichTextBox.Font.Name, 12F, NoteRichTextBox.Font.Style);
        }

        private void MenuItemLargeFont_Click(object sender, EventArgs e)
        {
            NoteFont = new Font(NoteRichTextBox.Font.Name, 16F, NoteRichTextBox.Font.Style);
        }

        private void MenuItemOtherColor_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current note color; the chosen color goes through the
            // NoteColor setter so header and icons follow.
            NoteColorDialog.Color = NoteColor;
            if (NoteColorDialog.ShowDialog() == DialogResult.OK)
                NoteColor = NoteColorDialog.Color;
        }

        private void MenuItemYellow_Click(object sender, EventArgs e)
        {
            // Preset note colors also go through NoteColor; the blue and green entries use
            // LightSkyBlue and LightGreen.
            NoteColor = Color.Yellow;
        }

        private void MenuItemWhite_Click(object sender, EventArgs e)
        {
            NoteColor = Color.White;
        }

        private void MenuItemBlue_Click(object sender, EventArgs e)
        {
            NoteColor = Color.LightSkyBlue;
        }

        private void MenuItemGreen_Click(object sender, EventArgs e)
        {
            NoteColor = Color.LightGreen;
        }

        private void MenuItemBlackFont_Click(object sender, EventArgs e)
        {
            // Text color presets set the box's ForeColor through NoteTextColor.
            NoteTextColor = Color.Black;
        }

        private void MenuItemWhiteFont_Click(object sender, EventArgs e)
        {
            NoteTextColor = Color.White;
        }

        private void MenuItemRedFont_Click(object sender, EventArgs e)
        {
            NoteTextColor = Color.Red;
        }

        private void MenuItemGreenFont_Click(object sender, EventArgs e)
        {
            NoteTextColor = Color.Green;
        }

        private void MenuItemYellowFont_Click(object sender, EventArgs e)
        {
            NoteTextColor = Color.Yellow;
        }

        private void MenuItemTextColor_Click(object sender, EventArgs e)
        {
            NoteColorDialog.Color = this.NoteTextColor;
            if (NoteColorDialog.ShowDialog() == DialogResult.OK)
                NoteTextColor = NoteColorDialog.Color;
        }

        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            // Clipboard entries act on the rich text box's current selection.
            NoteRichTextBox.Copy();
        }

        private void MenuItemCut_Click(object sender, EventArgs e)
        {
            NoteRichTextBox.Cut();
        }

        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            NoteRichTextBox.Paste();
        }

        private void MenuItemPlanner_Click(object sender, EventArgs e)
        {
            NotePlanner.OpenPlannerDialog();
            // Runs right after OpenPlannerDialog returns, so the bell and next-date label match
            // the schedule as it stands then.
            ShowNextPlannerDate();
        }
        #endregion Context Menu item follow

        /// <summary>
        /// Функция открытия шаблона новой заметки
        /// </summary>
        public Note()
        {
            // Runs before InitializeComponent, so whatever it sets is already in place when the
            // localized resources are applied to the controls.
            Program.SetLanguage();
            InitializeComponent();

            // InitializeComponent does not wire MouseWheel, so the line-by-line wheel scrolling is
            // attached here.
            this.NoteRichTextBox.MouseWheel += new MouseEventHandler(NoteRichTextBox_MouseWheel);

            // This runs before the position is set below; the shake timer is off, so the window
            // is not moved. Note_Load later records the real resting point.
            Alarm = false;

            // Уведомление о наступлении событий
            NotePlanner.OnTime += new Planner.TimeOk(NotePlanner_OnTime);

            // Позиция на экране
            Rectangle screenSize = SystemInformation.WorkingArea;
            // Default placement puts the top-left corner at the center of the working area; only
            // the welcome note is centered as a whole in Note_Load.
            this.Left = screenSize.Width / 2;
            this.Top = screenSize.Height / 2;
            // Defaults are yellow, 300x150 and Segoe Script 12; the public properties can replace
            // them after construction.
            this.NoteColor = Color.Yellow;
            this.NoteSize = new Size(300, 150);
            this.NoteFont = new Font("Segoe Script", 12F, NoteRichTextBox.Font.Style);

            // Captured once here; the header caption is built from it.
            this.CreationDate = DateTime.Now;
        }
        private void Note_Load(object sender, EventArgs e)
        {
            //Если это приветственная заметка
            if (welcomeNote)
            {
                // The welcome note gets its own colors and font and hides the new and pin buttons.
                NoteNewButton.Visible = false;
                NoteFixButton.Visible = false;

                this.NoteColor = System.Drawing.Color.FromArgb(255, 19, 206, 19);
                this.NoteTextColor = Color.White;
                this.ShowScrollBar = false;
                this.NoteFont = new Font("Comic Sans MS", 12F, FontStyle.Regular);

                Rectangle screenSize = SystemInformation.WorkingArea;
                this.Left = screenSize.Width / 2 - this.Width / 2;
                this.Top = screenSize.Height / 2 - this.Height / 2;
                // Indexes follow the context-menu order, so hiding 3 to 7 removes the separator,
                // text color, note color, font and planner entries and leaves only cut, copy and
                // paste.
                ContextMenu.Items[3].Visible = false;
                ContextMenu.Items[4].Visible = false;
                ContextMenu.Items[5].Visible = false;
                ContextMenu.Items[6].Visible = false;
                ContextMenu.Items[7].Visible = false;
                this.TopMost = true;
            }

            //Расположение объектов внутри только что созданной заметки

            this.NoteRichTextBox.Left = 10;
            // The text box sits below the 35-pixel header and leaves 23 pixels at the bottom for
            // the bell and date row; a 300x150 note gets a 280x92 box at (10, 35).
            this.NoteRichTextBox.Top = 35;
            this.NoteRichTextBox.Width = this.Width - 20;
            this.NoteRichTextBox.Height = this.Height - 58;

            this.NoteBellImg.Top = this.Height - 21;
            this.NoteNextDateLabel.Top = this.Height - 18;

            // The cone image sits 18 pixels in from the bottom-right corner.
            this.NoteConeImg.Left = this.Width - 18;
            this.NoteConeImg.Top = this.Height - 18;

            ShowNextPlannerDate();

             // This records the resting position after layout.
             x0 = this.Left;
             y0 = this.Top;

             // The missed-event check starts only for repeating schedules with Program.MissedEvent
             // on; its timer fires once, 7 seconds later.
             if (DateEvent.Mode != Planner.RepeatMode.None && Program.MissedEvent)  CheckMissedEventTimer.Enabled = true;
        }

        private void Note_Resize(object sender, EventArgs e)// изменение размеров
        {
            //Расположение объектов внутри заметки, когда изменяются размеры заметки

            NoteRichTextBox.Left = 10;
            NoteRichTextBox.Top = 35;
            // Same layout rule as Note_Load, applied again on every size change.
            NoteRichTextBox.Width = this.Width - 20;
            NoteRichTextBox.Height = this.Height - 58;
            NoteRichTextBox.Refresh();

            // Header buttons line up leftwards from the right edge: for width 300 the close button
            // is at 272, new at 240 and pin at 216.
            NoteCloseButton.Left = this.Width - 28;
            NoteNewButton.Left = NoteCloseButton.Left - 32;
            NoteFixButton.Left = NoteNewButton.Left - 24;

            NoteBellImg.Top = this.Height - 21;
            NoteNextDateLabel.Top = this.Height - 18;

            NoteConeImg.Left = this.Width - 18;
            NoteConeImg.Top = this.Height - 18;
        }
        
        
        private void Note_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey) //Если отпущен шифт
            {
                this.shiftKey = false; //Ставим переменную куда то :)
            }
        }

        private void Note_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.ShiftKey)
            {
                this.shiftKey = true;
            }
        }

        private void Note_Move(object sender, EventArgs e)
        {
            //Заметки прилипают к краям экрана
            if (Program.stickToEdge)
            {
                // Snapping uses the direction of the last drag step, the mouse against sizePoint,
                // so a note snaps only to an edge it is moving toward. With a working area 1920
                // wide, a 300-wide note at Left 1610 moving right leaves 10 pixels, within 20, so
                // Left becomes 1620.
                int deltaX = Control.MousePosition.X - sizePoint.X;
                int deltaY = Control.MousePosition.Y - sizePoint.Y;

                Rectangle screenSize = SystemInformation.WorkingArea;

                if (screenSize.Width - (this.Left + this.Width) <= 20 && deltaX > 0)
                {
                    this.Left = screenSize.Width - this.Width;
                }
                if (screenSize.Height - (this.Top + this.Height) <= 20 && deltaY > 0)
                {
                    this.Top = screenSize.Height - this.Height;
                }

                // Left and top edges snap when the window is less than 20 pixels from them and
                // moving that way.
                if (this.Left < 20 && deltaX < 0)
                {
                    this.Left = 0;
                }
                if (this.Top < 20 && deltaY < 0)
                {
                    this.Top = 0;
                }
            }
        }

        /// <summary>
        /// Screen position of the mouse at the last drag step; MouseDown sets it and MouseMove
        /// advances it after each step, so deltas are per step, not from the start of the drag.
        /// </summary>
        private Point sizePoint = Point.Empty;

        private void Panel_MouseDown(object sender, MouseEventArgs e)
        {
            // The mode is fixed at press time, so the drag keeps resizing or moving even after the
            // cursor leaves the edge strip.
            sizeMode = GetSizeMode();
            if (sizeMode != SizeMode.None)
            {
                sizePoint = Control.MousePosition;
            }
        }

        private void Panel_MouseMove(object sender, MouseEventArgs e)
        {
            // The cursor reflects the spot under the mouse whether or not a button is pressed; the
            // header band keeps the default cursor.
            this.Cursor = Cursors.Default;

            //Изменение размеров окон заметок
            SizeMode currentMode = GetSizeMode();
            if (currentMode == SizeMode.Right) this.Cursor = Cursors.SizeWE;
            if (currentMode == SizeMode.Bottom) this.Cursor = Cursors.SizeNS;

            // Deltas are computed on every move but used only while a drag mode is set.
            int deltaX = Control.MousePosition.X - sizePoint.X;
            int deltaY = Control.MousePosition.Y - sizePoint.Y;

            if (sizeMode != SizeMode.None)
            {
                this.SuspendLayout();
            }

            switch (sizeMode)
            {
                case SizeMode.Right:
                    // Shrinking is allowed only while the current width is at least 250, or the
                    // height at least 100 below; growing is always allowed.
                    if (((this.Width >= 250) && (deltaX < 0)) || (deltaX > 0))
                        this.Width += deltaX;
                    break;
                case SizeMode.Bottom:
                    if (((this.Height >= 100) && (deltaY < 0)) || (deltaY > 0))
                        this.Height += deltaY;
                    break;
                case SizeMode.Move:
                    // Move shifts the window by the step, which raises Note_Move and its edge
                    // snapping.
                    this.Left += deltaX;
                    this.Top += deltaY;
                    break;
            }

            if (sizeMode != SizeMode.None)
            {
                sizePoint = Control.MousePosition;
                this.ResumeLayout();
            }
        }

      
        private void Panel_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button ends any drag.
            sizeMode = SizeMode.None;
        }

        private void NotePanel_Paint(object sender, PaintEventArgs e)
        {
           // The header is redrawn with the current header color each time the panel paints.
           DrawNoteHeader(headerColor);
        }

        /// <summary>
        /// The sign flips each tick, so the window alternates between x0-3,y0-3 and x0+3,y0+3 every
        /// 30 ms; the value persists between alarms, so a new alarm may start on either side.
        /// </summary>
        int shakeOffset = 3;
        private void NoteNotifyTimer_Tick(object sender, EventArgs e)
        {
            shakeOffset = -1 * shakeOffset;
            this.Left = x0 + shakeOffset;
            this.Top = y0 + shakeOffset;           
        }

        private void CheckMissedEventTimer_Tick(object sender, EventArgs e)
        {
            NotePlanner.CheckMissedEvent();
            // Disabling the timer after the first tick makes the missed-event check run once per
            // load.
            CheckMissedEventTimer.Enabled = false;
        }

        private void NoteRichTextBox_TextChanged(object sender, EventArgs e)
        {
           
        }

        private void NoteRichTextBox_Click(object sender, EventArgs e)
        {
            // A click in the text acknowledges a running alarm: Alarm false stops the shake and
            // restores the position, then OffAlarm tells the owner.
            if (Alarm)
            {
                Alarm = false;

                OffAlarm(this.id);

            }
             
        }

        private void NoteRichTextBox_MouseWheel(object sender, MouseEventArgs e)
        {
           // Each wheel event scrolls exactly one line regardless of the size of Delta: down for a
           // negative Delta, up otherwise.
           if (e.Delta<0) SendMessage (NoteRichTextBox.Handle, WM_VSCROLL,(IntPtr) SB_LINEDOWN, IntPtr.Zero);
           else SendMessage(NoteRichTextBox.Handle, WM_VSCROLL, (IntPtr)SB_LINEUP, IntPtr.Zero);
        }

        /// <summary>
        /// Win32 message number for a vertical scroll request.
        /// </summary>
        private uint WM_VSCROLL = 0x0115;
      

        /// <summary>
        /// Действия при наступлении время планировщика
        /// </summary>
        delegate void ActionOnTime();

        /// <summary>
        /// Each note owns its own planner; the constructor subscribes to its OnTime signal.
        /// </summary>
        private Planner NotePlanner = new Planner();
        
        /// <summary>
        /// Возбуждение сигнала времени планировщика
        /// </summary>
        private void NotePlanner_OnTime()
        {
            ActionOnTime action = delegate()
            {
                // The guard keeps a second signal from restarting the alarm and raising OnAlarm
                // again while the note is still alarming.
                if (!Alarm)
                {
                    Alarm = true;
                    this.ShowNextPlannerDate();
                }
            };

            // Invoke runs the action on the thread that owns the form's handle and waits for it,
            // so the form is changed on the UI thread whichever thread raised OnTime.
            this.Invoke(action); //Вызов метода действия при вызове действи при вызове сигнала
        }

        /// <summary>
        /// Функция прорисовки заголовка заметки
        /// </summary>
        /// <param name="hdrColor">Цвет заглавной полосы</param>
        public void DrawNoteHeader(Color hdrColor)
        {
            // Brushes, font and Graphics are created on each call and disposed at the end.
            Brush hBrush = new SolidBrush(hdrColor);
            Brush textBrush = new SolidBrush(headerTextColor);
            Font font = new Font("Arial", 8, FontStyle.Regular);

            // The header is drawn straight onto the panel's surface on each Paint event rather
            // than with e.Graphics.
            Graphics graph = NotePanel.CreateGraphics();
            // The strip is 30 pixels high from the panel origin; the caption starts 27 pixels in
            // and 7 down.
            graph.FillRectangle(hBrush, 0, 0, this.Right, 30);
            graph.DrawString(this.NoteHeadText, font, textBrush, new PointF(27, 7));
            
            hBrush.Dispose();
            textBrush.Dispose();
            font.Dispose();
            graph.Dispose();
        }

        /// <summary>
        /// Отображает дату следующего срабатывания
        /// </summary>
        public void ShowNextPlannerDate()
        {
            DateTime nextDate = NotePlanner.GetNextDate();
            // Bell and date are shown only when there is a repeat mode and the planner gives a
            // real next date rather than Planner.NullDate.
            if (NotePlanner.DateEvent.Mode == Planner.RepeatMode.None || nextDate == Planner.NullDate)
            {
                NoteBellImg.Visible = false;
                NoteNextDateLabel.Visible = false;
            }
            else
            {
                NoteBellImg.Visible = true;
                NoteNextDateLabel.Visible = true;
                NoteNextDateLabel.Text = FormatDateTimeString(nextDate, Program.AlarmStringFormat);
            }
        }

        /// <summary>
        /// Форматирование даты и времени согласно выбраному стилю
        /// </summary>
        /// <param name="dt">Формат отоброжаемой дату</param>
        /// <param name="dateStyle">Стиль отоброжаемой даты</param>
        /// <returns>Строковое представление даты и времени согластно выбраному стилю</returns>
        private string FormatDateTimeString(DateTime dt, DateStringStyle dateStyle)
        {
            // The result stays empty when Program.lang is neither ru-RU nor en-US.
            string result = string.Empty;

            // Both month tables are indexed by Month - 1, so January is index 0.
            string[] monthRu = {"Января", "Февраля", "Марта", "Апреля", "Мая", "Июня", "Июля", "Августа", "Сентября", "Октября", "Ноября", "Декабря"};
            string[] monthEn = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };

            if (Program.lang == "ru-RU")
            {
                switch (dateStyle)
                {
                    case DateStringStyle.variant1:   // variant1 (12 Мая 1931 г.)
                        result = dt.Day + " " + monthRu[dt.Month - 1] + " " + dt.Year + " г.";
                        break;

                    case DateStringStyle.variant2: // variant2 (12.05.1931)
                        // Day and month are zero-padded to two digits: day 5 and month 3 give
                        // 05.03 followed by the year.
                        result = (dt.Day <= 9) ? "0" + dt.Day : "" + dt.Day;
                        result += (dt.Month <= 9) ? ".0" + dt.Month : "." + dt.Month;
                        result += "." + dt.Year;

                        break;

                    case DateStringStyle.variant3: // variant3 (12 Мая 1931 (23:00))
                        result = dt.Day + " " + monthRu[dt.Month - 1] + " " + dt.Year + " г. (";
                        // The hour is not padded but the minute is: 9 hours 7 minutes give (9:07).
                        result = result + dt.Hour;
                        if (dt.Minute <= 9)  result = result + ":0" + dt.Minute;
                        else result = result + ":" + dt.Minute;
                        result = result + ")";
                        break;

                    case DateStringStyle.variant4: // variant4 (12.05.1931 (23:00))
                        result = (dt.Day <= 9) ? "0" + dt.Day : "" + dt.Day;
                        result += (dt.Month <= 9) ? ".0" + dt.Month : "." + dt.Month;
                        result = result + "." + dt.Year + " (";
                        result = result + dt.Hour;
                        if (dt.Minute <= 9)  result = result + ":0" + dt.Minute;
                        else result = result + ":" + dt.Minute;
                        result = result + ")";
                        break;
                }
            }

            if (Program.lang == "en-US")
            {
                switch (dateStyle)
                {
                    case DateStringStyle.variant1:
                        // English variant1 and variant3 put the month name first, as March 5
                        // followed by a comma and the year; variant2 and variant4 match the
                        // Russian numeric forms.
                        result =monthEn[dt.Month - 1] + " " +dt.Day + ", " + dt.Year;
                        break;

                    case DateStringStyle.variant2:
                        result = (dt.Day <= 9) ? "0" + dt.Day : "" + dt.Day;
                        result += (dt.Month <= 9) ? ".0" + dt.Month : "." + dt.Month;
                        result += "." + dt.Year;
                        break;

                    case DateStringStyle.variant3:
                        result = monthEn[dt.Month - 1] + " " + dt.Day + ", " + dt.Year + " (";
                        result = result + dt.Hour;
                        if (dt.Minute <= 9) result = result + ":0" + dt.Minute;
                        else result = result + ":" + dt.Minute;
                        result = result + ")";
                        break;

                    case DateStringStyle.variant4:
                        result = (dt.Day <= 9) ? "0" + dt.Day : "" + dt.Day;
                        result += (dt.Month <= 9) ? ".0" + dt.Month : "." + dt.Month;
                        result = result + "." + dt.Year + " (";
                        result = result + dt.Hour;
                        if (dt.Minute <= 9) result = result + ":0" + dt.Minute;
                        else result = result + ":" + dt.Minute;
                        result = result + ")";
                        break;
                }
            }
            return result;
        }

        public delegate void NewNoteClick( Note originalNote);//делегат для создания новой заметки
        /// <summary>
        /// Создание новой заметки
        /// </summary>
        /// <param name="sender">Вызванная кнопка</param>
        /// <param name="e">События</param>
        private void NoteNewButton_Click(object sender, EventArgs e)
        {
            // Creating the new note is left to the event's subscriber; this note is passed as the
            // source.
            OnNewButtonClick(this);
        }

        public delegate void CloseNoteClick(Note closedNote);//Делегат закрытия заметки
        /// <summary>
        /// Закрытие заметки
        /// </summary>
        /// <param name="sender">Вызванная кнопка</param>
        /// <param name="e">События</param>
        private void NoteCloseButton_Click(object sender, EventArgs e)
        {
            if (welcomeNote)
            {
                // The welcome note closes directly, without a prompt and without raising
                // OnCloseButtonClick.
                this.Close();
                return;
            }
            // With Shift held the delete prompt is shown and the owner is told with RemovedDate
            // unchanged; otherwise the remove prompt is shown and RemovedDate is stamped before
            // the owner is told.
            if (this.shiftKey)
            {

                if (MessageBox.Show(Program.GetStringFromResource("MsgDelete"), "Pellemex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) OnCloseButtonClick(this);
            }
            else
                if (MessageBox.Show(Program.GetStringFromResource("MsgRemove"), "Pellemex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    RemovedDate = DateTime.Now;
                    OnCloseButtonClick(this);
                }

            // Cleared after every click, whatever the answer, so the next close is a normal remove
            // unless Shift is pressed again.
            this.shiftKey = false;
        }

        /// <summary>
        /// Фиксация заметки поверх других окон
        /// </summary>
        /// <param name="sender">Нажатая кнопка</param>
        /// <param name="e">События</param>
        private void FixButton_Click(object sender, EventArgs e)
        {
            // Toggles pinning above other windows and shows the matching lock or open image from
            // the set chosen by NoteColor.
            this.TopMost = !this.TopMost;

            if (this.TopMost) NoteFixButton.Image = fixButtonImgLock;
            else NoteFixButton.Image = fixButtonImgOpen;
        }

        /// <summary>
        /// Both alarm delegates carry only the note id.
        /// </summary>
        public delegate void AlarmRun(int id);
        public delegate void AlarmStop(int id);

        public void NoteAlarmRun(bool status)
        {

        }
    }
}
