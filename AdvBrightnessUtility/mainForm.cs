/*
 * Drives a brightness device through m_Brightness. On load, the form opens one of two device
 * paths. It then loads the driver's level range and current level into the slider, and reads
 * config item 1 into the auto-brightness switch. Moving the slider writes a level, and flipping
 * the switch writes config item 1. While auto is on, the slider is disabled and a timer polls the
 * current level back into it. bDriverInitialized keeps the toggle, slider and timer handlers from
 * calling the driver before a device has opened, and the device is closed when the form closes.
 */
using MetroFramework.Forms;
using System;
using System.Windows.Forms;

namespace AdvBrightnessUtility
{
    public partial class mainForm : MetroForm
    {
        /// <summary>
        /// Compared with the device handle cast to IntPtr to tell whether OpenDevice failed.
        /// </summary>
        private const int INVALID_HANDLE_VALUE = -1;
        /// <summary>
        /// Set true only once a device path opens; it stays false if both paths fail.
        /// </summary>
        private bool bDriverInitialized = false;
        /// <summary>
        /// Divisor for the tooltip percentage; setBrightnessValue sets it to MaxValue + 1 after a
        /// successful read.
        /// </summary>
        private int ValueScaling = 1;
        private Advantech.Win32.Driver.Brightness m_Brightness = new Advantech.Win32.Driver.Brightness();
        private string tooltipvalue = null;

        public mainForm()
        {
            InitializeComponent();
        }

        private void mToggleAutoBrightness_CheckedChanged(object sender, EventArgs e)
        {
            if (false == bDriverInitialized)
                return;

            // Config item 1 holds the auto flag as 1 for on and 0 for off, the same encoding
            // mainForm_Load reads back.
            uint Value = (uint)(mToggleAutoBrightness.Checked == true ? 1 : 0);
            if (false == m_Brightness.SetBrightnessConfig(1, Value))
            {
                // Reverts the switch when the driver rejects the change, without raising
                // CheckedChanged again: the driver still holds the old value.
                mToggleAutoBrightness.CheckedChanged -= mToggleAutoBrightness_CheckedChanged;
                mToggleAutoBrightness.Checked = !(mToggleAutoBrightness.Checked);
                mToggleAutoBrightness.CheckedChanged += mToggleAutoBrightness_CheckedChanged;
            }
            // Timer and slider follow the switch as it stands after any revert: on means polling
            // with the slider locked, off means manual control.
            timerReloadBrightness.Enabled = mToggleAutoBrightness.Checked;

            sliBrightness.Enabled = !(mToggleAutoBrightness.Checked);
            if (timerReloadBrightness.Enabled == true)
                timerReloadBrightness.Start();
            else
                timerReloadBrightness.Stop();
        }

