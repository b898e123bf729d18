/*
 * Extends the WinForms split button with a checked look, a DownButtonPressed event and a
 * substitute dropdown. Clicking the arrow part raises DownButtonPressed and sets Checked, whose
 * setter invalidates the button so OnPaint draws a highlighted fill and border beneath the normal
 * rendering. When the dropdown is shown or hidden, an ActionList built from the constructor's
 * action string is placed at DropDownLocation and shown or hidden instead; Push and Pop forward to
 * it. The Add, Insert, Remove and Clear wrappers keep a MouseEnter handler attached to each
 * dropdown item, so hovering highlights items up to the hovered one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace CoreTempTranslator.ObjectModel
{
    internal class ToolStripSplitButtonEx : ToolStripSplitButton
    {
        /// <summary>
        /// Created in every constructor, so it is non-null once construction finishes. It is shown
        /// and hidden with the dropdown and receives Push and Pop.
        /// </summary>
        private ActionList m_ActionList = null;

        //
        // Checked State
        //
        private Boolean _checked = false;

        public Boolean Checked
        {
            get
            {
                return _checked;
            }
            // Setting the value, even to the same value, invalidates the button so OnPaint
            // reflects it.
            set
            {
                _checked = value;

                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The checked fill and border are drawn before base.OnPaint, so the standard text,
            // image and arrow appear on top of them.
            if (_checked)
            {
                Graphics g = e.Graphics;
                Rectangle bounds = new Rectangle(Point.Empty, this.Size);

                this.RenderCheckedButtonFill(g, bounds);

                using (var p = new Pen(ColorTable.ButtonSelectedBorder))
                {
                    // Width and height are reduced by one because DrawRectangle covers its right
                    // and bottom edge. For an 80x24 button the border runs from (0,0) to (79,23)
                    // and stays inside the bounds.
                    g.DrawRectangle(p, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
            }

            base.OnPaint(e);
        }

        //
        // DownButtonPressed event
        //

        public event EventHandler DownButtonPressed;

        /// <summary>
        /// Subscribers run first, then Checked is set to true. Nothing in this class sets it back
        /// to false.
        /// </summary>
        protected virtual void OnDownButtonPressed(EventArgs e)
        {
            if (this.DownButtonPressed != null)
                this.DownButtonPressed(this, e);

            // default state
            this.Checked = true;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // DropDownButtonPressed is true only when the click landed on the arrow part, so
            // clicks on the main part do not raise DownButtonPressed.
            if (this.DropDownButtonPressed)
                this.OnDownButtonPressed(e);
        }

        //
        // Additional rendering
        //

        private void RenderCheckedButtonFill(Graphics g, Rectangle bounds)
        {
            // Returns early because a gradient brush cannot be built over an empty rectangle.
            if (bounds.Width == 0 || bounds.Height == 0)
            {
                return;
            }

            // Uses a vertical gradient between the table's checked colours when visual styles are
            // in use, and a solid ButtonCheckedHighlight fill otherwise.
            if (!this.UseSystemColors)
            {
                using (var checked_brush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, ColorTable.ButtonCheckedGradientBegin, ColorTable.ButtonCheckedGradientEnd, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(checked_brush, bounds);
                }
            }
            else
            {
                Color color = ColorTable.ButtonCheckedHighlight;

                using (var colorBrush = new SolidBrush(color))
                {
                    g.FillRectangle(colorBrush, bounds);
                }
            }
        }

        //
        // ProfessionalColorTable
        //

        private Boolean UseSystemColors
        {
            get
            {
                // Falls back to system colours when the colour table asks for them or when visual
                // styles are off.
                return ColorTable.UseSystemColors || !ToolStripManager.VisualStylesEnabled;
            }
        }

        /// <summary>
        /// Static, so one colour table is created lazily and shared by every instance.
        /// </summary>
        private static ProfessionalColorTable _professionalColorTable = null;

        private static ProfessionalColorTable ColorTable
        {
            get
            {
                if (_professionalColorTable == null)
                {
                    _professionalColorTable = new ProfessionalColorTable();
                }
                return _professionalColorTable;
            }
        }

        //
        // Constructors
        //

        public ToolStripSplitButtonEx(String action)
        {
            this.m_ActionList = new ActionList(action);

            // Only this constructor subscribes to DropDownOpening, and its handler does nothing.
            this.DropDownOpening += ToolStripSplitButtonEx_DropDownOpening;
        }

        public ToolStripSplitButtonEx(String action, Image image) : base (image)
        {
            this.m_ActionList = new ActionList(action);
        }

        public ToolStripSplitButtonEx(String action, String text) : base(text)
        {
            this.m_ActionList = new ActionList(action);
        }

        public ToolStripSplitButtonEx(String action, String text, Image image) : base(text, image)
        {
            this.m_ActionList = new ActionList(action);
        }

        public ToolStripSplitButtonEx(String action, String text, Image image, EventHandler onClick) : base(text, image, onClick)
        {
            this.m_ActionList = new ActionList(action);
        }

        public ToolStripSplitButtonEx(String action, String text, Image image, params ToolStripItem[] dropDownItems) : base(text, image, dropDownItems)
        {
            this.m_ActionList = new ActionList(action);
        }

        public ToolStripSplitButtonEx(String action, String text, Image image, EventHandler onClick, String name) : base(text, image, onClick, name)
        {
            this.m_ActionList = new ActionList(action);
        }

        private void ToolStripSplitButtonEx_DropDownOpening(Object sender, EventArgs e)
        {
        }

        private void item_MouseEnter(Object sender, EventArgs e)
        {
            // IndexOf returns -1 when the sender is not in DropDownItems. In that case the first
            // loop runs no iterations, and the second loop starts at index 0.
            var dropDownItemIndex = this.DropDownItems.IndexOf(sender as ToolStripItem);

            // Highlights items from 0 to the hovered index, but never past Count-2. The second
            // loop resets items after the hovered one, stopping before the last two. Example with
            // 5 items and index 1 hovered: items 0 and 1 are highlighted, item 2 is reset, and
            // items 3 and 4 are left as they were.
            for (var i = 0; i <= Math.Min(this.DropDownItems.Count - 2, dropDownItemIndex); i++)
            {
                this.DropDownItems[i].BackColor = SystemColors.Highlight;
            }
            
            for (var j = dropDownItemIndex + 1; j < this.DropDownItems.Count - 2; j++)
            {
                this.DropDownItems[j].BackColor = SystemColors.Control;
            }
        }

        protected override void OnDropDownShow(EventArgs e)
        {
            // Raises the opened notification through OnDropDownOpened rather than calling the base
            // OnDropDownShow. It then places the ActionList at DropDownLocation and shows it with
            // the parent strip as owner.
            base.OnDropDownOpened(e);

            // Show modeless form instead of default/modal dropdown
            m_ActionList.Left = this.DropDownLocation.X;
            m_ActionList.Top = this.DropDownLocation.Y;

            m_ActionList.Show(this.Parent);
        }

        protected override void OnDropDownHide(EventArgs e)
        {
            // Mirrors OnDropDownShow: raises the closed notification, then hides the ActionList.
            base.OnDropDownClosed(e);

            m_ActionList.Hide();
        }

        public void Push(String text)
        {
            m_ActionList.Push(text);
        }

        public void Pop()
        {
            m_ActionList.Pop();
        }

        /// <summary>
        /// Each Add, Insert and Remove wrapper keeps the MouseEnter subscription in step with
        /// DropDownItems. Items added straight to DropDownItems get no hover highlighting.
        /// </summary>
        public ToolStripItem AddToolStripItem(Image image)
        {
            var result = this.DropDownItems.Add(image);
            this.addToolStripItemMouseEvent(result);
            return result;
        }

        public ToolStripItem AddToolStripItem(String text)
        {
            var result = this.DropDownItems.Add(text);
            this.addToolStripItemMouseEvent(result);
            return result;
        }

        public Int32 AddToolStripItem(ToolStripItem value)
        {
            // Subscribes before adding and returns the index that DropDownItems.Add reports.
            this.addToolStripItemMouseEvent(value);
            return this.DropDownItems.Add(value);
        }

        public ToolStripItem AddToolStripItem(String text, Image image)
        {
            var result = this.DropDownItems.Add(text, image);
            this.addToolStripItemMouseEvent(result);
            return result;
        }

        public ToolStripItem AddToolStripItem(String text, Image image, EventHandler onClick)
        {
            var result = this.DropDownItems.Add(text, image, onClick);
            this.addToolStripItemMouseEvent(result);
            return result;
        }

        public void AddToolStripItemRange(ToolStripItem[] toolStripItems)
        {
            // A null array skips the subscription step and is passed to AddRange as is.
            if (toolStripItems != null)
            {
                foreach (var i in toolStripItems)
                {
                    this.addToolStripItemMouseEvent(i);
                }
            }
            this.DropDownItems.AddRange(toolStripItems);
        }
        
        public void AddToolStripItemRange(ToolStripItemCollection toolStripItems)
        {
            if (toolStripItems != null)
            {
                foreach (ToolStripItem i in toolStripItems)
                {
                    this.addToolStripItemMouseEvent(i);
                }
            }
            this.DropDownItems.AddRange(toolStripItems);
        }

        public void ClearToolStripItems()
        {
            // Detaches the handler from every item before the collection is emptied.
            foreach (ToolStripItem i in this.DropDownItems)
            {
                this.removeToolStripItemMouseEvent(i);
            }
            this.DropDownItems.Clear();
        }

        public void InsertToolStripItem(Int32 index, ToolStripItem value)
        {
            this.addToolStripItemMouseEvent(value);
            this.DropDownItems.Insert(index, value);
        }

        public void RemoveToolStripItem(ToolStripItem value)
        {
            this.removeToolStripItemMouseEvent(value);
            this.DropDownItems.Remove(value);
        }
 
        public void RemoveAtToolStripItem(Int32 index)
        {
            // The item is looked up first so its handler is detached before it leaves the
            // collection.
            this.removeToolStripItemMouseEvent(this.DropDownItems[index]);
            this.DropDownItems.RemoveAt(index);
        }

        public void RemoveByKeyToolStripItem(String key)
        {
            // If the key lookup yields null, the detach step ignores it.
            this.removeToolStripItemMouseEvent(this.DropDownItems[key]);
            this.DropDownItems.RemoveByKey(key);
        }

        private void removeToolStripItemMouseEvent(ToolStripItem i_Item)
        {
            // A null item is ignored. Subscribing the same item twice attaches the handler twice.
            if (i_Item != null)
            {
                i_Item.MouseEnter -= item_MouseEnter;
            }
        }

        private void addToolStripItemMouseEvent(ToolStripItem i_Item)
        {
            if (i_Item != null)
            {
                i_Item.MouseEnter += item_MouseEnter;
            }
        }
    }
}
