// Stand-in for the Crownwood.Magic docking library, which no package registry here serves.
// Written from the calls in src/, with plain Windows Forms: a docked zone holds the windows of
// its contents, each showing the content's title above its control; a content that was only
// added to Contents opens in a floating tool window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Common
{
    public enum VisualStyle
    {
        IDE
    }
}

namespace Crownwood.Magic.Docking
{
    using Crownwood.Magic.Common;

    public enum State
    {
        DockLeft,
        DockRight,
        DockBottom
    }

    public class Content
    {
        internal WindowContent m_window;
        internal Form m_floating;
        internal bool m_shown;

        public Content(DockingManager manager)
        {
            DisplaySize = new Size(200, 200);
        }

        public string Title { get; set; }
        public string FullTitle { get; set; }
        public Control Control { get; set; }
        public Icon Icon { get; set; }
        public Size DisplaySize { get; set; }
        public Size FloatingSize { get; set; }

        public WindowContent ParentWindowContent
        {
            get { return m_window; }
        }
    }

    /// <summary>
    /// The window of one content in a zone: its title above its control.
    /// </summary>
    public class WindowContent : Panel
    {
        internal Content m_content;

        internal WindowContent(Content content, Zone zone)
        {
            m_content = content;
            ParentZone = zone;
            Label title = new Label();
            title.Text = content.Title;
            title.Dock = DockStyle.Top;
            title.Height = 18;
            title.TextAlign = ContentAlignment.MiddleLeft;
            title.BackColor = SystemColors.ActiveCaption;
            title.ForeColor = SystemColors.ActiveCaptionText;
            content.Control.Dock = DockStyle.Fill;
            Controls.Add(content.Control);
            Controls.Add(title);
            Visible = false;
        }

        public Zone ParentZone { get; private set; }
    }

    /// <summary>
    /// One side of the container: its shown windows side by side (bottom) or one above the
    /// other (left, right). It hides when none is shown.
    /// </summary>
    public class Zone : Panel
    {
        internal List<WindowContent> m_windows = new List<WindowContent>();

        internal Zone(DockStyle dock, Size size)
        {
            Dock = dock;
            Size = size;
            Visible = false;
        }

        internal void UpdateShown()
        {
            Visible = m_windows.Exists(w => w.m_content.m_shown);
            PerformLayout();
        }

        /// <summary>
        /// Mono's Invalidate(true) reaches only the direct children, so a refresh of the main
        /// window is handed down to every control in the zone.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            InvalidateAll(this);
        }

        private static void InvalidateAll(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                c.Invalidate();
                InvalidateAll(c);
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            List<WindowContent> shown = m_windows.FindAll(w => w.m_content.m_shown);
            Rectangle area = ClientRectangle;
            for (int i = 0; i < shown.Count; i++)
            {
                if (Dock == DockStyle.Bottom)
                {
                    int left = area.Width * i / shown.Count;
                    shown[i].SetBounds(left, 0, area.Width * (i + 1) / shown.Count - left, area.Height);
                }
                else
                {
                    int top = area.Height * i / shown.Count;
                    shown[i].SetBounds(0, top, area.Width, area.Height * (i + 1) / shown.Count - top);
                }
            }
        }
    }

    public class DockingManager
    {
        private ContainerControl m_container;
        private Control m_inner;
        private Control m_outer;

        public delegate void ContentHandler(Content c, EventArgs cea);

        public event ContentHandler ContentShown;
        public event ContentHandler ContentHidden;

        public DockingManager(ContainerControl container, VisualStyle style)
        {
            m_container = container;
            Contents = new List<Content>();
        }

        /// <summary>
        /// The control that fills what the zones leave.
        /// </summary>
        public Control InnerControl
        {
            set { m_inner = value; }
        }

        /// <summary>
        /// The zones dock inside this control and the ones after it in the container.
        /// </summary>
        public Control OuterControl
        {
            set { m_outer = value; }
        }

        public List<Content> Contents { get; private set; }

        public WindowContent AddContentWithState(Content content, State state)
        {
            DockStyle dock = state == State.DockLeft ? DockStyle.Left :
                state == State.DockRight ? DockStyle.Right : DockStyle.Bottom;
            Zone zone = new Zone(dock, content.DisplaySize);
            // Docking runs from the last control of the collection to the first: a zone just
            // before the outer control docks right inside it, and the inner control, first,
            // fills the rest.
            m_container.Controls.Add(zone);
            m_container.Controls.SetChildIndex(zone, m_container.Controls.GetChildIndex(m_outer));
            m_container.Controls.SetChildIndex(m_inner, 0);
            AddContentToZone(content, zone, 0);
            return content.ParentWindowContent;
        }

        public void AddContentToZone(Content content, Zone zone, int index)
        {
            content.m_window = new WindowContent(content, zone);
            zone.m_windows.Insert(Math.Min(index, zone.m_windows.Count), content.m_window);
            zone.Controls.Add(content.m_window);
        }

        public void ShowContent(Content content)
        {
            content.m_shown = true;
            if (content.m_window != null)
            {
                content.m_window.Visible = true;
                content.m_window.ParentZone.UpdateShown();
            }
            else
            {
                FloatingWindow(content).Show();
            }
            if (ContentShown != null)
                ContentShown(content, EventArgs.Empty);
        }

        public void HideContent(Content content)
        {
            content.m_shown = false;
            if (content.m_window != null)
            {
                content.m_window.Visible = false;
                content.m_window.ParentZone.UpdateShown();
            }
            else if (content.m_floating != null)
            {
                content.m_floating.Hide();
            }
            if (ContentHidden != null)
                ContentHidden(content, EventArgs.Empty);
        }

        /// <summary>
        /// A tool window owned by the main form; closing it hides the content.
        /// </summary>
        private Form FloatingWindow(Content content)
        {
            if (content.m_floating == null)
            {
                Form form = new Form();
                form.Text = content.FullTitle;
                form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                form.ShowInTaskbar = false;
                form.ClientSize = content.FloatingSize;
                form.Owner = m_container.FindForm();
                content.Control.Dock = DockStyle.Fill;
                form.Controls.Add(content.Control);
                form.FormClosing += delegate(object sender, FormClosingEventArgs e)
                {
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        e.Cancel = true;
                        HideContent(content);
                    }
                };
                content.m_floating = form;
            }
            return content.m_floating;
        }
    }
}
