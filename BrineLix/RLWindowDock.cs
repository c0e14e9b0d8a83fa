using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrineLix
{
    public class RLDockEvent
    {
        public string Name;

        public RLDockEvent(string name)
        {
            Name = name;
        }
    }

	/// <summary>
	/// Moves a form between an embedded, borderless child state and a floating tool window, and
	/// raises dock and undock events.
	/// </summary>
	public class RLFormDock
	{
        public event EventHandler<RLDockEvent> OnUnDock;
        public event EventHandler<RLDockEvent> OnDock;

        System.Windows.Forms.Form Parent;
        public Boolean Docked;

        public RLFormDock(Form ParentForm, Boolean ParentDocked)
        {
            Docked = ParentDocked;
            Parent = ParentForm;
            // Both branches keep the form non top-level and fill-docked; only the border style
            // differs.
            if (Docked)
            {
                Parent.TopLevel = false;
                Parent.Visible = true;
                Parent.FormBorderStyle = FormBorderStyle.None;
                Parent.Dock = DockStyle.Fill;
                Parent.Show();
            }
            else
            {
                Parent.TopLevel = false;
                Parent.Visible = true;
                Parent.FormBorderStyle = FormBorderStyle.FixedDialog;
                Parent.Dock = DockStyle.Fill;
                Parent.Show();
            }
            // Closing the form is always cancelled and raises OnDock instead, so the user cannot
            // close the form while this handler is attached.
            Parent.FormClosing += new FormClosingEventHandler(FormClosing);
        }

        public void DockForm(System.Windows.Forms.Control.ControlCollection Controls)
        {
            Parent.TopLevel = false;
            Parent.Visible = true;
            Parent.FormBorderStyle = FormBorderStyle.None;
            Parent.Dock = DockStyle.Fill;
            Controls.Add(Parent);
            Docked = true;
        }

        public void DockForm(System.Windows.Forms.TabControl TControl, System.Windows.Forms.TabPage TPage, int Location)
        {

            Parent.TopLevel = false;
            Parent.Visible = true;
            Parent.FormBorderStyle = FormBorderStyle.None;
            Parent.Dock = DockStyle.Fill;
            TPage.Controls.Add(Parent);

            // Clamps only the upper bound; a negative Location still makes Insert throw.
            if(Location > TControl.TabPages.Count)
            {
                Location = TControl.TabPages.Count;
            }
            // Mono keeps the selected index through the insert, so the shown page is selected again
            // at its new index before the page is; else selecting the page at that index shows nothing.
            TabPage shown = TControl.SelectedTab;
            TControl.TabPages.Insert(Location, TPage);
            TControl.SelectedTab = shown;
            TControl.SelectedTab = TPage;
            Docked = true;
            
        }

        void FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Cancel the Closing event from closing the form, when the user closes it.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;

            RLDockEvent dockEvent = new RLDockEvent(Parent.Name);
            if (OnDock != null)
                OnDock(this, dockEvent);
        }

        public void TriggerUnDockEvent()
        {
            RLDockEvent dockEvent = new RLDockEvent(Parent.Name);
            if (OnUnDock != null)
                OnUnDock(this, dockEvent);
        }

        public void UnDockForm(System.Windows.Forms.Control.ControlCollection Controls)
        {
            Controls.Remove(Parent);
            // Becomes top-level only after removal from its container, because a top-level form
            // cannot be a child control. Mono keeps the child window's handle when TopLevel changes;
            // toggling ShowInTaskbar makes it create the top-level window anew, and hiding it before
            // it is shown puts the new child windows back in their z-order.
            Parent.TopLevel = true;
            Parent.ShowInTaskbar = !Parent.ShowInTaskbar;
            Parent.ShowInTaskbar = !Parent.ShowInTaskbar;
            Parent.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Parent.Hide();
            Parent.Show();
            Docked = false;
        }
        public void UnDockForm(System.Windows.Forms.TabControl TControl, System.Windows.Forms.TabPage TPage)
        {

            TPage.Controls.Remove(Parent);
            Parent.TopLevel = true;
            Parent.ShowInTaskbar = !Parent.ShowInTaskbar;
            Parent.ShowInTaskbar = !Parent.ShowInTaskbar;
            Parent.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Parent.Hide();
            Parent.Show();
            // The tab page is removed after the form has left it, so the page no longer holds the
            // form.
            TControl.TabPages.Remove(TPage);
            // Mono leaves the page that becomes selected hidden.
            TControl.SelectedTab?.Show();
            Docked = false;
        }
     }
}