        private void mainForm_Load(object sender, EventArgs e)
        {
            sliBrightness.ElapsedInnerColor = GetStyleColor();
            sliBrightness.ElapsedOuterColor = GetStyleColor();

            // Tries the first device path and falls back to the second; if both fail, the controls
            // are disabled and the handlers stay inert.
            m_Brightness.OpenDevice(@"\\.\AdvBrightnessDev");
            if ((IntPtr)INVALID_HANDLE_VALUE == m_Brightness.handle)
            {
                m_Brightness.OpenDevice(@"\\.\AdvECBrightnessDev");
                if ((IntPtr)INVALID_HANDLE_VALUE == m_Brightness.handle)
                {
                    MessageBox.Show("The driver not exist or this kind of device not support brightness.\n" +
                                            "Reinstall the driver may solve this problem.",
                                            "Brightness Utility Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    pnlAutoBrightness.Visible = false;
                    sliBrightness.Enabled = false;
                    sliBrightness.ShowCurentValueOnThumb = false;
                    return;
                }
                else
                {
                    bDriverInitialized = true;
                }
                // These steps repeat the first-path branch below: load range and level, then show
                // the auto switch only if config item 1 can be read; otherwise the slider stays
                // enabled for manual use.
                uint Value = 0;
                setBrightnessValue();
                if (false == m_Brightness.GetBrightnessConfig(1, ref Value))
                {
                    pnlAutoBrightness.Visible = false;
                    sliBrightness.Enabled = true;
                    return;
                }
                else
                {
                    pnlAutoBrightness.Visible = true;
                    // If this turns the switch on, CheckedChanged runs with bDriverInitialized
                    // already true, so the flag is written back and the timer starts through that
                    // handler.
                    mToggleAutoBrightness.Checked = Value == 1 ? true : false;
                    sliBrightness.Enabled = !(mToggleAutoBrightness.Checked);
                }
                return;
            }
            else
            {
                bDriverInitialized = true;
            }
            uint Value1 = 0;
            setBrightnessValue();
            if (false == m_Brightness.GetBrightnessConfig(1, ref Value1))
            {
                pnlAutoBrightness.Visible = false;
                sliBrightness.Enabled = true;
                return;
            }
            else
            {
                pnlAutoBrightness.Visible = true;
                mToggleAutoBrightness.Checked = Value1 == 1 ? true : false;
                sliBrightness.Enabled = !(mToggleAutoBrightness.Checked);
            }

        }

        private void mainForm_FormClosed(object sender, FormClosedEventArgs e)
        {          
            // Stopped before CloseDevice so no later tick polls the closed device.
            timerReloadBrightness.Stop();
            timerReloadBrightness.Enabled = false;
            m_Brightness.CloseDevice();
        }

        private void timerReloadBrightness_Tick(object sender, EventArgs e)
        {
            if (false == bDriverInitialized)
                return;

            Advantech.Win32.Driver.Brightness.BRIGHTNESS_VALUES Value = new Advantech.Win32.Driver.Brightness.BRIGHTNESS_VALUES();
            if (true == m_Brightness.GetBrightnessValue(ref Value))
            {
                // A failed read is ignored and the slider keeps its last value.
                sliBrightness.Value = (int)(Value.CurrentValue);
            }
        }

        private void sliBrightness_ValueChanged(object sender, EventArgs e)
        {
            // Runs before the driver check so the tooltip follows the slider even without a
            // device.
            SetShowToolTip();

            if (false == bDriverInitialized)
                return;

            // On a rejected level the slider is reset to the level the driver reports, without
            // raising ValueChanged again: the driver already holds that level.
            if (false == m_Brightness.SetBrightnessValue((uint)sliBrightness.Value))
            {
                Advantech.Win32.Driver.Brightness.BRIGHTNESS_VALUES Value = new Advantech.Win32.Driver.Brightness.BRIGHTNESS_VALUES();
                if (true == m_Brightness.GetBrightnessValue(ref Value))
                {
                    sliBrightness.ValueChanged -= sliBrightness_ValueChanged;
                    sliBrightness.Value = (int)(Value.CurrentValue);
                    sliBrightness.ValueChanged += sliBrightness_ValueChanged;
                    SetShowToolTip();
                }
            }
        }

        private void setBrightnessValue()
        {
            Advantech.Win32.Driver.Brightness.BRIGHTNESS_VALUES Value = new Advantech.Win32.Driver.Brightness.BRIGHTNESS_VALUES();
            if (true == m_Brightness.GetBrightnessValue(ref Value))
            {
                // The driver's range replaces the designer's 1 to 8 range on the first successful
                // read.
                sliBrightness.Maximum = (int)(Value.MaxValue);
                sliBrightness.Minimum = (int)(Value.MinValue);
                sliBrightness.Value = (int)(Value.CurrentValue);

                ValueScaling = (int)(Value.MaxValue) + 1;
                SetShowToolTip();

                // Ranges above 10 get a LargeChange of 10; smaller ones keep the designer's 1.
                if (Value.MaxValue > 10)
                    sliBrightness.LargeChange = 10;

                sliBrightness.Invalidate();
            }
        }

        private void SetShowToolTip()
        {
            // Uses integer division, e.g. MaxValue 8 gives ValueScaling 9, so level 8 shows
            // 9*100/9 = 100% and level 1 shows 200/9 = 22%.
            tooltipvalue = ((sliBrightness.Value + 1) * 100 / ValueScaling).ToString("d") + "%";
            toolTip1.SetToolTip(this.sliBrightness, tooltipvalue);
        }
    }
}
