/*
 * Scrolls a queue of child controls across a rounded, partly transparent panel like a marquee, one
 * timer tick at a time. Add and AddRange put controls into a high- or low-priority queue. On each
 * tick RollText shifts the controls on screen by a fixed step, calls AddRollItem for the next
 * control once the last one is Space pixels in, and retires the first control once it has left the
 * panel. Retired controls are kept and, when Revolve is on, reused after the queues run dry. A
 * change of Moving takes effect only after every control rolling in the old direction has left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DiectMaketing.Skin
{
    public class RollLabel : UserControl
    {
        #region private variables

        /// <summary>
        /// This is the control's own background colour, drawn by DrawLabelBackground with Opacity
        /// as alpha, while the base BackColor is set to Transparent in the constructor.
        /// </summary>
        private Color _backColor = Color.Black;
        private BorderStyle _borderStyle = BorderStyle.None;
        private Color _borderColor = Color.White;
        private int _maxcount = 0;
        /// <summary>
        /// Minimum gap in pixels between the trailing edge of the last rolling control and the
        /// panel edge before the next control is brought in.
        /// </summary>
        private int _space = 20;
        private int _radius = 20;
        private int _offset = 10;
        /// <summary>
        /// Per-tick step applied to every rolling control, set by DefaultOffset from _moving and
        /// _offset. It stays (0,0) until AddRollItem first takes up a direction.
        /// </summary>
        private Point _offsetPoint;
        private int _interval = 100;
        private double _opacity = 0.5;
        private bool _revolve = true;

        /// <summary>
        /// Controls now shown and moving, oldest first: index 0 is the one nearest to leaving, and
        /// the last entry is the newest.
        /// </summary>
        private List<Control> _rollitems = new List<Control>();
        /// <summary>
        /// Controls that have scrolled off, oldest first. AddRollItem reuses them when Revolve is
        /// on and both queues are empty, and RollText trims this list to MaxCount when MaxCount is
        /// above zero.
        /// </summary>
        private List<Control> _completeitems = new List<Control>();
        /// <summary>
        /// Two waiting queues, both created in the constructor: index 0 for Priority.High and index
        /// 1 for Priority.Low.
        /// </summary>
        private ArrayList[] _items = new ArrayList[2];

        private TextAlignment _textAlign = TextAlignment.Center;
        /// <summary>
        /// _newmove is the direction asked for through Moving, and _moving is the one in effect for
        /// the controls now rolling. _moving starts as None, the enum's zero value, so the first
        /// AddRollItem takes up _newmove unless that is None.
        /// </summary>
        private MoveType _newmove = MoveType.RightToLeft;
        private MoveType _moving;
        private IContainer components;
        private Timer _timer;

        #endregion

        #region enum

        public enum Priority
        {
            High,
            Low
        }

        public enum TextAlignment
        {
            Near,
            Center,
            Far
        }
        public enum MoveType
        {
            None,
            RightToLeft,
            LeftToRight,
            UpToDown,
            DownToUp
        }

        #endregion

        #region constructor
        
        public RollLabel()
        {
            InitializeComponent();
            for (int i = 0; i < _items.Length; i++)
            {
                _items[i] = new ArrayList();
            }

            // UserPaint with double buffering and SupportsTransparentBackColor lets OnPaint draw a
            // partly transparent rounded fill over whatever lies behind the control.
            base.BackColor = Color.Transparent;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
           ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |
            ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Opaque, false);
            UpdateStyles();
        }

        #endregion

        #region public properties

        [Description("控件背景色"), DefaultValue(typeof(Color), "Black")]
        public new Color BackColor
        {
            get { return _backColor; }
            set
            {
                _backColor = value;
                Invalidate();
            }
        }

        [Description("控件边框样式"), DefaultValue(BorderStyle.None), Bindable(true), Category("Appearance")]
        public BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                Invalidate();
            }
        }

        [Description("控件边框色")]
        [DefaultValue(typeof (Color), "White")]
        [Category("Appearance")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        [Category("Appearance"), Bindable(true),Description("控件透明度"), DefaultValue(0.5)]
        public double Opacity
        {
            get { return _opacity; }
            set
            {
                // Opacity must lie in 0..1 because it is scaled to an alpha byte: 0.5 gives
                // (int)(0.5 * 255) = 127.
                if ((value > 1) || (value < 0)) throw (new EvaluateException());
                _opacity = value;
                Invalidate();
            }
        }

        [Bindable(true),Description("最大移动消息限制,0为不限制"), Category("Behavior"), DefaultValue(0)]
        public int MaxCount
        {
            get { return _maxcount; }
            set
            {
                // 0 means no limit. The limit bounds the two queues together in Add and the
                // retired list in RollText, not the controls currently rolling.
                if (value < 0) throw (new Exception());
                _maxcount = value;
                Invalidate();
            }
        }

        [Category("Appearance"), Description("羽化效果"), Bindable(true), DefaultValue(20)]
        public int Radius
        {
            get { return _radius; }
            set
            {
                // GetPath doubles this value to get the arc size and falls back to square corners
                // when it is zero or less.
                _radius = value;
                Invalidate();
            }
        }

        [Description("显示移动内容间隔距离"), Bindable(true), Category("Appearance"), DefaultValue(20)]
        public int Space
        {
            get { return _space; }
            set
            {
                _space = value;
                Invalidate();
            }
        }

        [Bindable(true), Description("显示移动内容一次移动像素"), Category("Behavior"), DefaultValue(10)]
        public int Offset
        {
            get { return _offset; }
            set
            {
                // Offset must be positive, since DefaultOffset supplies the sign from the
                // direction. Recomputing the step here makes the new size apply on the next tick.
                if (value > 0)
                {
                    _offset = value;
                    DefaultOffset();
                    Invalidate();
                }
                else
                {
                    throw (new Exception());
                }
            }
        }

        [Bindable(true), DefaultValue(100), Description("移动速度(毫秒)(时间越短,速度越快)"), Category("Behavior")]
        public int Interval
        {
            get { return _interval; }
            set
            {
                // The accepted range is 1 to 10000 ms, and the value is copied straight into the
                // timer.
                if ((value < 1) || (value > 10000))
                {
                    throw (new Exception());
                }
                _interval = value;
                _timer.Interval = _interval;
                Invalidate();
            }
        }

        [DefaultValue(MoveType.RightToLeft), Bindable(true), Category("Behavior"), Description("移动方向类型")]
        public MoveType Moving
        {
            get { return _newmove; }
            set
            {
                // Only the requested direction changes here. RollText stops bringing in controls
                // while _moving differs from _newmove, so the controls already rolling finish in
                // the old direction, and AddRollItem switches once the panel is empty. Setting
                // None stops the timer on the next tick.
                _newmove = value;
                Invalidate();
            }
        }

        [DefaultValue(true), Description("是否循环"), Bindable(true), Category("Behavior")]
        public bool Revolve
        {
            get { return _revolve; }
            set
            {
                _revolve = value;
                Invalidate();
            }
        }

        [Description("是否启动移动"), DefaultValue(false), Bindable(true), Category("Behavior")]
        public bool Start
        {
            // Reads and writes the timer's Enabled flag directly, so hovering over an item, which
            // toggles the timer, also shows up here.
            get { return _timer.Enabled; }
            set
            {
                _timer.Enabled = value;
                Invalidate();
            }
        }

        [Bindable(true), Description("移动内容对齐方式 (Up, Down or Center)"), DefaultValue(TextAlignment.Center), Category("Appearance")]
        public TextAlignment TextAlign
        {
            get { return _textAlign; }
            set
            {
                _textAlign = value;
                Invalidate();
            }
        }

        #endregion

        #region public events

        /// <summary>
        /// Hides the base Click. This event is raised from Add_OnClick when a rolling control is
        /// clicked, with that control as sender, while clicks on the panel itself raise only the
        /// base event.
        /// </summary>
        public new event EventHandler Click;

        #endregion

        #region override methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The timer is stopped and its Tick handler detached before base disposal, so no tick
            // runs against a disposed control.
            _timer.Enabled = false;
            _timer.Tick -= new EventHandler(_timer_Tick);
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // _timer
            // 
            this._timer.Tick += new System.EventHandler(this._timer_Tick);
            // 
            // RollLabel
            // 
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.Name = "RollLabel";
            this.Size = new System.Drawing.Size(387, 56);
            this.ResumeLayout(false);

        }

        private void Add_OnMouseEnter(object s, EventArgs e)
        {
            // Hovering over a rolling control pauses the timer and shows a hand cursor, and
            // leaving it sets the timer running again.
            _timer.Enabled = false;
            Cursor = Cursors.Hand;
        }

        private void Add_OnMouseLeave(object s, EventArgs e)
        {
            _timer.Enabled = true;
            Cursor = Cursors.Default;
        }

        private void Add_OnClick(object s, EventArgs e)
        {
            if (Click != null)
            {
                Click(s, e);
            }
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            // Invalidate marks the whole panel and RollText moves the child controls. Update then
            // paints the invalid area at once, so the background and the new positions show on
            // this tick.
            Invalidate();
            RollText();
            Update();
        }

        #endregion

        #region public methods

        /// <summary>
        /// 添加显示内容
        /// </summary>
        /// <param name="item">显示内容</param>
        public void Add(Control item, Priority priority)
        {
            // High priority always gets in. When MaxCount is reached, the oldest low-priority
            // control is dropped first, and only if that queue is empty the oldest high-priority
            // one. E.g. with MaxCount 3, high [A] and low [B, C], Add(D, High) drops B, leaving
            // high [A, D] and low [C].
            if (Priority.High == priority)
            {
                if ((_maxcount > 0) && ((_items[0].Count + _items[1].Count) >= _maxcount))
                {
                    if (_items[1].Count > 0)
                    {
                        lock (_items[1].SyncRoot)
                        {
                            _items[1].RemoveAt(0);
                        }
                    }
                    else
                    {
                        lock (_items[0].SyncRoot)
                        { _items[0].RemoveAt(0); }
                    }
                }
                lock (_items[0].SyncRoot)
                { _items[0].Add(item); }

            }
            else
            {
                // A low-priority control is added only while the queues hold fewer than MaxCount
                // in total, or always when MaxCount is 0; otherwise it is discarded. In the
                // example above, Add(E, Low) with three queued is dropped.
                if ((((_maxcount > 0) && ((_items[1].Count + _items[0].Count) < _maxcount)) || (_maxcount == 0)))
                {
                    lock (_items[1].SyncRoot)
                    { _items[1].Add(item); }
                }
            }
        }

        /// <summary>
        /// 添加显示内容
        /// </summary>
        /// <param name="items">显示内容</param>
        public void AddRange(Control[] items, Priority priority)
        {
            // Each control goes through Add in array order, so the MaxCount rules apply one at a
            // time and later low-priority controls can be dropped.
            foreach (Control item in items)
            {
                Add(item, priority);
            }
        }

        /// <summary>
        /// 清空显示内容
        /// </summary>
        public void Clear()
        {
            // The timer stops first so no tick touches the lists while they are emptied. Rolling
            // controls are taken out of Controls here; retired ones were already removed by
            // RollText. Start must be set again to resume.
            _timer.Enabled = false;
            for (int i = 0; i < _items.Length; i++)
            {
                _items[i].Clear();
            }
            foreach (Control ctrl in _rollitems)
            {
                Controls.Remove(ctrl);
            }
            _rollitems.Clear();
            _completeitems.Clear();
        }

        #endregion


        protected override void OnPaint(PaintEventArgs e)
        {
            // The existing smoothing mode is saved and restored, so antialiasing stays local to
            // this paint.
            SmoothingMode sm = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Only FixedSingle draws a border; any other BorderStyle draws none.
            if (_borderStyle == BorderStyle.FixedSingle)
            {
                DrawBorder(e.Graphics);
            }

            // The fill is drawn after the border and inset by one pixel on each side, so the
            // border line stays visible.
            DrawLabelBackground(e.Graphics);
            e.Graphics.SmoothingMode = sm;
        }

        private void DrawBorder(Graphics g)
        {
            Rectangle rect = ClientRectangle;
            // Shrinking by one pixel keeps the pen's right and bottom edges inside the client
            // area.
            rect.Width -= 1;
            rect.Height -= 1;
            using (GraphicsPath path = GetPath(rect, _radius))
            using (Pen p = new Pen(_borderColor))
                g.DrawPath(p, path);
        }

        private void DrawLabelBackground(Graphics g)
        {
            Rectangle rect = ClientRectangle;
            rect.X += 1;
            rect.Y += 1;
            rect.Width -= 2;
            rect.Height -= 2;
            using (GraphicsPath path = GetPath(rect, _radius))
            using (Brush b = new SolidBrush(Color.FromArgb((int)(_opacity * 255), _backColor)))
                g.FillPath(b, path);
        }

        /// <summary>
        /// get graphic path
        /// </summary>
        /// <param name="rc">rectangle</param>
        /// <param name="r">radius</param>
        protected GraphicsPath GetPath(Rectangle rc, int r)
        {
            int x = rc.X;
            int y = rc.Y;
            int w = rc.Width;
            int h = rc.Height;

            // r becomes the arc diameter and is then capped to the height and width so the corner
            // arcs fit. Radius 20 on a 56-pixel-high rectangle gives 40-pixel arcs, while on a
            // 30-pixel one it gives 30-pixel arcs.
            r <<= 1;
            GraphicsPath gp = new GraphicsPath();
            if (r > 0)
            {
                r = (r > h) ? h : r;
                r = (r > w) ? w : r;
                // The arcs run clockwise from the top-left corner (180, 270, 0, 90 degrees), and
                // CloseFigure joins them with straight edges.
                gp.AddArc(x, y, r, r, 180, 90);
                gp.AddArc(x + w - r, y, r, r, 270, 90);
                gp.AddArc(x + w - r, y + h - r, r, r, 0, 90);
                gp.AddArc(x, y + h - r, r, r, 90, 90);
                gp.CloseFigure();
            }
            else
            {
                gp.AddRectangle(rc);
            }
            return gp;
        }

        /// <summary>
        /// 滚动文本函数
        /// </summary>
        protected void RollText()
        {
            // A Moving of None stops the timer, but this tick still moves and checks the controls.
            if (_newmove == MoveType.None) _timer.Enabled = false;

            // Every rolling control moves by the same step, so the gaps between them stay as they
            // were when each was added.
            for (int i = 0; i < _rollitems.Count; i++)
            {
                Point p = _rollitems[i].Location;
                p.Offset(_offsetPoint);
                _rollitems[i].Location = p;
            }

            // With no control rolling, the switch is skipped and the AddRollItem call at the end
            // starts the next one. Each case returns, so that final call is reached only when the
            // panel is empty.
            if (_rollitems.Count > 0)
                switch (_moving)
                {
                    case MoveType.RightToLeft:
                        Point p1 = _rollitems[_rollitems.Count - 1].Location;
                        // A new control enters once the last one's right edge plus Space is within
                        // the panel, and only if no direction change is pending. E.g. with Width
                        // 387 and the last control at X 300, 60 wide, and Space 20: 380 <= 387, so
                        // the next control starts at X 386.
                        if ((p1.X + _rollitems[_rollitems.Count - 1].Width + _space <= Width) && _moving.Equals(_newmove))
                        {
                            AddRollItem();
                        }

                        Point p2 = _rollitems[0].Location;
                        // The first control retires once its right edge reaches 0, and at most one
                        // control retires per tick. When MaxCount is set and the retired list is
                        // full, its oldest entry is dropped before the new one is added.
                        if ((p2.X + _rollitems[0].Width) <= 0)
                        {
                            if ((_maxcount > 0) && (_maxcount <= _completeitems.Count))
                                _completeitems.RemoveAt(0);
                            _completeitems.Add(_rollitems[0]);
                            Controls.Remove(_rollitems[0]);
                            _rollitems.RemoveAt(0);
                        }
                        return;
                    case MoveType.LeftToRight:
                        Point p11 = _rollitems[_rollitems.Count - 1].Location;
                        // Moving right, a control enters at X = 1 - width. The next one enters
                        // once the last control's left edge has passed Space, and the first
                        // retires when its left edge reaches Width.
                        if ((p11.X >= _space) && _moving.Equals(_newmove))
                        {
                            AddRollItem();
                        }

                        Point p21 = _rollitems[0].Location;
                        if (p21.X >= Width)
                        {
                            if ((_maxcount > 0) && (_maxcount <= _completeitems.Count))
                                _completeitems.RemoveAt(0);
                            _completeitems.Add(_rollitems[0]);
                            Controls.Remove(_rollitems[0]);
                            _rollitems.RemoveAt(0);
                        }
                        return;
                    case MoveType.DownToUp:
                        Point p12 = _rollitems[_rollitems.Count - 1].Location;
                        // Same rules as RightToLeft on the vertical axis: enter when the last
                        // control's bottom plus Space fits within Height, and retire when the
                        // first control's bottom reaches 0.
                        if ((p12.Y + _rollitems[_rollitems.Count - 1].Height + _space <= Height) && _moving.Equals(_newmove))
                        {
                            AddRollItem();
                        }

                        Point p22 = _rollitems[0].Location;
                        if ((p22.Y + _rollitems[0].Height) <= 0)
                        {
                            if ((_maxcount > 0) && (_maxcount <= _completeitems.Count))
                                _completeitems.RemoveAt(0);
                            _completeitems.Add(_rollitems[0]);
                            Controls.Remove(_rollitems[0]);
                            _rollitems.RemoveAt(0);
                        }
                        return;
                    case MoveType.UpToDown:
                        Point p13 = _rollitems[_rollitems.Count - 1].Location;
                        // Same rules as LeftToRight on the vertical axis, using Y and Height.
                        if ((p13.Y >= _space) && _moving.Equals(_newmove))
                        {
                            AddRollItem();
                        }

                        if (_rollitems[0].Location.Y >= Height)
                        {
                            if ((_maxcount > 0) && (_maxcount <= _completeitems.Count))
                                _completeitems.RemoveAt(0);
                            _completeitems.Add(_rollitems[0]);
                            Controls.Remove(_rollitems[0]);
                            _rollitems.RemoveAt(0);
                        }
                        return;
                    default:
                        return;
                }

            AddRollItem();
        }

        /// <summary>
        /// 添加滚动文本
        /// </summary>
        protected void AddRollItem()
        {
            Control item = null;

            // The direction switch happens only here, and DefaultOffset reruns so the step matches
            // the new direction. The per-direction cases in RollText call in only when no change
            // is pending, so the switch comes from the final call on an empty panel.
            if (!_moving.Equals(_newmove) && (_newmove != MoveType.None))
            {
                _moving = _newmove;
                DefaultOffset();
            }
            else if (_newmove == MoveType.None)
            {
                _timer.Enabled = false;
                return;
            }

            // Takes the first control from the first non-empty queue and breaks, so high priority
            // is served first and at most one control is added per call. Handlers are attached
            // only here, once per queued control, and reused retired controls keep the handlers
            // they already have.
            foreach (ArrayList arr in _items)
            {
                if (arr.Count > 0)
                {
                    item = (Control)arr[0];
                    lock (arr.SyncRoot)
                    { arr.RemoveAt(0); }
                    item.MouseEnter += new EventHandler(Add_OnMouseEnter);
                    item.MouseLeave += new EventHandler(Add_OnMouseLeave);
                    item.Click += new EventHandler(Add_OnClick);
                    break;
                }
            }

            // With both queues empty and Revolve on, the oldest retired control is reused. With
            // Revolve off, the panel drains and stays empty until more controls are added.
            if ((item == null) && _revolve && (_completeitems.Count > 0))
            {
                item = _completeitems[0];
                _completeitems.Remove(item);
            }

            // If nothing was found, nothing is added, and RollText tries again on the next tick
            // while the panel is empty.
            if (item != null)
            {
                item.Location = DefaultLocation(item);
                _rollitems.Add(item);
                Controls.Add(item);
            }
        }

        /// <summary>
        /// 默认开始位置
        /// </summary>
        protected Point DefaultLocation(Control item)
        {
            // The cross axis comes from TextAlign, then the moving axis is set so one pixel of the
            // control lies just inside the entering edge. E.g. for RightToLeft, Height 56 and a
            // 20-pixel-high control with Center: y = 28 - 10 = 18 and x = Width - 1.
            int x = 0;
            int y = 0;
            switch (_moving)
            {
                case MoveType.DownToUp:
                case MoveType.UpToDown:
                    switch (_textAlign)
                    {
                        case TextAlignment.Near:
                            x = 0;
                            break;
                        case TextAlignment.Center:
                            x = Width / 2 - item.Width / 2;
                            break;
                        case TextAlignment.Far:
                            x = Width - item.Width;
                            break;
                        default:
                            break;
                    }
                    break;
                case MoveType.RightToLeft:
                case MoveType.LeftToRight:
                    switch (_textAlign)
                    {
                        case TextAlignment.Near:
                            y = 0;
                            break;
                        case TextAlignment.Center:
                            y = Height / 2 - item.Height / 2;
                            break;
                        case TextAlignment.Far:
                            y = Height - item.Height;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            //根据滚动方向设置初始位置
            switch (_moving)
            {
                case MoveType.RightToLeft:
                    x = Width - 1;
                    break;
                case MoveType.LeftToRight:
                    x = -item.Width + 1;
                    break;
                case MoveType.UpToDown:
                    y = -item.Height + 1;
                    break;
                case MoveType.DownToUp:
                    y = Height - 1;
                    break;
                default:
                    break;
            }
            Point p = new Point(x,y);
            return p;
        }

        /// <summary>
        /// 设置每次滚动的偏移量
        /// </summary>
        protected void DefaultOffset()
        {
            // The step's sign follows the direction: negative X for RightToLeft, positive X for
            // LeftToRight, negative Y for DownToUp and positive Y for UpToDown. For None the
            // previous step is kept.
            switch (_moving)
            {
                case MoveType.RightToLeft:
                    _offsetPoint = new Point(-_offset, 0);
                    break;
                case MoveType.LeftToRight:
                    _offsetPoint = new Point(_offset, 0);
                    break;
                case MoveType.DownToUp:
                    _offsetPoint = new Point(0, -_offset);
                    break;
                case MoveType.UpToDown:
                    _offsetPoint = new Point(0, _offset);
                    break;
                default:
                    break;
            }
        }
    }
}
