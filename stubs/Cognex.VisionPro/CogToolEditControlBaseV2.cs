// Stand-in for the Cognex VisionPro edit control base: the host's part of a tool's screen.
// It lays out a toolbar, a status bar, the Settings tab the tool's control fills and a
// display of the record's image; it runs the subject from the Run button.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cognex.VisionPro.Implementation;

namespace Cognex.VisionPro
{
    public class CogToolEditControlBaseV2 : UserControl, ISupportInitialize
    {
        protected StatusBar sbrStatus;
        protected StatusBarPanel sbpIcon;
        protected StatusBarPanel sbpStatusCode;
        protected StatusBarPanel sbpStatusMessage;
        protected StatusBarPanel sbpProcessingTime;
        protected StatusBarPanel sbpTotalTime;
        protected ToolBar tbrButtons;
        protected ImageList imlButtons;
        protected ToolBarButton tbbRun;
        protected ToolBarButton tbbElectric;
        protected ToolBarButton tbbLocalDisplay;
        protected ToolBarButton tbbFloatingDisplay;
        protected ToolBarButton tbbSep1;
        protected ToolBarButton tbbOpen;
        protected ToolBarButton tbbSave;
        protected ToolBarButton tbbSaveAs;
        protected ToolBarButton tbbReset;
        protected ToolBarButton tbbSep2;
        protected ToolBarButton tbbFloatingResults;
        protected ToolBarButton tbbSep3;
        protected ToolBarButton tbbToolTips;
        protected ToolBarButton tbbHelp;
        /// <summary>
        /// A PictureBox stands in for the VisionPro records display, so only a bitmap is shown,
        /// with no graphics and no way to pick among records.
        /// </summary>
        protected PictureBox mCogRecordsDisplay;
        protected TabControl tabControl;
        protected TabPage tpgSettings;
        protected Label lblControlState;
        protected SplitContainer mainSplitContainer;
        protected ToolTip mToolTips;

        private CogToolBase _subject;
        private bool _subjectInUse;

        // The flag of the real base is not used by this stand-in
        public CogToolEditControlBaseV2(bool flag)
        {
            imlButtons = new ImageList();
            tbrButtons = new ToolBar();
            tbrButtons.Appearance = ToolBarAppearance.Flat;
            tbrButtons.ImageList = imlButtons;
            tbrButtons.Dock = DockStyle.Top;
            tbbRun = NewButton("Run", 0);
            tbbElectric = NewButton("Electric", 1);
            tbbLocalDisplay = NewButton("Local display", 2);
            tbbFloatingDisplay = NewButton("Floating display", 3);
            tbbSep1 = NewButton(null, -1);
            tbbOpen = NewButton("Open", 4);
            tbbSave = NewButton("Save", 5);
            tbbSaveAs = NewButton("Save as", 6);
            tbbReset = NewButton("Reset", 7);
            tbbSep2 = NewButton(null, -1);
            tbbFloatingResults = NewButton("Floating results", 8);
            tbbSep3 = NewButton(null, -1);
            tbbToolTips = NewButton("Tool tips", 9);
            tbbHelp = NewButton("Help", 10);
            tbrButtons.ButtonClick += OnToolBarButtonClick;

            sbrStatus = new StatusBar();
            sbrStatus.ShowPanels = true;
            sbrStatus.Dock = DockStyle.Bottom;
            sbpIcon = NewPanel(24);
            sbpStatusCode = NewPanel(70);
            sbpStatusMessage = NewPanel(300);
            sbpStatusMessage.AutoSize = StatusBarPanelAutoSize.Spring;
            sbpProcessingTime = NewPanel(70);
            sbpTotalTime = NewPanel(70);

            tpgSettings = new TabPage("Settings");
            tabControl = new TabControl();
            tabControl.Dock = DockStyle.Fill;
            tabControl.TabPages.Add(tpgSettings);
            lblControlState = new Label();
            lblControlState.Dock = DockStyle.Bottom;
            lblControlState.AutoSize = true;
            mCogRecordsDisplay = new PictureBox();
            mCogRecordsDisplay.Dock = DockStyle.Fill;
            mCogRecordsDisplay.SizeMode = PictureBoxSizeMode.Zoom;
            mCogRecordsDisplay.BackColor = Color.Black;

            mainSplitContainer = new SplitContainer();
            mainSplitContainer.Size = new Size(900, 600);
            mainSplitContainer.SplitterDistance = 480;
            mainSplitContainer.FixedPanel = FixedPanel.Panel1;
            mainSplitContainer.Dock = DockStyle.Fill;
            mainSplitContainer.Panel1.Controls.Add(tabControl);
            mainSplitContainer.Panel1.Controls.Add(lblControlState);
            mainSplitContainer.Panel2.Controls.Add(mCogRecordsDisplay);

            mToolTips = new ToolTip();
            Controls.Add(mainSplitContainer);
            Controls.Add(tbrButtons);
            Controls.Add(sbrStatus);
        }

