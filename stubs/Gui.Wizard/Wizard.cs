// Stand-in for the Gui.Wizard wizard control library: only the members SetupWizard uses, written from its callers.
namespace Gui.Wizard {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Arguments of CloseFromNext: Page is the page to show next (a handler may change it), Cancel keeps the page.
    /// </summary>
    public class PageEventArgs : CancelEventArgs {
        public PageEventArgs(WizardPage page) {
            Page = page;
        }

        public WizardPage Page { get; set; }
    }

    public delegate void PageEventHandler(object sender, PageEventArgs e);

    /// <summary>
    /// One page of a Wizard.
    /// </summary>
    public class WizardPage : Panel {
        public bool IsFinishPage { get; set; }

        public event EventHandler ShowFromNext;
        public event EventHandler ShowFromBack;
        public event PageEventHandler CloseFromNext;

        internal void OnShow(bool fromNext) {
            EventHandler h = fromNext ? ShowFromNext : ShowFromBack;
            if (h != null) {
                h(this, EventArgs.Empty);
            }
        }

        internal void OnCloseFromNext(PageEventArgs e) {
            if (CloseFromNext != null) {
                CloseFromNext(this, e);
            }
        }
    }

    /// <summary>
    /// Shows its Pages one at a time with Back, Next and Cancel buttons along the bottom.
    /// </summary>
    public class Wizard : UserControl {
        private readonly Panel bar = new Panel();
        private readonly Button btBack = new Button();
        private readonly Button btNext = new Button();
        private readonly Button btCancel = new Button();
        private WizardPage current;

        public Wizard() {
            bar.Dock = DockStyle.Bottom;
            bar.Height = 40;
            AddButton(btBack, "< Back", 250);
            AddButton(btNext, "Next >", 170);
            AddButton(btCancel, "Cancel", 85);
            btBack.Click += delegate { Show(Pages.IndexOf(current) - 1, false); };
            btNext.Click += delegate { Next(); };
            btCancel.Click += delegate { FindForm().Close(); };
            Controls.Add(bar);
        }

        private void AddButton(Button b, string text, int right) {
            b.Text = text;
            b.Size = new Size(75, 23);
            b.Location = new Point(bar.Width - right, 9);
            b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bar.Controls.Add(b);
        }

        public List<WizardPage> Pages { get; } = new List<WizardPage>();

        public bool NextEnabled {
            get { return btNext.Enabled; }
            set { btNext.Enabled = value; }
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            Show(0, true);
        }

        private void Next() {
            int i = Pages.IndexOf(current);
            bool last = current.IsFinishPage || i == Pages.Count - 1;
            PageEventArgs e = new PageEventArgs(last ? null : Pages[i + 1]);
            current.OnCloseFromNext(e);
            if (e.Cancel) {
                return;
            }
            if (last) {
                FindForm().Close();
            } else {
                Show(Pages.IndexOf(e.Page), true);
            }
        }

        private void Show(int index, bool fromNext) {
            current = Pages[index];
            foreach (WizardPage p in Pages) {
                p.Visible = p == current;
            }
            current.Dock = DockStyle.Fill;
            current.BringToFront();
            btBack.Enabled = index > 0;
            btNext.Enabled = true;
            btNext.Text = current.IsFinishPage || index == Pages.Count - 1 ? "Finish" : "Next >";
            current.OnShow(fromNext);
        }
    }

    /// <summary>
    /// A title and a description drawn at the top of a page.
    /// </summary>
    public class Header : Control {
        private string title = "";
        private string description = "";

        public Header() {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string Title {
            get { return title; }
            set { title = value; Invalidate(); }
        }

        public string Description {
            get { return description; }
            set { description = value; Invalidate(); }
        }

        protected virtual float TitleScale {
            get { return 1; }
        }

        protected override void OnPaint(PaintEventArgs e) {
            using (Font f = new Font(Font.FontFamily, Font.Size * TitleScale, FontStyle.Bold)) {
                int h = f.Height + 16;
                TextRenderer.DrawText(e.Graphics, title, f, new Rectangle(8, 8, Width - 16, h), ForeColor, TextFormatFlags.WordBreak);
                TextRenderer.DrawText(e.Graphics, description, Font, new Rectangle(16, h, Width - 24, Height - h), ForeColor, TextFormatFlags.WordBreak);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }
    }

    /// <summary>
    /// A title and a text, for a welcome page.
    /// </summary>
    public class InfoPage : Header {
        protected override float TitleScale {
            get { return 1.6f; }
        }
    }
}
