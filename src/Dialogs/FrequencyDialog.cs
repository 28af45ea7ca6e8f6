/*
 * Dialog for viewing and entering a frequency in either of two units, chosen in the combo box.
 * m_multiplier converts between the value the caller sees and the number FreqBox shows: the
 * Frequency setter multiplies by it and the getter divides by it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Tiny8051.Dialogs
{
	/// <summary>
	/// Summary description for FrequencyDialog.
	/// </summary>
	public partial class FrequencyDialog : System.Windows.Forms.Form
	{
        private decimal m_multiplier = 1;

		public FrequencyDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            SrcType.Items.Add("Oscilator");
            SrcType.Items.Add("Processor");
            SrcType.SelectedIndex = 0;
        }

        public decimal Frequency
        {
            get
            {
                return (FreqBox.Value / m_multiplier);
            }
            set 
            {
                Label_CurrentValue.Text = (value * m_multiplier).ToString("0.##") + " Hz";
                FreqBox.Value = (value * m_multiplier);
            }
        }

        private void OnOk(Object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancel(Object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Reads the frequency with the old multiplier and writes it back with the new one, so the
        /// number in the box is converted rather than kept.
        /// </summary>
        private void OnChangeSource(Object sender, EventArgs e)
        {
            Decimal current_freq = Frequency;

            if (SrcType.SelectedIndex == 0) {
                m_multiplier = 1;
            } else {
                m_multiplier = new decimal(-1051372203, -2060599246, 45175090, false, 28);
            }

            Frequency = current_freq;
            Refresh();
        }
	}
}