        private ToolBarButton NewButton(string toolTip, int imageIndex)
        {
            ToolBarButton button = new ToolBarButton();
            if (toolTip == null)
            {
                button.Style = ToolBarButtonStyle.Separator;
            }
            else
            {
                button.ToolTipText = toolTip;
                button.ImageIndex = imageIndex;
            }
            tbrButtons.Buttons.Add(button);
            return button;
        }

        private StatusBarPanel NewPanel(int width)
        {
            StatusBarPanel panel = new StatusBarPanel();
            panel.Width = width;
            sbrStatus.Panels.Add(panel);
            return panel;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected bool SubjectInUse
        {
            get { return _subjectInUse; }
        }

        protected object GetSubject()
        {
            return _subject;
        }

        protected void SetSubject(CogToolBase subject)
        {
            if (_subject != null)
            {
                _subject.Changed -= OnSubjectChanged;
            }
            _subject = subject;
            if (_subject != null)
            {
                _subject.Changed += OnSubjectChanged;
            }
            InitializeFromSubject();
        }

        protected virtual void InitializeFromSubject()
        {
        }

        protected virtual void SubjectValuesChanged(object sender, CogChangedEventArgs e)
        {
        }

        protected virtual void SubjectInUseChanged()
        {
        }

        // The controls may only be touched from the thread that made them
        protected void AssertSafe()
        {
            if (InvokeRequired)
            {
                throw new InvalidOperationException("The edit control was used off its UI thread.");
            }
        }

        private void OnSubjectChanged(object sender, CogChangedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<CogChangedEventArgs>(OnSubjectChanged), sender, e);
                return;
            }
            SubjectValuesChanged(sender, e);
            ShowRecord(_subject.CreateCurrentRecord());
        }

        private void OnToolBarButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Every button but Run does nothing in this stub, while the VisionPro control opens,
            // saves, resets, shows help and toggles displays from its toolbar.
            if (e.Button != tbbRun || _subject == null)
            {
                return;
            }

            _subjectInUse = true;
            SubjectInUseChanged();
            _subject.Run();
            _subjectInUse = false;
            SubjectInUseChanged();

            // Only the message panel gets text here; the code and time panels stay empty, whereas
            // the VisionPro control fills them from the run status.
            sbpStatusMessage.Text = _subject.RunResult + (_subject.RunMessage == "" ? "" : ": " + _subject.RunMessage);
            ShowRecord(_subject.CreateLastRunRecord());
        }

        // Shows the first image of the record's sub-records
        private void ShowRecord(ICogRecord record)
        {
            foreach (ICogRecord subRecord in record.SubRecords)
            {
                ICogImage image = subRecord.Content as ICogImage;
                if (image != null)
                {
                    Image oldImage = mCogRecordsDisplay.Image;
                    mCogRecordsDisplay.Image = image.ToBitmap();
                    if (oldImage != null)
                    {
                        oldImage.Dispose();
                    }
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (_subject != null)
            {
                _subject.Changed -= OnSubjectChanged;
            }
            base.Dispose(disposing);
        }
    }
}
