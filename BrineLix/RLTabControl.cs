/*
 * Builds two side panels. RLTabControl docks a strip of vertical buttons on one edge. Clicking a
 * button shows the child RLTabPanel whose ButtonText equals that button's text, hides the other
 * tab panels and widens the control to DisplayWidth; clicking the shown panel's button again hides
 * it and shrinks the control to the strip width. TabNames rebuilds the buttons, FrontPanelName
 * brings a named child forward, and Collapse and DisplayWidth set the width directly.
 * RLControlPanel shows a bold title label and a divider line, and each of its three properties
 * reruns one redraw that applies all stored values at once.
 */
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrineLix
{
    public class RLTabControl : Panel
    {
        /// <summary>
        /// Strip that holds one vertical button per tab name; it is added to Controls in the
        /// constructor and rebuilt by AddButtons.
        /// </summary>
        Panel buttonPanel = new Panel();
        /// <summary>
        /// Width of the control when collapsed, equal to the strip's width, so a collapsed control
        /// shows only the buttons.
        /// </summary>
        int _buttonPanelWidth = 20;
        /// <summary>
        /// Width used whenever a panel is shown; it is kept while collapsed so that expanding
        /// restores it.
        /// </summary>
        int _displayWidth = 150;
        bool _alignRight = true;

        string[] _tabNames;
        bool _collapse = false;
        string _frontPanelName;

        /// <summary>
        /// Constructor
        /// </summary>
        public RLTabControl()
        {
            // _alignRight still holds its initializer here, so a new control always starts with
            // the strip docked right; AlignRight can redock it later.
            if (_alignRight)
            {
                buttonPanel.Dock = DockStyle.Right;
            }
            else
            {
                buttonPanel.Dock = DockStyle.Left;
            }
            buttonPanel.Width = _buttonPanelWidth;
            buttonPanel.Name = "ButtonPanel";
            buttonPanel.BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(buttonPanel);
        }

        /// <summary>
        /// TabName property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("TabNames")]
        [Description("Tab Names")]
        public string[] TabNames
        {
            set
            {
                // Each assignment rebuilds every button; changing the array's elements later does
                // not update the buttons.
                _tabNames = value;
                AddButtons();
            }
            get
            {
                return _tabNames;
            }
        }

        /// <summary>
        /// DisplayWidth Property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("DisplayWidth")]
        [Description("The Width When Displaying The Panels")]
        public int DisplayWidth
        {
            set
            {
                _displayWidth = value;
                // While collapsed the new width is only stored, and it takes effect the next time
                // a panel is shown or Collapse is set false.
                if (!_collapse)
                {
                    Width = _displayWidth;
                }
            }
            get
            {
                return _displayWidth;
            }
        }

        /// <summary>
        /// Align Right Property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("RightAlign")]
        [Description("AlignRight")]
        public bool AlignRight
        {
            set
            {
                _alignRight = value;
                if (_alignRight)
                {
                    buttonPanel.Dock = DockStyle.Right;
                }
                else
                {
                    buttonPanel.Dock = DockStyle.Left;
                }
            }
            get
            {
                return _alignRight;
            }
        }

        /// <summary>
        /// Collapse Property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("Collapse")]
        [Description("Collapse The Display")]
        public bool Collapse
        {
            set
            {
                // Width toggles between the strip width and DisplayWidth, 20 and 150 with the
                // defaults; panel visibility is not touched.
                _collapse = value;
                if (_collapse)
                {
                    Width = _buttonPanelWidth;
                }
                else
                {
                    Width = _displayWidth;
                }
            }
            get
            {
                return _collapse;
            }
        }

        /// <summary>
        /// FrontPanelName Property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("FrontPanelName")]
        [Description("Front Panel Name")]
        public string FrontPanelName
        {
            set
            {
                _frontPanelName = value;
                UpdateVisibility();
            }
            get
            {
                return _frontPanelName;
            }
        }

        /// <summary>
        /// Update Panel Visibility
        /// </summary>
        private void UpdateVisibility()
        {
            try
            {
                // Every RLTabPanel is hidden only when a child with the front name exists, so an
                // unknown name changes nothing; other child types, including the button strip,
                // keep their visibility.
                foreach (Control c in Controls)
                {
                    if (Controls[_frontPanelName] != null)
                    {
                        if (c.GetType().Name == "RLTabPanel")
                        {
                            c.Visible = false;
                        }
                    }
                }
                // BringToFront moves the named child ahead of its siblings in z-order and the next
                // line shows it, whatever its type.
                if (Controls[_frontPanelName] != null)
                {
                    Controls[_frontPanelName].BringToFront();
                    Controls[_frontPanelName].Visible = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Add Buttons that Control The Panel Panes
        /// </summary>
        private void AddButtons()
        {
            // Clearing first means each TabNames assignment rebuilds the strip from scratch; a
            // name repeated in the array yields two buttons with the same name.
            buttonPanel.Controls.Clear();
            foreach (string tag in _tabNames)
            {
                RLVerticalButton b = new RLVerticalButton();
                b.VerticalText = tag;
                // The text is measured horizontally, and because the button shows it vertically,
                // the measured width becomes the button's height, e.g. text 58 pixels wide gives a
                // 64-pixel button.
                SizeF vPadding = b.CreateGraphics().MeasureString(b.VerticalText, b.Font);
               
                // All buttons share one click handler, which finds its panel by the button's
                // VerticalText, so each tab name must equal the ButtonText of its RLTabPanel.
                b.MouseClick += new MouseEventHandler(OnButtonClick);
                b.Text = "";
                b.AutoSize = true;
                b.Height = (int)vPadding.Width + 6;

                b.FlatStyle = FlatStyle.Flat;
                b.FlatAppearance.BorderSize = 0;
                b.Dock = DockStyle.Top;
                b.Name = "bt" + tag;
                buttonPanel.Controls.Add(b);
                // The strip is renamed from this control's Name inside the loop, so an empty
                // TabNames array leaves the name set in the constructor.
                buttonPanel.Name = Name + "ButtonPanel";
            }
        }

        /// <summary>
        /// Handle button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonClick(object sender, MouseEventArgs e)
        {
            RLVerticalButton b = (RLVerticalButton)sender;
            // Every button first returns to the plain face color; only the button of a panel being
            // shown is highlighted again below.
            foreach (Control c in buttonPanel.Controls)
            {
                if (c.GetType().Name == "RLVerticalButton")
                {
                    c.BackColor = SystemColors.ButtonFace;
                }
            }
            foreach (Control c in Controls)
            {
                if (c.GetType().Name == "RLTabPanel")
                {
                    // Panels are matched by text, not by reference, and every non-matching tab
                    // panel is hidden on any click.
                    if (((RLTabPanel)c).ButtonText != b.VerticalText)
                    {
                        c.Visible = false;
                    }
                    else
                    {
                        // Clicking the button of the panel already shown hides it and shrinks to
                        // the strip width; this changes the width without updating _collapse, so
                        // Collapse still reads its last assigned value.
                        if (c.Visible)
                        {
                            c.Visible = false;
                            Width = _buttonPanelWidth;
                        }
                        else
                        {
                            c.Visible = true;
                            b.BackColor = SystemColors.ButtonHighlight;
                            Width = _displayWidth;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Panel with a bold title label at the top left and a thin sunken line; TitleText, TitleFont
    /// and DividerVisible each store a value and call Redraw.
    /// </summary>
    public class RLControlPanel : Panel
    {

        bool _dividerVisible = true;
        string _titleText = "Add Title";
        Label _title;
        Label _divider;
        Font _titleFont;

        /// <summary>
        /// Constructor
        /// </summary>
        public RLControlPanel()
        {

            // The title starts with the placeholder held in _titleText and grows to fit its text
            // through AutoSize.
            _title = new Label
            {
                Name = "Label1",
                Location = new Point(2, 2),
                Text = _titleText,
                AutoSize = true,
                Font = new Font("Arial",8),
            };
            // Derives a bold variant of Arial 8; _titleFont stores this bold font below, so
            // TitleFont returns it before any assignment.
            _title.Font = new Font(_title.Font, FontStyle.Bold);
            // The divider is 2 pixels high at the panel's top-left and takes the panel's width at
            // construction; nothing in this class resizes it later.
            _divider = new Label
            {
                Name = "Divider1",
                Location = new Point(0, 0),
                Size = new Size(Width, 2),
                BorderStyle = BorderStyle.Fixed3D,
                AutoSize = false,
            };
            _titleFont = _title.Font;
            Controls.AddRange(new Control[] { _title, _divider });
        }

        /// <summary>
        /// DividerVisible Property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("DividerVisible")]
        [Description("Divider Is Visible When True")]
        public bool DividerVisible
        {
            set
            {
                _dividerVisible = value;
                Redraw();
            }
            get
            {
                return _dividerVisible;
            }
        }

        /// <summary>
        /// Title Property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("TitleText")]
        [Description("Title Text")]
        public string TitleText
        {
            set
            {
                _titleText = value;
                Redraw();
            }
            get
            {
                return _titleText;
            }
        }

        /// <summary>
        /// TitleFont Property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("TitleFont")]
        [Description("Title Font")]
        public Font TitleFont
        {
            set
            {
                _titleFont = value;
                Redraw();
            }
            get
            {
                return _titleFont;
            }
        }

        /// <summary>
        /// Update display
        /// </summary>
        private void Redraw()
        {
            // All three fields are applied on every call, so the order in which the properties are
            // set makes no difference.
            _divider.Visible = _dividerVisible;
            _title.Text = _titleText;
            _title.Font = _titleFont;
        }
    }
}
