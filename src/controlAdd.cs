using System.Windows.Forms;
using System.Drawing;
using System;

namespace DTU_win7_debugger
{
    /// <summary>
    /// Places existing controls at an offset from a reference control's location and sets their
    /// size and text. Because ctl.Location is in the coordinates of ctl's own parent, the offsets
    /// only line up when parent is that same container.
    /// </summary>
    class controlAdd
    {
        public controlAdd()
        {

        }
        /// <summary>
        /// add textbox to control.
        /// </summary>
        /// <param name="ctl">control name</param>
        /// <param name="box">textbox name</param>
        /// <param name="xofst">x offset,base on control x</param>
        /// <param name="yofst">y offset, base on control y</param>
        /// <param name="sizeX">textbox x size</param>
        /// <param name="sizeY">textbox y size</param>
        /// <param name="parent">out application</param>
        public void Add(Control ctl, TextBox box, int xofst, int yofst, int sizeX, int sizeY, Control parent)
        {
            box.Parent = parent;
            box.Location = new Point((ctl.Location.X + xofst), (ctl.Location.Y + yofst));
            // A size of 0 keeps the control's current width or height.
            if (sizeX != 0)
                box.Width = sizeX;
            if (sizeY != 0)
                box.Height = sizeY;
        }
        /// <summary>
        /// add textbox to control.
        /// </summary>
        /// <param name="ctl">control name</param>
        /// <param name="box">textbox name</param>
        /// <param name="xofst">x offset,base on control x</param>
        /// <param name="yofst">y offset, base on control y</param>
        /// <param name="sizeX">textbox x size</param>
        /// <param name="sizeY">textbox y size</param>
        /// <param name="text">text displayed on textbox initial</param>
        /// <param name="parent">out application</param> 
        public void Add(Control ctl, TextBox box, int xofst, int yofst, int sizeX, int sizeY, String text, Control parent)
        {
            box.Parent = parent;
            box.Location = new Point((ctl.Location.X + xofst), (ctl.Location.Y + yofst));
            if (sizeX != 0)
                box.Width = sizeX;
            if (sizeY != 0)
                box.Height = sizeY;
            box.Text = text;
        }
        /// <summary>
        /// add label to form.
        /// </summary>
        /// <param name="ctl">control name</param>
        /// <param name="lab">label name</param>
        /// <param name="xofst">x offset,base on control x</param>
        /// <param name="yofst">y offset, base on control y</param>
        /// <param name="sizeX">label x size</param>
        /// <param name="sizeY">label y size</param>
        /// <param name="text">text displayed on label</param>
        /// <param name="autosize">is auto set size of label</param>
        /// <param name="parent">out application</param>
        public void Add(Control ctl, Label lab, int xofst, int yofst, int sizeX, int sizeY, String text, bool autosize, Control parent)
        {
            lab.Parent = parent;
            lab.Location = new Point((ctl.Location.X + xofst), (ctl.Location.Y + yofst));
            // With autosize true both sizes are ignored. This method does not set the label's
            // AutoSize property, so the caller must set it.
            if (autosize == false)
            {
                if (sizeX != 0)
                    lab.Width = sizeX;
                if (sizeY != 0)
                    lab.Height = sizeY;
            }
            lab.Text = text;
        }
        /// <summary>
        /// add button to control.
        /// </summary>
        /// <param name="ctl">control name</param>
        /// <param name="btn">button name</param>
        /// <param name="xofst">x offset,base on control x</param>
        /// <param name="yofst">y offset,base on control y</param>
        /// <param name="sizeX">button x size</param>
        /// <param name="sizeY">button y size</param>
        /// <param name="text">text displayed on button</param>
        /// <param name="parent">out application</param>
        public void Add(Control ctl, Button btn, int xofst, int yofst, int sizeX, int sizeY, String text, Control parent)
        {
            btn.Parent = parent;
            btn.Location = new Point((ctl.Location.X + xofst), (ctl.Location.Y + yofst));
            if (sizeX != 0)
                btn.Width = sizeX;
            if (sizeY != 0)
                btn.Height = sizeY;
            btn.Text = text;
        }
        /// <summary>
        /// add combobox to control.
        /// </summary>
        /// <param name="ctl">control name</param>
        /// <param name="box">combobox name</param>
        /// <param name="xofst">xoffst to control</param>
        /// <param name="yofst">yoffst to control</param>
        /// <param name="sizeX">combobox x size</param>
        /// <param name="text">combobox text</param>
        /// <param name="parent">out application</param>
        /// <param name="style">combobox itemstyle</param>
        /// <param name="fatstyle">combobox flatstyle</param>
        public void Add(Control ctl, ComboBox box, int xofst, int yofst, int sizeX, String text, Control parent, ComboBoxStyle style, FlatStyle fatstyle)
        {
            // There is no height parameter, so the combo box keeps its own height, and a width of
            // 0 keeps its current width.
            box.Parent = parent;
            box.Location = new Point((ctl.Location.X + xofst), (ctl.Location.Y + yofst));
            if (sizeX != 0)
                box.Width = sizeX;
            box.Text = text;
            box.DropDownStyle = style;
            box.FlatStyle = fatstyle;
        }
    }
}
