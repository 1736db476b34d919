using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AdvBrightnessUtility;
using AdvControl.Slider;
using MetroFramework.Controls;
using Xunit;

// Runs the utility's form, as Program creates it, against the brightness device stand-in: each device
// is a file in the folder that BRIGHTNESS_DEVICE_DIR names.
public class BrightnessTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

    public BrightnessTests()
    {
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("BRIGHTNESS_DEVICE_DIR", dir);
    }

    public void Dispose()
    {
        Directory.Delete(dir, true);
    }

    private string Device(string name, string text = null)
    {
        string path = Path.Combine(dir, name);
        if (text != null)
            File.WriteAllText(path, text);
        return File.ReadAllText(path).Trim();
    }

    private static T Get<T>(object o, string field)
    {
        return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    private static void Call(object o, string method, params object[] args)
    {
        o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    private static mainForm Open()
    {
        var form = new mainForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    [Fact]
    public void Load_ShowsTheDeviceAndTheUserMovesTheSliderOnIt()
    {
        Device("AdvBrightnessDev", "0 9 5 0");
        using (mainForm form = Open())
        {
            var slider = Get<Slider>(form, "sliBrightness");
            var tip = Get<ToolTip>(form, "toolTip1");
            Assert.Equal(new[] { 0, 9, 5 }, new[] { slider.Minimum, slider.Maximum, slider.Value });
            Assert.Equal("60%", tip.GetToolTip(slider));
            Assert.Equal(Color.Green.ToArgb(), slider.ElapsedInnerColor.ToArgb());
            Assert.Equal(16, form.Icon.Width);
            Assert.True(Get<Panel>(form, "pnlAutoBrightness").Visible);

            Call(slider, "OnKeyDown", new KeyEventArgs(Keys.End));
            Assert.Equal("0 9 9 0", Device("AdvBrightnessDev"));
            Assert.Equal("100%", tip.GetToolTip(slider));
            Call(slider, "OnKeyDown", new KeyEventArgs(Keys.Left));
            Assert.Equal("0 9 8 0", Device("AdvBrightnessDev"));
            Call(slider, "OnKeyDown", new KeyEventArgs(Keys.Home));
            Call(slider, "OnKeyDown", new KeyEventArgs(Keys.PageUp));
            Assert.Equal("0 9 1 0", Device("AdvBrightnessDev"));
            Call(slider, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Equal("0 9 2 0", Device("AdvBrightnessDev"));
            Call(slider, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, slider.Width - 1, 10, 0));
            Assert.Equal(9, slider.Value);
            Call(slider, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 10 + 5 * (slider.Width - 20) / 9, 10, 0));
            Assert.Equal("0 9 5 0", Device("AdvBrightnessDev"));
            form.Close();
        }
    }

    [Fact]
    public void AutoSwitch_WritesTheFlagAndTheSliderFollowsTheSensor()
    {
        Device("AdvBrightnessDev", "0 9 5 0");
        using (mainForm form = Open())
        {
            var slider = Get<Slider>(form, "sliBrightness");
            var toggle = Get<MetroToggle>(form, "mToggleAutoBrightness");
            Call(toggle, "OnClick", EventArgs.Empty);
            Assert.Equal("0 9 5 1", Device("AdvBrightnessDev"));
            Assert.Equal("On", toggle.Text);
            Assert.False(slider.Enabled);

            Device("AdvBrightnessDev", "0 9 2 1");
            for (DateTime end = DateTime.Now.AddSeconds(2); slider.Value != 2 && DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();
            Assert.Equal(2, slider.Value);

            Call(toggle, "OnClick", EventArgs.Empty);
            Assert.Equal("0 9 2 0", Device("AdvBrightnessDev"));
            Assert.True(slider.Enabled);

            // The device refuses the flag now: the switch goes back to Off once.
            Device("AdvBrightnessDev", "0 9 2");
            Call(toggle, "OnClick", EventArgs.Empty);
            Assert.Equal("Off", toggle.Text);
            Assert.True(slider.Enabled);
            form.Close();
        }
    }

    [Fact]
    public void EcDeviceWithoutAutoBrightness_HidesTheSwitchAndTheSliderWorks()
    {
        Device("AdvECBrightnessDev", "10 100 50");
        using (mainForm form = Open())
        {
            var slider = Get<Slider>(form, "sliBrightness");
            Assert.False(Get<Panel>(form, "pnlAutoBrightness").Visible);
            Assert.True(slider.Enabled);
            Call(slider, "OnKeyDown", new KeyEventArgs(Keys.PageUp));
            Assert.Equal("10 100 60", Device("AdvECBrightnessDev"));
            form.Close();
        }
    }

    [Fact]
    public void ARefusedLevel_PutsTheSliderBackToTheDevicesLevel()
    {
        Device("AdvBrightnessDev", "0 9 5 0");
        using (mainForm form = Open())
        {
            var slider = Get<Slider>(form, "sliBrightness");
            Device("AdvBrightnessDev", "0 4 3 0");
            Call(slider, "OnKeyDown", new KeyEventArgs(Keys.End));
            Assert.Equal(3, slider.Value);
            Assert.Equal("40%", Get<ToolTip>(form, "toolTip1").GetToolTip(slider));
            Assert.Equal("0 4 3 0", Device("AdvBrightnessDev"));
            form.Close();
        }
    }

    [Fact]
    public void NoDevice_ShowsTheErrorAndDisablesTheSlider()
    {
        string message = null;
        var closer = new System.Windows.Forms.Timer { Interval = 200 };
        closer.Tick += (s, e) =>
        {
            foreach (Form open in Application.OpenForms)
                if (!(open is mainForm))
                {
                    message = open.Text;
                    open.Close();
                    return;
                }
        };
        closer.Start();
        using (mainForm form = Open())
        {
            closer.Stop();
            Assert.Equal("Brightness Utility Error", message);
            Assert.False(Get<Slider>(form, "sliBrightness").Enabled);
            form.Close();
        }
    }

    [Fact]
    public void Slider_KeepsValueInRangeAndRaisesValueChangedOnEveryAssignment()
    {
        var slider = new Slider { Maximum = 8, Minimum = 1, Value = 1 };
        int raised = 0;
        slider.ValueChanged += (s, e) => raised++;
        slider.Value = 1;
        slider.Value = 20;
        Assert.Equal(new[] { 2, 8 }, new[] { raised, slider.Value });
        slider.Maximum = 5;
        Assert.Equal(5, slider.Value);
        slider.Minimum = 7;
        Assert.Equal(new[] { 7, 7, 7 }, new[] { slider.Minimum, slider.Maximum, slider.Value });
    }

    [Fact]
    public void ExampleStart_RunsTheBrightnessFormThroughMyApplicationUntilItCloses()
    {
        Device("AdvBrightnessDev", "0 9 5 0");
        Assembly example = Assembly.Load("BrightnessExample");
        PropertyInfo form1 = example.GetType("BrightnessExample.My.MyProject+Forms").GetProperty("Form1", BindingFlags.NonPublic | BindingFlags.Static);
        var first = (mainForm)form1.GetValue(null);
        var closer = new System.Windows.Forms.Timer { Interval = 300 };
        closer.Tick += (s, e) => { closer.Stop(); Assert.True(first.Visible); first.Close(); };
        closer.Start();
        example.GetType("BrightnessExample.My.MyApplication").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
            .Invoke(null, new object[] { new string[0] });
        Assert.True(first.IsDisposed);
        Assert.NotSame(first, form1.GetValue(null));
    }
}
