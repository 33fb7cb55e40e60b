/*
 * Borderless dialog that asks whether to work on the record range or on a date span, and checks
 * the span before closing with OK. The two check boxes drive each other through their handlers, so
 * once the form has loaded exactly one of them is ticked. Callers read the choice through the
 * three getters.
 */
using System;
using System.Windows.Forms;

namespace RentaRa.Controls 
{
    public partial class FrmDelRecord : Form 
    {
        public FrmDelRecord()
        {
            InitializeComponent();
        }

        private void FrmDelRecord_Load(object sender, EventArgs e) 
        {
            // Ticking this runs checkSelRange_CheckedChanged, which unticks and disables
            // checkRange, so the dialog opens in record-range mode with both pickers disabled.
            checkSelRange.Checked = true;
        }

        private void checkRange_CheckedChanged(object sender, EventArgs e) 
        {
            // Clearing the pickers' own check boxes on every switch means both dates must be
            // ticked again before btnOk_Click accepts a span.
            dateBegin.Checked = false;
            dateBegin.Enabled = checkRange.Checked;
            dateEnd.Checked = false;
            dateEnd.Enabled = checkRange.Checked;
            // Unticking checkRange ticks checkSelRange, whose handler then disables checkRange, so
            // only the ticked box is ever enabled and unticking it is how the user switches modes.
            checkSelRange.Checked = !checkRange.Checked;
            checkSelRange.Enabled = !checkRange.Checked;
        }

        private void checkSelRange_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking this ticks checkRange and so runs checkRange_CheckedChanged, which enables
            // the pickers.
            checkRange.Checked = !checkSelRange.Checked;
            checkRange.Enabled = !checkSelRange.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e) 
        {
            // Only date-span mode is checked: both pickers must be ticked, and equal days pass.
            if (checkRange.Checked) 
            {
                if (dateBegin.Checked == false)
                {
                    MessageBox.Show(this, "请指定开始日期", "操作提示", MessageBoxButtons.OK);
                    return;
                }
                if (dateEnd.Checked == false)
                {
                    MessageBox.Show(this, "请指定结束日期", "操作提示", MessageBoxButtons.OK);
                    return;
                }
                if (dateBegin.Value.Date > dateEnd.Value.Date) 
                {
                    MessageBox.Show(this, "开始日期不能晚于结束日期", "操作提示", MessageBoxButtons.OK);
                    return;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Returns the picker itself, so a caller can read both its Checked flag and its Value.
        /// </summary>
        public DateTimePicker GetBeginDate() 
        {
            return dateBegin;
        }

        public DateTimePicker GetEndDate() 
        {
            return dateEnd;
        }
        
        /// <summary>
        /// True means record-range mode and false means the date span was chosen.
        /// </summary>
        public bool GetRangeBtn() {
            return checkSelRange.Checked;
        }
    }
}
